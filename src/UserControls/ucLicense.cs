using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// The licence step of the splash: checks the program's resources and its licence, and when
    /// the licence is not in force shows this machine's serial with a box for the licence code.
    /// Activated is raised only when AppLicense accepts the stored licence or the code entered.
    /// </summary>
    public partial class ucLicense : MetroUserControl
    {
        public event EventHandler Activated;

        public ucLicense()
        {
            InitializeComponent();

            this.titSerial.Text = AppDictionary.pnlSplash.License.Labels.ProductSerial;
            this.titLicense.Text = AppDictionary.pnlSplash.License.Labels.License;
            this.txtLicense.WaterMark = AppDictionary.pnlSplash.License.TextBoxes.License;
            this.txtLicense.PromptText = AppDictionary.pnlSplash.License.TextBoxes.License;
            this.btnActivate.Text = AppDictionary.pnlSplash.License.Buttons.Activate;
            this.ttSerial.SetToolTip(this.lblSerial, AppDictionary.pnlSplash.License.Message.CopySerial);
            // The control lies over the splash's registration and support lines while the
            // licence is not in force, so it shows where to ask for a code itself.
            this.lblSupportLine.Text = AppDictionary.pnlSplash.Labels.SupportLine;
            this.txtSupportLine.Text = AppDictionary.pnlSplash.Labels.SupportLineValue;
            this.lblSupportEmail.Text = AppDictionary.pnlSplash.Labels.SupportEmail;
            this.txtSupportEmail.Text = AppDictionary.pnlSplash.Labels.SupportEmailValue;

            // The check runs from the message loop, after the splash has subscribed to Activated
            // in its Load. It runs whether or not the control is shown: after a sign-out the
            // splash shows the login first and still waits for Activated to wire its links.
            Utility.SetTimeout(CheckLicense, 100);
        }

        private void CheckLicense()
        {
            if (IsDisposed || Disposing)
                return;

            ShowMessage(AppDictionary.pnlSplash.License.Message.CheckingResource, false);
            if (!DBUtility.getInstance().CheckAppDB())
            {
                ShowMessage(AppDictionary.pnlSplash.License.Message.InvalidResource, true);
                return;
            }

            ShowMessage(AppDictionary.pnlSplash.License.Message.CheckingLicense, false);
            string msg = "";
            bool? licensed = AppLicense.GetLicense().Check(ref msg);

            if (licensed == true)
            {
                ShowMessage("", false);
                OnActivated();
            }
            else if (licensed == null)
            {
                ShowMessage(AppDictionary.Public.Message.CorrectWindowsTime, true);
            }
            else
            {
                ShowMessage(msg, true);
                ShowActivation();
            }
        }

        /// <summary>
        /// Shows the serial the licence code is made for, the code box and the button.
        /// </summary>
        private void ShowActivation()
        {
            this.lblSerial.Text = Properties.Settings.Default.ProductSerial;
            this.titSerial.Visible = true;
            this.lblSerial.Visible = true;
            this.titLicense.Visible = true;
            this.txtLicense.Visible = true;
            this.btnActivate.Visible = true;
            this.txtLicense.Focus();
        }

        private void ShowMessage(string text, bool isError)
        {
            this.lblMessage.ForeColor = isError ? Color.FromArgb(192, 0, 0) : Color.Navy;
            this.lblMessage.Text = text;
            // Paints at once: the checks run on the UI thread.
            this.lblMessage.Refresh();
        }

        private void OnActivated()
        {
            Activated?.Invoke(this, EventArgs.Empty);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string code = this.txtLicense.Text.Trim();
            if (code == "")
            {
                ShowMessage(AppDictionary.pnlSplash.License.Message.EnterLicense, true);
                return;
            }

            string msg = "";
            Utility.AddWaiting(this.btnActivate);
            bool activated;
            try
            {
                activated = AppLicense.GetLicense().Activate(code, ref msg);
            }
            finally
            {
                Utility.RemoveWaiting(this.btnActivate);
            }

            if (activated)
            {
                ShowMessage(msg, false);
                OnActivated();
            }
            else
                ShowMessage(msg, true);
        }

        private void txtLicense_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnActivate_Click(this.btnActivate, EventArgs.Empty);
        }

        private void lblSerial_Click(object sender, EventArgs e)
        {
            if (this.lblSerial.Text == "")
                return;
            try
            {
                Clipboard.SetText(this.lblSerial.Text);
            }
            catch (Exception ex)
            {
                // The clipboard can be held by another program; the serial stays on screen.
                Logger.GetLogger().WriteLog(ex, "License");
            }
        }
    }
}
