using System;

namespace SelvoNo.Forms
{
    /// <summary>
    /// Adds or edits a tag: a caption on a point of one of the chart's series.
    /// </summary>
    public partial class frmAddAnnotation : MetroFramework.Forms.MetroForm
    {

        #region "Attributes"

        private SelvoNo.UserControls.ucChart Chart;
        private int? _Ind = null;
        /// <summary>
        /// Assigning a value switches the dialog into edit mode: update captions, no point picker,
        /// and a visible delete button. Assigning null changes nothing, so the form stays in add
        /// mode.
        /// </summary>
        private int? Ind
        {
            get { return _Ind; }
            set
            {
                _Ind = value;
                if (_Ind.HasValue)
                {
                    this.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Labels.Update;
                    btnSave.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Buttons.Update;
                    btnSelectPoint.Visible = false;
                    btnDelete.Visible = true;
                }
            }
        }
        private double? _Time = null;
        private double? Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                if (_Time.HasValue)
                {
                    // The setter takes milliseconds and stores seconds, as the other chart
                    // dialogs do: 1718000000000 keeps 1718000000 for InsertTag.
                    _Time = _Time / 1000;
                    txtTime.Text = SelvoNo.Class.Utility.UnixTimeStampToDateTime((double)_Time.Value).ToString("");
                }
            }
        }
        /// <summary>
        /// The series the point belongs to, e.g. "Pressure".
        /// </summary>
        private string Field
        {
            get { return txtFieldTitle.Text; }
            set { txtFieldTitle.Text = value; }
        }
        private string Caption
        {
            get { return txtCaption.Text.Trim(); }
            set { txtCaption.Text = value.Trim(); }
        }
        private bool Busy = false;

        #endregion

        #region "Constructors"

        public frmAddAnnotation(SelvoNo.UserControls.ucChart _chart)
            : this(_chart, (int?)null)
        {
        }

        public frmAddAnnotation(SelvoNo.UserControls.ucChart _chart, int Ind)
            : this(_chart, (int?)Ind)
        {
        }

        private frmAddAnnotation(SelvoNo.UserControls.ucChart _chart, int? Ind)
        {

            InitializeComponent();

            #region "Dictionary"

            this.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Labels.Title;

            lblTime.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Labels.Time;
            txtTime.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.TextBoxes.Time;
            lblField.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Labels.Field;
            txtFieldTitle.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.TextBoxes.FieldTitle;
            txtFieldValue.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.TextBoxes.FieldValue;
            lblCaption.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Labels.Caption;
            txtCaption.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.TextBoxes.Caption;
            btnDelete.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Buttons.Delete;
            btnSave.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Buttons.Save;

            #endregion

            Chart = _chart;
            // Runs after the dictionary block so the edit-mode title and button text replace the
            // default Title and Save text rather than being overwritten by them.
            this.Ind = Ind;

            this.TopMost = true;
            System.Windows.Forms.Application.DoEvents();

        }

        #endregion

        private void frmAddAnnotation_Load(object sender, EventArgs e)
        {
            FillForm();
        }

        private void FillForm()
        {

            // In add mode there is no row to load and every field starts empty.
            if (!_Ind.HasValue) return;
            System.Data.DataRow Row = Chart.GetTagInfo(_Ind.Value, null);
            if (Row == null) return;

            Field = Row["Field"].ToString();
            Caption = Row["Caption"].ToString();
            if (string.IsNullOrEmpty(Row["Time"].ToString())) return;

            // Rows hold seconds; the Time setter divides by 1000.
            Time = double.Parse(Row["Time"].ToString()) * 1000;
            // The value shown is the one of the data row the tag points at.
            System.Data.DataRow Data = Chart.GetDataInfo(null, Time);
            string Column = Field.Replace(" ", "");
            if (Data != null && Data.Table.Columns.Contains(Column))
                txtFieldValue.Text = Data[Column].ToString();

        }

        private void btnSelectPoint_Click(object sender, EventArgs e)
        {

            // TopMost is cleared and the form hidden so the chart underneath can take the click
            // that picks the point.
            this.TopMost = false;
            System.Windows.Forms.Application.DoEvents();

            this.Hide();
            // True: the pick is a point of a series, whose name becomes the tag's field.
            Chart.ToggleSelectPoint(true);

        }

        /// <summary>
        /// Called back once a series point is picked: X in milliseconds, the series name and the
        /// point's value as the chart gives them.
        /// </summary>
        public void SetPointData(double X, string Category, string Y)
        {

            Time = X;
            Field = Category;
            txtFieldValue.Text = Y;

            this.Show();
            // Focus is taken after a timer tick rather than at once, so the form is already shown
            // again when Focus runs.
            tmrFocus.Enabled = true;

            this.TopMost = true;
            System.Windows.Forms.Application.DoEvents();

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Busy blocks a second click while InsertTag or RemoveTag is running.
            if (Busy) return;

            bool R;

            // Checks run in order and only the first missing field is reported; the caption counts
            // as missing when it is blank after trimming.
            if (!Time.HasValue)
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.EnterTime, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (Caption == "")
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.EnterCaption, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {

                SelvoNo.Class.Utility.AddWaiting(btnSave);
                Busy = true;
                // A null Ind asks for a new tag; a value updates the tag with that index.
                R = Chart.InsertTag(Ind, Time.Value, Field, Caption);
                SelvoNo.Class.Utility.RemoveWaiting(btnSave);
                Busy = false;

                if (R)
                {
                    System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.Saved, SelvoNo.Class.AppDictionary.Public.Message.Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.ErrorSave, SelvoNo.Class.AppDictionary.Public.Message.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    lblMessage.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.ErrorSave;
                }

            }
        }

        private void tmrFocus_Tick(object sender, EventArgs e)
        {
            tmrFocus.Enabled = false;
            this.Focus();
            System.Windows.Forms.Application.DoEvents();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (Busy) return;

            if (System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.AreUDelete, SelvoNo.Class.AppDictionary.Public.Message.Question, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;

            SelvoNo.Class.Utility.AddWaiting(btnDelete);
            Busy = true;
            // Ind always has a value here because the delete button is shown only once Ind has
            // been set to one.
            bool R = Chart.RemoveTag(Ind.Value);
            SelvoNo.Class.Utility.RemoveWaiting(btnDelete);
            Busy = false;
            if (R)
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.Removed, SelvoNo.Class.AppDictionary.Public.Message.Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.ErrorRemove, SelvoNo.Class.AppDictionary.Public.Message.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                lblMessage.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Annotation.Message.ErrorRemove;
            }

        }

    }
}
