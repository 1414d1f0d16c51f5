/*
 * A dialog for adding, editing or deleting one caption-and-data entry of a chart control. The
 * public constructors both route to the private one, which sets the localized texts and then
 * assigns Ind. On Load, FillForm reads the existing row from the chart into the text boxes. Save
 * checks that both trimmed fields are non-blank and passes them to the chart's InsertInfo. Delete
 * asks for confirmation and then calls RemoveInfo. Both set Busy around the chart call and close
 * the form on success; on failure they show the error in a message box and in lblMessage.
 */
using System;

namespace SelvoNo.Forms
{
    public partial class frmAddInfo : MetroFramework.Forms.MetroForm
    {

        #region "Attributes"

        /// <summary>
        /// The chart whose info rows are read and written here; it is set once in the constructor
        /// and used by every load, save and delete.
        /// </summary>
        private SelvoNo.UserControls.ucChart Chart;
        private int? _Ind = null;
        /// <summary>
        /// Assigning a value switches the dialog into edit mode: update captions and a visible
        /// delete button. Assigning null changes nothing, so the form stays in add mode.
        /// </summary>
        private int? Ind
        {
            get { return _Ind; }
            set
            {
                _Ind = value;
                if (_Ind.HasValue)
                {
                    this.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Labels.Update;
                    btnSave.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Buttons.Update;
                    btnDelete.Visible = true;
                }
            }
        }
        /// <summary>
        /// Trims on both read and write, so "  Title " is shown and saved as "Title". The setter
        /// needs a non-null value, because Trim is called on it.
        /// </summary>
        private string Caption
        {
            get { return txtCaption.Text.Trim(); }
            set { txtCaption.Text = value.Trim(); }
        }
        /// <summary>
        /// Trimmed the same way as Caption; a field holding only spaces reads back as "" and fails
        /// the save check.
        /// </summary>
        private string Data
        {
            get { return txtData.Text.Trim(); }
            set { txtData.Text = value.Trim(); }
        }
        private bool Busy = false;

        #endregion

        #region "Constructors"

        public frmAddInfo(SelvoNo.UserControls.ucChart _chart)
            : this(_chart, (int?)null)
        {
        }

        public frmAddInfo(SelvoNo.UserControls.ucChart _chart, int Ind)
            : this(_chart, (int?)Ind)
        {
        }

        /// <summary>
        /// Captions are set before Ind is assigned. In edit mode the Ind setter then overwrites the
        /// title and the save-button text with the update texts; reversing the order would undo
        /// that.
        /// </summary>
        private frmAddInfo(SelvoNo.UserControls.ucChart _chart, int? Ind)
        {

            InitializeComponent();

            #region "Dictionary"

            this.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Labels.Title;

            lblCaption.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Labels.Caption;
            txtCaption.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.TextBoxes.Caption;
            lblData.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Labels.Data;
            txtData.WaterMark = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.TextBoxes.Data;
            btnDelete.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Buttons.Delete;
            btnSave.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Buttons.Save;

            #endregion

            Chart = _chart;
            // Assigned through the property, not _Ind, so its setter's edit-mode changes run.
            this.Ind = Ind;

            this.TopMost = true;
            // Lets pending window messages be processed before the constructor returns.
            System.Windows.Forms.Application.DoEvents();

        }

        #endregion

        private void frmAddInfo_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so _Ind already holds the add or edit choice.
            FillForm();
        }

        private void FillForm()
        {

            // In add mode, or when GetInfo finds no row, the fields are left empty.
            if (!_Ind.HasValue) return;
            System.Data.DataRow Row = Chart.GetInfo(_Ind.Value);
            if (Row == null) return;

            // Reads the "Caption" and "Data" columns; a DBNull value becomes "" through ToString.
            Caption = Row["Caption"].ToString();
            Data = Row["Data"].ToString();

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Busy blocks a second click while InsertInfo or RemoveInfo is running.
            if (Busy) return;

            bool R;

            // Checks run in order and only the first missing field is reported; a field counts as
            // missing when it is blank after trimming.
            if (Caption == "")
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.EnterCaption, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (Data == "")
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.EnterData, SelvoNo.Class.AppDictionary.Public.Message.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {

                SelvoNo.Class.Utility.AddWaiting(btnSave);
                Busy = true;
                // A null Ind asks for a new info row; a value updates the row with that index.
                R = Chart.InsertInfo(Ind, Caption, Data);
                SelvoNo.Class.Utility.RemoveWaiting(btnSave);
                Busy = false;

                // On failure the form stays open with the entered text kept, so the user can retry
                // the save.
                if (R)
                {
                    System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.Saved, SelvoNo.Class.AppDictionary.Public.Message.Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.ErrorSave, SelvoNo.Class.AppDictionary.Public.Message.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    lblMessage.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.ErrorSave;
                }

            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            // Same re-entry guard as in btnSave_Click.
            if (Busy) return;

            // Only a Yes answer goes on to remove the entry; No returns and leaves the row and the
            // form unchanged.
            if (System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.AreUDelete, SelvoNo.Class.AppDictionary.Public.Message.Question, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;

            SelvoNo.Class.Utility.AddWaiting(btnDelete);
            Busy = true;
            // Ind.Value needs edit mode, and the Ind setter is what makes this button visible.
            bool R = Chart.RemoveInfo(Ind.Value);
            SelvoNo.Class.Utility.RemoveWaiting(btnDelete);
            Busy = false;
            if (R)
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.Removed, SelvoNo.Class.AppDictionary.Public.Message.Success, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.ErrorRemove, SelvoNo.Class.AppDictionary.Public.Message.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                lblMessage.Text = SelvoNo.Class.AppDictionary.pnlJob.Chart.Info.Message.ErrorRemove;
            }

        }

    }
}
