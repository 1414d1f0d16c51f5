using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Class.Events;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// One row of the chart view's item lists (Info, Tags, Steps, Region, Manual Depth): the
    /// caption over its detail. A click on a tag, step or region row shows it on the chart or
    /// takes it off again; the edit link opens the item's dialog.
    /// </summary>
    public partial class ucShowInfoItem : MetroUserControl
    {
        public delegate void SelectItemEventHandler(object sender, ShowInfoEventArgs e);
        /// <summary>
        /// Raised with the state before the click: Selected false asks the chart to draw the item,
        /// true to remove it.
        /// </summary>
        public event SelectItemEventHandler SelectItem;
        public delegate void EditItemEventHandler(object sender, string type, int ind);
        public event EditItemEventHandler EditItem;

        /// <summary>
        /// Steps are drawn in this fixed color, as ucChart.SetChart draws a saved chart's steps.
        /// </summary>
        private const string StepColor = "#eef0d5";

        private string _Caption;
        private string _Value;
        private string _Field;
        private string _TimeEn;
        private string _StartTimeEn;
        private string _EndTime;
        private string _Data;
        private bool _Editable;
        private bool _Selected;

        #region Properties

        public int Ind { get; set; }
        public string Point { get; set; }
        /// <summary>
        /// Seconds, as text.
        /// </summary>
        public string Time { get; set; }
        public string Duration { get; set; }
        public string StartTime { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// The list the row belongs to: "Info", "Tags", "Steps", "Region" or "Manual Depth".
        /// </summary>
        public string Type { get; set; }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; lblCaption.Text = value; }
        }
        public string Value
        {
            get { return _Value; }
            set { _Value = value; ShowDetail(); }
        }
        public string Field
        {
            get { return _Field; }
            set { _Field = value; ShowDetail(); }
        }
        public string TimeEn
        {
            get { return _TimeEn; }
            set { _TimeEn = value; ShowDetail(); }
        }
        public string StartTimeEn
        {
            get { return _StartTimeEn; }
            set { _StartTimeEn = value; ShowDetail(); }
        }
        /// <summary>
        /// Seconds, as text.
        /// </summary>
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; ShowDetail(); }
        }
        public string Data
        {
            get { return _Data; }
            set { _Data = value; ShowDetail(); }
        }
        public bool Editable
        {
            get { return _Editable; }
            set { _Editable = value; lnkEdit.Visible = value; }
        }
        /// <summary>
        /// True while the item is drawn on the chart.
        /// </summary>
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                pnlMark.BackColor = value ? System.Drawing.Color.Navy : System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// The id the chart knows the item by, built as ucChart.SetChart builds it for a saved
        /// chart: the point label for a tag ("Pre12"), the type's first letter and Ind for a step
        /// or region ("S5", "R7"). Null for the other lists.
        /// </summary>
        public string ChartID
        {
            get
            {
                switch (Type)
                {
                    case "Tags":
                        return Point;
                    case "Steps":
                    case "Region":
                        return string.Format("{0}{1}", Type.Substring(0, 1), Ind);
                }
                return null;
            }
        }

        #endregion

        public ucShowInfoItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A tag shows its time and value, a step or region its time span, the other lists their
        /// data. Times are shown without the date, as the manual depth list shows them.
        /// </summary>
        private void ShowDetail()
        {
            string detail = Data;
            if (!string.IsNullOrEmpty(TimeEn))
            {
                detail = string.Format("{0}  {1}", ClockTime(TimeEn), ShownValue());
            }
            else if (!string.IsNullOrEmpty(StartTimeEn))
            {
                detail = ClockTime(StartTimeEn);
                double end;
                if (double.TryParse(EndTime, out end))
                    detail = string.Format("{0} - {1}", detail, Utility.UnixTimeStampToDateTime(end).ToString("HH:mm:ss"));
            }
            lblDetail.Text = detail;
        }

        private static string ClockTime(string dateTime)
        {
            return dateTime.Substring(dateTime.LastIndexOf(' ') + 1);
        }

        /// <summary>
        /// The value of a measured field (already in the display units) with its symbol.
        /// </summary>
        private string ShownValue()
        {
            double value;
            string field = (Field ?? "").Replace(" ", "");
            string symbol = Utility.MetricInfo.GetSymbol(field);
            if (symbol == "" || !double.TryParse(Value, out value)) return Value;
            return string.Format("{0} {1}", Math.Round(value, 3), symbol);
        }

        private void item_Click(object sender, EventArgs e)
        {
            string chartType;
            string color = Color;
            switch (Type)
            {
                case "Tags":
                    chartType = "Annotation";
                    break;
                case "Steps":
                    chartType = "PlotBand";
                    color = StepColor;
                    break;
                case "Region":
                    chartType = "PlotBand";
                    // A region's own color is blended with the list's background, as
                    // ucChart.SetChart does.
                    if (!string.IsNullOrEmpty(color))
                        color = ColorTranslator.FromHtml(color).RemoveAlpha(BackColor);
                    break;
                default:
                    // Info and manual depth rows are not drawn on the chart.
                    return;
            }

            SelectItemEventHandler handler = SelectItem;
            if (handler != null)
                handler(this, new ShowInfoEventArgs(Ind, ChartID, Type, chartType, Time, StartTime, EndTime, Point, Caption, color, Selected, Value, Field));
            Selected = !Selected;
        }

        private void lnkEdit_Click(object sender, EventArgs e)
        {
            EditItemEventHandler handler = EditItem;
            if (handler != null)
                handler(this, Type, Ind);
        }
    }
}
