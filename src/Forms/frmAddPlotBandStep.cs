/*
 * Dialog for adding or editing one step band on a ucChart. A non-null index puts the form in edit
 * mode: on Load it fills the fields from that step's row, hides the point pickers and shows
 * Delete. Start and end times are picked by hiding the form and handing control to the chart. The
 * public SetPointData then routes the time to whichever field the clicked picker's Tag named. Save
 * checks all five fields in a fixed order before calling InsertStep, and Delete calls RemoveStep
 * after a confirmation; a Busy flag is checked at the top of both handlers and set around each
 * chart call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelvoNo.Forms
{
    public partial class frmAddPlotBandStep : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Chart that supplies step rows, takes point-selection requests and performs the insert
        /// and remove.
        /// </summary>
        UserControls.ucChart Chart;

        /// <summary>
        /// Setting a non-null index switches to edit mode: it swaps the title and save texts for
        /// the update wording, hides both pickers so the times cannot be re-picked, and shows
        /// Delete. Setting null changes nothing, so the add-mode texts from the constructor stay.
        /// </summary>
        private int? Ind
        {
            get
            { return _Ind; }
            set
            {
                _Ind = value;
                if (_Ind != null)
                {
                    this.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.Update;
                    btnSave.Text = Class.AppDictionary.pnlJob.Chart.Step.Buttons.Update;

                    btnSelectStartPoint.Visible = false;
                    btnSelectEndPoint.Visible = false;
                    btnDelete.Visible = true;
                }
            }
        }

        /// <summary>
        /// The setter takes milliseconds and stores seconds, e.g. 1500000000000 becomes 1500000000,
        /// and shows the converted date in the text box; the getter returns seconds. Null is
        /// stored, but the text box is left as it was.
        /// </summary>
        private double? StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
                if (_StartTime == null)
                    return;
                _StartTime = _StartTime /1000d;
                txtStartTime.Text = Class.Utility.UnixTimeStampToDateTime((double)_StartTime.Value).ToString("");
            }
        }
        /// <summary>
        /// Same millisecond-to-second conversion as StartTime; the getter returns seconds.
        /// </summary>
        private double? EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                _EndTime = value;
                if (_EndTime == null)
                    return;
                _EndTime = _EndTime / 1000d;
                txtEndTime.Text = Class.Utility.UnixTimeStampToDateTime((double)_EndTime.Value).ToString(""); ;
            }
        }
        /// <summary>
        /// Re-parses the text box on every read, using _Depth as the parse buffer, and returns null
        /// for text that is not a number; Save relies on that null.
        /// </summary>
        private double? Depth
        {
            get
            {
                if (double.TryParse(txtDepth.Text, out _Depth))
                { return _Depth; }
                else
                { return null; }
            }
            set
            {
                if (value == null)
                {
                    txtDepth.Text = "";
                }
                else
                    txtDepth.Text = value.Value.ToString();
            }
        }
        /// <summary>
        /// Trimmed on both read and write, so a caption of only spaces reads as "" and fails the
        /// check in Save.
        /// </summary>
        private string Caption
        {
            get { return txtCaption.Text.Trim(); }
            set { txtCaption.Text = value.Trim(); }
        }
        /// <summary>
        /// The setter maps "Static" to index 0 and any other string to index 1, following the
        /// designer's item order "Static", "Flow". The getter returns null while nothing is
        /// selected.
        /// </summary>
        private string Type
        {
            set { cbType.SelectedIndex = value.ToString() == "Static" ? 0 : 1; }

            get
            {
                if (cbType.SelectedIndex == -1)
                { return null; }
                return cbType.SelectedItem.ToString();
            }
        }
        private int? _Ind = null;
        private double? _StartTime = null, _EndTime = null;
        double _Depth = 0.0;
        /// <summary>
        /// Tag of the picker last clicked, "Start" or "End"; it is cleared once a point arrives, so
        /// a later SetPointData without a new click sets no time.
        /// </summary>
        string SelectedPoint = null;

        /// <summary>
        /// Set only while InsertStep or RemoveStep runs, so the save and delete handlers return at
        /// once during that time.
        /// </summary>
        bool Busy = false;

        /// <summary>
        /// The add-mode texts are set before Ind is assigned, so in edit mode the Ind setter's
        /// update title and button text replace them; reversing the order would leave the add
        /// wording.
        /// </summary>
        public frmAddPlotBandStep(UserControls.ucChart _chart, int? Ind)
        {
            InitializeComponent();

            this.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.Title;
            lblStart.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.Start;
            txtStartTime.WaterMark = Class.AppDictionary.pnlJob.Chart.Step.TextBoxes.Start;
            lblEnd.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.End;
            txtEndTime.WaterMark = Class.AppDictionary.pnlJob.Chart.Step.TextBoxes.End;
            lblCaption.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.Caption;
            txtCaption.WaterMark = Class.AppDictionary.pnlJob.Chart.Step.TextBoxes.Caption;
            lblDepth.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.Depth;
            txtDepth.WaterMark = Class.AppDictionary.pnlJob.Chart.Step.TextBoxes.Depth;
            lblType.Text = Class.AppDictionary.pnlJob.Chart.Step.Labels.Type;
            cbType.Text = Class.AppDictionary.pnlJob.Chart.Step.TextBoxes.Type;
            
            btnDelete.Text = Class.AppDictionary.pnlJob.Chart.Step.Buttons.Delete;
            btnSave.Text = Class.AppDictionary.pnlJob.Chart.Step.Buttons.Save;
            
            Chart = _chart;
            this.Ind = Ind;
            this.TopMost = true;
            Application.DoEvents();
        }

        private void frmAddPlotBandStep_Load(object sender, EventArgs e)
        {
            FillForm();
        }

        /// <summary>
        /// Does nothing in add mode or when the chart has no row for the index. Stored times are
        /// multiplied by 1000 because the StartTime and EndTime setters divide by 1000, so the
        /// values end up back in seconds.
        /// </summary>
        private void FillForm()
        {
            
            if (_Ind == null)
                return;

            System.Data.DataRow dr = Chart.GetStepInfo(_Ind.Value);
            
            if (dr == null)
                return;

            StartTime = double.Parse(dr["StartTime"].ToString()) * 1000;
            EndTime = double.Parse(dr["EndTime"].ToString()) * 1000;
            Caption = dr["Caption"].ToString();
            Depth = double.Parse(dr["Depth"].ToString());
            Type = dr["Type"].ToString();
        }

        /// <summary>
        /// Remembers which picker was clicked through its Tag. It drops TopMost and hides the form
        /// so the chart can be used, then hands off to the chart through ToggleSelectPoint.
        /// </summary>
        private void btnSelectPoint_Click(object sender, EventArgs e)
        {
            SelectedPoint = (sender as Control).Tag.ToString();
            this.TopMost = false;
            Application.DoEvents();
            this.Hide();
            Chart.ToggleSelectPoint(false);
        }

        /// <summary>
        /// Time must be in milliseconds, as the time setters expect. A null depth leaves the typed
        /// depth alone. The form is shown again here, and tmrFocus brings it back into focus 300 ms
        /// later.
        /// </summary>
        public void SetPointData(double Time, double? Depth)
        {
            if (SelectedPoint == "Start")
            {
                StartTime= Time;
            }
            if (SelectedPoint == "End")
            {
                EndTime =  Time;
            }
            SelectedPoint = "";
            if (Depth != null)
                this.Depth = Depth.Value;
            this.Show();
            tmrFocus.Enabled = true;
            this.TopMost = true;
            Application.DoEvents();
        }
        
        /// <summary>
        /// Checks start, end, caption, depth and type in that order and stops at the first missing
        /// value with a warning, so the casts in the InsertStep call cannot meet null. Ind is
        /// passed as is, which is null in add mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;
            bool Done;

            if (StartTime == null)
            {
                MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.EnterStart, Class.AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                if (EndTime == null)
                {
                    MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.EnterEnd, Class.AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    if (Caption == "")
                    {
                        MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.EnterCaption, Class.AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    else
                    {
                        if (Depth == null)
                        {
                            MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.EnterDepth, Class.AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(Type))
                            {
                                MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.EnterType, Class.AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                }
            }
            
             Class.Utility.AddWaiting(btnSave);
            Busy = true;
            Done = Chart.InsertStep(this.Ind, (double)this.StartTime, (double)this.EndTime, Caption, (double)this.Depth, Type);
             Class.Utility.RemoveWaiting(btnSave);
            Busy = false;

            // On success the form closes. On failure it stays open and keeps the error text in
            // lblMessage after the message box is dismissed.
            if (Done)
            {
                MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.Saved, Class.AppDictionary.Public.Message.Success,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.ErrorSave, Class.AppDictionary.Public.Message.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblMessage.Text = Class.AppDictionary.pnlJob.Chart.Step.Message.ErrorSave;
            }
        }

        /// <summary>
        /// Turns itself off first, so each SetPointData gives only one re-show and focus.
        /// </summary>
        private void tmrFocus_Tick(object sender, EventArgs e)
        {
            tmrFocus.Enabled = false;
            this.Show();
            Application.DoEvents();
            this.Focus();
        }

        /// <summary>
        /// Delete is only made visible by the Ind setter when Ind is non-null, so Ind.Value has a
        /// value here. Answering No to the confirmation leaves everything as it was.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            if (MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.AreUDelete, Class.AppDictionary.Public.Message.Question,
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            Class.Utility.AddWaiting(btnDelete);
            Busy = true;
            bool Done = Chart.RemoveStep(Ind.Value);
            Class.Utility.RemoveWaiting(btnDelete);
            Busy = false;
            if (Done)
            {
                MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.Removed, Class.AppDictionary.Public.Message.Success,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show(Class.AppDictionary.pnlJob.Chart.Step.Message.ErrorRemove, Class.AppDictionary.Public.Message.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblMessage.Text = Class.AppDictionary.pnlJob.Chart.Step.Message.ErrorRemove;
            }
        }
    }
}
