/*
 * Lets the user add or edit a shaded time region on a chart, with a start time, end time, caption
 * and color. Passing an index to the constructor switches the form to edit mode, and on Load the
 * region's row is read back from the chart. Clicking a target icon hides the form and hands point
 * picking to the chart. SetPointData receives the chosen time, fills the matching field and shows
 * the form again. Save checks all four fields and passes them to Chart.InsertRegion, and Delete
 * calls Chart.RemoveRegion; the Busy flag blocks repeat clicks while either call runs.
 */
using System;

namespace SelvoNo.Forms
{
    public partial class frmAddPlotBandRegion : MetroFramework.Forms.MetroForm
    {

        #region "Attributes"

        /// <summary>
        /// Chart that owns the regions; used to read, insert and remove them and to start point
        /// selection.
        /// </summary>
        private SelvoNo.UserControls.ucChart Chart;
        private int? _Ind = null;
        /// <summary>
        /// A non-null value switches the form to edit mode. The title and save text change, the
        /// target icons are hidden and Delete is shown. Null leaves the form in add mode.
        /// </summary>
        private int? Ind
        {
            get { return _Ind; }
            set
            {
                _Ind = value;
                if (_Ind.HasValue)
                {
                    this.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Labels.Update;
                    btnSave.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Buttons.Update;
                    btnSelectStartPoint.Visible = false;
                    btnSelectEndPoint.Visible = false;
                    btnDelete.Visible = true;
                }
            }
        }
        private double? _StartTime = null;
        /// <summary>
        /// Takes milliseconds and stores seconds. For example, 1700000000000 is stored as
        /// 1700000000 and then shown as a date in the text box. The getter returns seconds, and
        /// those are what InsertRegion receives.
        /// </summary>
        private double? StartTime
        {
            get { return _StartTime; }
            set
            {
                _StartTime = value;
                if (_StartTime.HasValue)
                {
                    _StartTime = _StartTime / 1000;
                    txtStartTime.Text = SelvoNo.Class.Utility.UnixTimeStampToDateTime((double)_StartTime.Value).ToString("");
                }
            }
        }
        private double? _EndTime = null;
        /// <summary>
        /// Converts the same way as StartTime: milliseconds in, seconds stored, a date shown in
        /// txtEndTime.
        /// </summary>
        private double? EndTime
        {
            get { return _EndTime; }
            set
            {
                _EndTime = value;
                if (_EndTime.HasValue)
                {
                    _EndTime = _EndTime / 1000;
                    txtEndTime.Text = SelvoNo.Class.Utility.UnixTimeStampToDateTime((double)_EndTime.Value).ToString("");
                }
            }
        }
        /// <summary>
        /// Trimmed on both get and set, so a caption of only spaces counts as empty when saving.
        /// </summary>
        private string Caption
        {
            get { return txtCaption.Text.Trim(); }
            set { txtCaption.Text = value.Trim(); }
        }
        private string _Color = null;
        /// <summary>
        /// Color string passed to InsertRegion. Setting it also paints the swatch, using
        /// ColorTranslator.FromHtml to parse the value.
        /// </summary>
        private string Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                lblColorValue.BackColor = System.Drawing.ColorTranslator.FromHtml(_Color);
            }
        }
        /// <summary>
        /// Write-only. Paints the swatch with the picked color, then stores in _Color the string
        /// that RemoveAlpha returns for that color and the form's back color.
        /// </summary>
        private System.Drawing.Color SelectedColor
        {
            set
            {
                lblColorValue.BackColor = value;
                _Color = SelvoNo.Class.Utility.RemoveAlpha(lblColorValue.BackColor, this.BackColor);
            }
        }
        /// <summary>
        /// Holds "Start" or "End", copied from the clicked icon's Tag. It tells SetPointData which
        /// field to fill.
        /// </summary>
        private string SelectedPoint = null;
        /// <summary>
        /// Set while the chart insert or remove runs, so a second Save or Delete click returns at
        /// once.
        /// </summary>
        private bool Busy = false;

        #endregion

        #region "Constructors"

        /// <summary>
        /// The localized texts are set before Ind on purpose. The Ind setter overwrites the title
        /// and save button text in edit mode, so swapping the order would put add-mode text back.
        /// </summary>
        public frmAddPlotBandRegion(SelvoNo.UserControls.ucChart _chart, int? Ind)
        {

            InitializeComponent();

            #region "Dictionary"

            this.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Labels.Title;

            lblStart.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Labels.Start;
            txtStartTime.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.TextBoxes.Start;
            lblEnd.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Labels.End;
            txtEndTime.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.TextBoxes.End;
            lblCaption.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Labels.Caption;
            txtCaption.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.TextBoxes.Caption;
            lblColor.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Labels.Color;
            btnDelete.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Buttons.Delete;
            btnSave.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Buttons.Save;

            #endregion

            Chart = _chart;
            this.Ind = Ind;

            // Keeps the dialog above the chart window; DoEvents lets pending window messages run
            // first.
            this.TopMost = true;
            System.Windows.Forms.Application.DoEvents();

        }

        #endregion

        private void frmAddPlotBandStep_Load(object sender, EventArgs e)
        {
            FillForm();
        }

        private void FillForm()
        {

            // In add mode, or when the chart has no row for the index, every field stays empty.
            if (!_Ind.HasValue) return;
            System.Data.DataRow Row = Chart.GetRegionInfo(_Ind.Value);
            if (Row == null) return;

            // The row holds seconds. Multiplying by 1000 here cancels the divide in the setters,
            // so 1700000000 comes back as 1700000000.
            StartTime = (double.Parse(Row["StartTime"].ToString()) * 1000);
            EndTime = (double.Parse(Row["EndTime"].ToString()) * 1000);
            Caption = Row["Caption"].ToString();
            Color = Row["Color"].ToString();

        }

        private void btnSelectPoint_Click(object sender, EventArgs e)
        {

            // The Tag of the clicked icon picks the field to fill. TopMost is turned off and the
            // form hidden so the chart can be clicked.
            SelectedPoint = (sender as System.Windows.Forms.Control).Tag.ToString();
            this.TopMost = false;
            System.Windows.Forms.Application.DoEvents();

            this.Hide();
            Chart.ToggleSelectPoint(false);

        }

        /// <summary>
        /// Time is in milliseconds. If SelectedPoint is neither "Start" nor "End", no field
        /// changes, but the form is still shown again.
        /// </summary>
        public void SetPointData(double Time)
        {

            if (SelectedPoint == "Start")
            {
                StartTime = Time;
            }

            if (SelectedPoint == "End")
            {
                EndTime = Time;
            }

            // Cleared so a later call does not fill the same field by mistake.
            SelectedPoint = "";
            this.Show();
            // The timer calls Focus 300 ms later, once the reshown form is on screen.
            tmrFocus.Enabled = true;

            this.TopMost = true;
            System.Windows.Forms.Application.DoEvents();

        }

        private void lblBackColor_Click(object sender, EventArgs e)
        {

            // Only OK applies the color; cancelling keeps the current one.
            System.Windows.Forms.DialogResult R = dlgColor.ShowDialog();
            if (R == System.Windows.Forms.DialogResult.OK)
            {
                SelectedColor = dlgColor.Color;
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Fields are checked in order: start, end, caption, then color. The first missing one
            // shows a warning and nothing is saved.
            if (Busy) return;

            bool R;

            if (!StartTime.HasValue)
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.EnterStart, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (!EndTime.HasValue)
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.EnterEnd, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (Caption == "")
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.EnterCaption, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (string.IsNullOrEmpty(Color))
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.EnterColor, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                
                SelvoNo.Class.Utility.AddWaiting(btnSave);
                Busy = true;
                // Ind is null for a new region and holds the index when editing an existing one.
                R = Chart.InsertRegion(Ind, StartTime.Value, EndTime.Value, Caption, Color);
                SelvoNo.Class.Utility.RemoveWaiting(btnSave);
                Busy = false;

                if (R)
                {
                    System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.Saved, SelvoNo.Class.AppDictionary.Public.Message.Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.ErrorSave, SelvoNo.Class.AppDictionary.Public.Message.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    lblMessage.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.ErrorSave;
                }
                
            }
        }

        private void tmrFocus_Tick(object sender, EventArgs e)
        {
            // Turned off on its first tick, so the timer fires only once per point selection.
            tmrFocus.Enabled = false;
            this.Focus();
            System.Windows.Forms.Application.DoEvents();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            // Delete is shown only in edit mode, so Ind has a value when Ind.Value is read below.
            if (Busy) return;

            // Answering No cancels the delete and leaves the form unchanged.
            if (System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.AreUDelete, SelvoNo.Class.AppDictionary.Public.Message.Question, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;

            SelvoNo.Class.Utility.AddWaiting(btnDelete);
            Busy = true;
            bool R = Chart.RemoveRegion(Ind.Value);
            SelvoNo.Class.Utility.RemoveWaiting(btnDelete);
            Busy = false;
            if (R)
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.Removed, SelvoNo.Class.AppDictionary.Public.Message.Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.ErrorRemove, SelvoNo.Class.AppDictionary.Public.Message.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                lblMessage.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Region.Message.ErrorRemove;
            }

        }

    }
}
