/*
 * Event data describing a selected chart point or range. It holds the index, the chart's ID and
 * type, the times, the caption, the color, the selection flag, and a field with its value. All
 * values stay strings except Ind and Selected, so receivers must parse them.
 */
using System;

namespace SelvoNo.Class.Events
{
    public class ShowInfoEventArgs : EventArgs
    {
        public int Ind { get; internal set; }
        public string ChartID { get; internal set; }
        public string ChartType { get; internal set; }
        public string Type { get; internal set; }
        public string Time { get; internal set; }
        public string StartTime { get; internal set; }
        public string EndTime { get; internal set; }
        public string Point { get; internal set; }
        public string Caption { get; internal set; }
        public string Color { get; internal set; }
        public bool Selected { get; internal set; }

        public string Value { get; internal set; }
        public string Field { get; internal set; }

        /// <summary>
        /// The parameter order differs from the property order: Type comes before ChartType. Both
        /// are strings, so swapped arguments still compile.
        /// </summary>
        public ShowInfoEventArgs(int Ind, string ChartID, string Type, string ChartType, string Time, string StartTime, string EndTime, string Point, string Caption, string Color, bool Selected, string Value, string Field)
        {
            this.Ind = Ind;
            this.ChartID = ChartID;
            this.Type = Type;
            this.ChartType = ChartType;
            this.Time = Time;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.Point = Point;
            this.Caption = Caption;
            this.Color = Color;
            this.Selected = Selected;
            this.Value = Value;
            this.Field = Field;
        }
    }
}
