/*
 * A settings panel with three sections: company name and logo, user name, position and password,
 * and display units for depth, pressure, temperature, tension and speed. On load it fills every
 * box from the shared company, user and unit objects in Utility. Each section's Save button checks
 * its own input, puts its button into a waiting state, sets Command and Busy, and starts the one
 * shared background worker. DoWork saves the section that Command names and stores a message. The
 * completion handler clears Busy and shows that message under the section that started the run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelvoNo.Class;

namespace SelvoNo.Forms
{
    public partial class pnlSetting : SelvoNo.UserControls.pnlSlider
    {
        /// <summary>
        /// Raised by lnkBack_Click with this panel as sender.
        /// </summary>
        public event EventHandler CloseForm;
        private Form _owner = null;
        /// <summary>
        /// Holds "Company", "User" or "Metric" and is set on the UI thread just before
        /// RunWorkerAsync.
        /// </summary>
        string Command;
        /// <summary>
        /// Written by DoWork, or by the completion handler with the exception text, and then shown
        /// in the section's label.
        /// </summary>
        string MessageInBackGroundWorker;
        /// <summary>
        /// Unit titles taken on the UI thread by the metric click, so DoWork never reads the combo
        /// boxes; null means no item was selected.
        /// </summary>
        string depth;
        string pressure;
        string temperature;
        string tension;
        string speed;
        /// <summary>
        /// True from a save's start until its completion handler runs, so the shared worker is
        /// never started while it is already running.
        /// </summary>
        bool Busy = false;

        public pnlSetting(Form owner):base(owner)
        {
            InitializeComponent();
            // Replaces the 816 by 740 size set in InitializeComponent, so it must come after that
            // call.
            this.Size = Utility.FormSize;
            this._owner = owner;
        }

        private void pnlSetting_Load(object sender, EventArgs e)
        {
            Utility.SetTransparentPanel(ref pnlCompanyInfo);
            Utility.SetTransparentPanel(ref pnlUserInfo);
            Utility.SetTransparentPanel(ref pnlMetricInfo);

            this.CompanyName = Utility.CompanyInfo.CompanyName;
            // With no stored logo, the picture box keeps its designer state.
            if (Utility.CompanyInfo.Logo != null)
                this.Logo = Utility.CompanyInfo.Logo;
            txtName.Text = Utility.UserInfo.Name;
            txtPosition.Text = Utility.UserInfo.Position;
            txtUserName.Text = Utility.UserInfo.UserName;

            // IndexOf returns -1 for a title that is not among the designer's items, which leaves
            // the box with no selection; a stored "Meter" selects index 1 in cbDepth.
            cbDepth.SelectedIndex = cbDepth.Items.IndexOf(Utility.MetricInfo.Depth.Title);
            cbPressure.SelectedIndex = cbPressure.Items.IndexOf(Utility.MetricInfo.Pressure.Title);
            cbTemperature.SelectedIndex = cbTemperature.Items.IndexOf(Utility.MetricInfo.Temperature.Title);
            cbTension.SelectedIndex = cbTension.Items.IndexOf(Utility.MetricInfo.Tension.Title);
            cbSpeed.SelectedIndex = cbSpeed.Items.IndexOf(Utility.MetricInfo.Speed.Title);
        }

        #region Form code
        Image Logo { get { return pbLogo.Image; } set { pbLogo.Image = value; } }
        /// <summary>
        /// Each getter trims its box and writes the trimmed text back, so reading it also changes
        /// what the user sees; these getters touch controls, which is why DoWork reads them through
        /// Invoke.
        /// </summary>
        string CompanyName { get { txtCompanyName.Text = txtCompanyName.Text.Trim(); return txtCompanyName.Text; } set { txtCompanyName.Text = value; } }
        string NameUser { get { txtName.Text = txtName.Text.Trim(); return txtName.Text; } }
        string Position { get { txtPosition.Text = txtPosition.Text.Trim(); return txtPosition.Text; } }
        string OldPassword { get { txtOldPassword.Text = txtOldPassword.Text.Trim(); return txtOldPassword.Text; } }
        string Password { get { txtPassword.Text = txtPassword.Text.Trim(); return txtPassword.Text; } }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                // The image is shown at once but is saved only when the company save runs.
                pbLogo.Image = Image.FromFile(dlgOpen.FileName);
            }
        }

        private void txtCompanyName_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as the button, including the Busy guard and the check for
            // an empty name.
            if (e.KeyCode == Keys.Return)
                btnSaveCompanyInfo_Click(btnSaveCompanyInfo, EventArgs.Empty);
        }

        private void btnSaveCompanyInfo_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            // The name is compared after trimming, so a name of only spaces counts as empty.
            if (this.CompanyName == "")
                lblMsgCompany.Text = "Please enter your company name";
            else
            {
                lblMsgCompany.Text = "";
                // The waiting state, Command and Busy are all set before the worker starts,
                // because DoWork reads Command and the completion handler undoes the waiting
                // state.
                Utility.AddWaiting(btnSaveCompanyInfo);
                Command = "Company";
                Busy = true;
                bgwSaving.RunWorkerAsync();
            }
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSaveUserInfo_Click(btnSaveUserInfo, EventArgs.Empty);
        }

        private void btnSaveUserInfo_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            // The checks stop at the first empty field, so only one message shows at a time; the
            // new password is not checked and is passed on as it stands.
            if (this.NameUser == "")
                lblMsgUser.Text = "Please enter your Name";
            else if (this.Position == "")
                lblMsgUser.Text = "Please enter your Position";
            else if (this.OldPassword == "")
                lblMsgUser.Text = "Please enter old password";
            else
            {
                lblMsgUser.Text = "";
                Utility.AddWaiting(btnSaveUserInfo);
                Command = "User";
                Busy = true;
                bgwSaving.RunWorkerAsync();
            }
        }

        /// <summary>
        /// It raises CloseForm only when a handler is attached.
        /// </summary>
        public void lnkBack_Click()
        {
            if (CloseForm != null)
                CloseForm(this, EventArgs.Empty);
        }

        private void btnSaveMetricInfo_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            // An empty box sends null for that unit; with only "Foot" chosen for depth, depth is
            // "Foot" and the other four are null.
            depth = (cbDepth.SelectedIndex == -1) ? null : cbDepth.SelectedItem.ToString();
            pressure = (cbPressure.SelectedIndex ==-1) ? null : cbPressure.SelectedItem.ToString();
            temperature = (cbTemperature.SelectedIndex == -1) ? null : cbTemperature.SelectedItem.ToString();
            tension = (cbTension.SelectedIndex== -1) ? null : cbTension.SelectedItem.ToString();
            speed = (cbSpeed.SelectedIndex == -1) ? null : cbSpeed.SelectedItem.ToString();

            // The metric save checks nothing, so the save starts with whatever is selected.
            lblMsgMetric.Text = "";
            Utility.AddWaiting(btnSaveMetricInfo);
            Command = "Metric";
            Busy = true;
            bgwSaving.RunWorkerAsync();
        }
        #endregion

        /// <summary>
        /// Runs on the worker thread. Command was set by the click handler before the start and
        /// cannot change until the run completes, because Busy blocks any new save. The boxes are
        /// read on the panel's own thread.
        /// </summary>
        private void bgwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            bool affected = false;

            if (Command == "Company")
            {
                string name = null;
                Image logo = null;
                // Invoke blocks the worker until the UI thread has read the trimmed name and the
                // current logo.
                Invoke((MethodInvoker)delegate () { name = CompanyName; logo = Logo; });
                // The returned flag alone picks one of the two fixed messages.
                affected = Utility.CompanyInfo.SaveCompanyInfo(name, logo);
                if (affected)
                    MessageInBackGroundWorker = "Changes saved.";
                else
                    MessageInBackGroundWorker = "Error in save, please try again.";
            }

            if (Command == "User")
            {
                string name = null, position = null, oldPassword = null, password = null;
                Invoke((MethodInvoker)delegate () { name = NameUser; position = Position; oldPassword = OldPassword; password = Password; });
                // The returned string is shown exactly as it comes, so the user save's wording
                // comes from the database call.
                MessageInBackGroundWorker = DBUtility.getInstance().ChangeUserInfo(Utility.UserInfo.UserID, name, position, oldPassword, password);
            }

            if (Command == "Metric")
            {
                // It uses the values the click handler stored, so no Invoke is needed here.
                affected = Utility.MetricInfo.Set(depth,pressure,temperature,tension,speed);
                if(affected)
                {
                    MessageInBackGroundWorker = "Changes saved.";
                }
                else
                {
                    MessageInBackGroundWorker = "Error in chage, please try again.";
                }
            }
        }

        /// <summary>
        /// Command tells which section's button and message label get the result, or the error a
        /// failed run threw. Busy is cleared first, so any section may save again.
        /// </summary>
        private void bgwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Busy = false;
            // An exception thrown in DoWork arrives as e.Error, and its message replaces any
            // earlier text, including text left from a previous run.
            if (e.Error != null)
                MessageInBackGroundWorker = e.Error.Message;
            if (Command == "Company")
            {
                Utility.RemoveWaiting(btnSaveCompanyInfo);
                lblMsgCompany.Text = MessageInBackGroundWorker;
            }
            if (Command == "User")
            {
                Utility.RemoveWaiting(btnSaveUserInfo);
                lblMsgUser.Text = MessageInBackGroundWorker;
            }
            // After a unit save, the panel also asks the owning MainForm to enable its refresh
            // job.
            if (Command == "Metric")
            {
                Utility.RemoveWaiting(btnSaveMetricInfo);
                lblMsgMetric.Text = MessageInBackGroundWorker;

                (_owner as MainForm).EnableRefreshJob();
            }
        }

    }
}
