/*
 * Collects a name, position, user name and password for a new account, taking every caption and
 * prompt from AppDictionary. A click on the register button, or Enter released in the password
 * box, checks the four fields in order. It then asks DBUtility whether the user name is accepted
 * and saves the user. On success the fields are emptied and Registered is raised, while the login
 * link clears the message and raises GoToLogin. All feedback goes to lblMessage through ShowError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// The sign-up step of the splash. The first user of the program becomes its Admin, every
    /// later one a User.
    /// </summary>
    public partial class ucRegister : MetroUserControl
    {
        public event EventHandler Registered;
        public event EventHandler GoToLogin;

        public ucRegister()
        {
            InitializeComponent();

            this.lblName.Text = AppDictionary.pnlSplash.Register.Labels.Name;
            this.lblPosition.Text = AppDictionary.pnlSplash.Register.Labels.Position;
            this.lblUserName.Text = AppDictionary.pnlSplash.Register.Labels.UserName;
            this.lblPassword.Text = AppDictionary.pnlSplash.Register.Labels.Password;
            this.txtName.WaterMark = AppDictionary.pnlSplash.Register.TextBoxes.Name;
            this.txtName.PromptText = AppDictionary.pnlSplash.Register.TextBoxes.Name;
            this.txtPosition.WaterMark = AppDictionary.pnlSplash.Register.TextBoxes.Position;
            this.txtPosition.PromptText = AppDictionary.pnlSplash.Register.TextBoxes.Position;
            this.txtUserName.WaterMark = AppDictionary.pnlSplash.Register.TextBoxes.UserName;
            this.txtUserName.PromptText = AppDictionary.pnlSplash.Register.TextBoxes.UserName;
            this.txtPassword.WaterMark = AppDictionary.pnlSplash.Register.TextBoxes.Password;
            this.txtPassword.PromptText = AppDictionary.pnlSplash.Register.TextBoxes.Password;
            this.btnRegister.Text = AppDictionary.pnlSplash.Register.Buttons.Register;
            this.lnkLogin.Text = AppDictionary.pnlSplash.Register.Buttons.GoToLogin;
        }

        /// <summary>
        /// Each getter trims its box and writes the trimmed text back, so reading one also changes
        /// what the user sees: "  ann " is read, and then shown, as "ann".
        /// </summary>
        string NameUser { get { txtName.Text = txtName.Text.Trim(); return txtName.Text; } }
        string Position { get { txtPosition.Text = txtPosition.Text.Trim(); return txtPosition.Text; } }
        string UserName { get { txtUserName.Text = txtUserName.Text.Trim(); return txtUserName.Text; } }
        string Password { get { txtPassword.Text = txtPassword.Text.Trim(); return txtPassword.Text; } }

        private void ShowError(string text)
        {
            this.lblMessage.Text = text;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Only the first empty field is reported and focused. A field of only spaces counts as
            // empty because the getter trims it first.
            if (this.NameUser == "")
            {
                ShowError(AppDictionary.pnlSplash.Register.Message.EnterName);
                this.txtName.Focus();
                return;
            }
            if (this.Position == "")
            {
                ShowError(AppDictionary.pnlSplash.Register.Message.EnterPosition);
                this.txtPosition.Focus();
                return;
            }
            if (this.UserName == "")
            {
                ShowError(AppDictionary.pnlSplash.Register.Message.EnterUserName);
                this.txtUserName.Focus();
                return;
            }
            if (this.Password == "")
            {
                ShowError(AppDictionary.pnlSplash.Register.Message.EnterPassword);
                this.txtPassword.Focus();
                return;
            }

            // Any earlier message is cleared before the database work. The finally block removes
            // the waiting state even when a database call throws, and such an exception then
            // leaves this method without raising Registered.
            ShowError("");
            Utility.AddWaiting(this.btnRegister);
            string error = null;
            try
            {
                if (!DBUtility.getInstance().ValidUserName(this.UserName))
                    error = AppDictionary.pnlSplash.Register.Message.InvalidUserName;
                else
                {
                    // The first user of the program becomes its administrator.
                    string role = DBUtility.getInstance().ExistsUser() ? "User" : "Admin";
                    // A false result is reported as ErrorInRegister, and the method returns before
                    // the fields are emptied, so the entered values stay for another try.
                    if (!DBUtility.getInstance().SaveUser("", this.NameUser, this.Position, this.UserName, this.Password, role))
                        error = AppDictionary.pnlSplash.Register.Message.ErrorInRegister;
                }
            }
            finally
            {
                Utility.RemoveWaiting(this.btnRegister);
            }

            if (error != null)
            {
                ShowError(error);
                return;
            }

            // The fields are emptied only after a successful save, and before Registered is
            // raised.
            this.txtName.Text = "";
            this.txtPosition.Text = "";
            this.txtUserName.Text = "";
            this.txtPassword.Text = "";
            Registered?.Invoke(this, EventArgs.Empty);
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Return runs the whole click path, validation included, exactly as the
            // button does.
            if (e.KeyCode == Keys.Return)
                btnRegister_Click(this.btnRegister, EventArgs.Empty);
        }

        private void lnkLogin_Click(object sender, EventArgs e)
        {
            // Clears any shown error so that a message from an unfinished sign-up is not left
            // behind.
            ShowError("");
            GoToLogin?.Invoke(this, EventArgs.Empty);
        }
    }
}
