/*
 * Event data for showing a chart by ID and title, with a start and end time as doubles and extra
 * strings. Code outside the assembly can only read it.
 */
using System;

namespace SelvoNo.Class.Events
{
    public class ShowChartEventArgs : EventArgs
    {
        public string ID { get; internal set; }
        public string Title { get; internal set; }
        public double StartTime { get; internal set; }
        public double EndTime { get; internal set; }
        /// <summary>
        /// Holds the caller's array reference, so later changes to that array show here.
        /// </summary>
        public string[] MoreInfo { get; internal set; }

        public ShowChartEventArgs(string ID, string Title, double StartTime, double EndTime, string[] MoreInfo)
        {
            this.ID = ID;
            this.Title = Title;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.MoreInfo = MoreInfo;
        }
    }
}
