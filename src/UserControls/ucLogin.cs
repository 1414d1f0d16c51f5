/*
 * Takes a user name and password, checks them with DBUtility.Login and reports the outcome to the
 * host through two events. A click on the login button, or Enter released in the password box,
 * runs the same check. An empty field stops it with a red message and focuses that box. A failed
 * login clears the password. A good one clears it too and raises Logined. The sign-up link clears
 * the message and raises GoToRegister, and the host makes the switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// The login step of the splash. A good user name and password log the user in
    /// (DBUtility.Login sets Utility.UserInfo) and raise Logined.
    /// </summary>
    public partial class ucLogin : MetroUserControl
    {
        public event EventHandler Logined;
        public event EventHandler GoToRegister;

        public ucLogin()
        {
            InitializeComponent();

            this.lblUserName.Text = AppDictionary.pnlSplash.Login.Labels.UserName;
            this.lblPassword.Text = AppDictionary.pnlSplash.Login.Labels.Password;
            this.txtUserName.WaterMark = AppDictionary.pnlSplash.Login.TextBoxes.UserName;
            this.txtUserName.PromptText = AppDictionary.pnlSplash.Login.TextBoxes.UserName;
            this.txtPassword.WaterMark = AppDictionary.pnlSplash.Login.TextBoxes.Password;
            this.txtPassword.PromptText = AppDictionary.pnlSplash.Login.TextBoxes.Password;
            this.btnLogin.Text = AppDictionary.pnlSplash.Login.Buttons.Login;
            this.lnkRegister.Text = AppDictionary.pnlSplash.Login.Buttons.GoToRegister;
        }

        /// <summary>
        /// A note shown under the boxes, such as the welcome after registering.
        /// </summary>
        public string Message
        {
            set { ShowMessage(value, false); }
        }

        /// <summary>
        /// Each read trims the box and writes the trimmed text back, so the box shows exactly what
        /// is checked. btnLogin_Click reads both again when it calls Login.
        /// </summary>
        string UserName { get { txtUserName.Text = txtUserName.Text.Trim(); return txtUserName.Text; } }
        string Password { get { txtPassword.Text = txtPassword.Text.Trim(); return txtPassword.Text; } }

        private void ShowMessage(string text, bool isError)
        {
            this.lblMessage.ForeColor = isError ? Color.FromArgb(192, 0, 0) : Color.Navy;
            this.lblMessage.Text = text;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (this.UserName == "")
            {
                ShowMessage(AppDictionary.pnlSplash.Login.Message.EnterUserName, true);
                this.txtUserName.Focus();
                return;
            }
            if (this.Password == "")
            {
                ShowMessage(AppDictionary.pnlSplash.Login.Message.EnterPassword, true);
                this.txtPassword.Focus();
                return;
            }

            ShowMessage("", false);
            // The try/finally ends the button's waiting state even if Login throws; the exception
            // still goes on up to the caller.
            Utility.AddWaiting(this.btnLogin);
            bool logined;
            try
            {
                logined = DBUtility.getInstance().Login(this.UserName, this.Password);
            }
            finally
            {
                Utility.RemoveWaiting(this.btnLogin);
            }

            // A false result gets the same message whether the user name or the password was
            // wrong.
            if (!logined)
            {
                ShowMessage(AppDictionary.pnlSplash.Login.Message.ErrorInLogin, true);
                this.txtPassword.Text = "";
                this.txtPassword.Focus();
                return;
            }

            // The password is emptied before Logined, so it is not left in the box after a login.
            this.txtPassword.Text = "";
            Logined?.Invoke(this, EventArgs.Empty);
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnLogin_Click(this.btnLogin, EventArgs.Empty);
        }

        private void lnkRegister_Click(object sender, EventArgs e)
        {
            ShowMessage("", false);
            GoToRegister?.Invoke(this, EventArgs.Empty);
        }
    }
}
