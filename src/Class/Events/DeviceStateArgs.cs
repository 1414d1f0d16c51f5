/*
 * Carries the data for device events: a state change with its connection flag, state, text and
 * time, or firmware-upgrade progress. The properties have internal setters, so code outside this
 * assembly can only read them.
 */
using System;
using static SelvoNo.Class.MQG;

namespace SelvoNo.Class.Events
{
    /// <summary>
    /// Event to raise if there is a state change on device
    /// </summary>
    public class DeviceStateArgs : EventArgs
    {
        public bool Connected { get; internal set; }
        public DeviceState State { get; internal set; }
        public string StateText { get; internal set; }

        public uint Time { get; internal set; }

        public DeviceStateArgs(bool Connected, DeviceState State, string StateText, uint Time)
        {
            this.Connected = Connected;
            this.State = State;
            this.StateText = StateText;
            this.Time = Time;
        }
    }

    /// <summary>
    /// Stores the percentage as given, with no range check.
    /// </summary>
    public class UpgradeArgs : EventArgs
    {
        public int ProgressPercent { get; internal set; }
        public UpgradeArgs(int ProgressPercent)
        {
            this.ProgressPercent = ProgressPercent;
        }
    }
}
