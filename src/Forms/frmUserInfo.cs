using System;
using System.Windows.Forms;
using SelvoNo.Class;

namespace SelvoNo.Forms
{
    /// <summary>
    /// The logged-in user's own details (the header's user link): name and position, and the
    /// password when a new one is given. The old password must be entered for any change.
    /// </summary>
    public partial class frmUserInfo : MetroFramework.Forms.MetroForm
    {
        public frmUserInfo()
        {
            InitializeComponent();

            this.lblUserName.Text = AppDictionary.pnlSplash.Register.Labels.UserName;
            this.lblName.Text = AppDictionary.pnlSplash.Register.Labels.Name;
            this.lblPosition.Text = AppDictionary.pnlSplash.Register.Labels.Position;
            this.txtName.WaterMark = AppDictionary.pnlSplash.Register.TextBoxes.Name;
            this.txtName.PromptText = AppDictionary.pnlSplash.Register.TextBoxes.Name;
            this.txtPosition.WaterMark = AppDictionary.pnlSplash.Register.TextBoxes.Position;
            this.txtPosition.PromptText = AppDictionary.pnlSplash.Register.TextBoxes.Position;
            this.txtOldPassword.WaterMark = AppDictionary.pnlSplash.Login.TextBoxes.Password;
            this.txtOldPassword.PromptText = AppDictionary.pnlSplash.Login.TextBoxes.Password;
        }

        string NameUser { get { txtName.Text = txtName.Text.Trim(); return txtName.Text; } }
        string Position { get { txtPosition.Text = txtPosition.Text.Trim(); return txtPosition.Text; } }
        string OldPassword { get { txtOldPassword.Text = txtOldPassword.Text.Trim(); return txtOldPassword.Text; } }
        /// <summary>
        /// Empty keeps the stored password (DBUtility.ChangeUserInfo).
        /// </summary>
        string Password { get { txtPassword.Text = txtPassword.Text.Trim(); return txtPassword.Text; } }

        private void frmUserInfo_Load(object sender, EventArgs e)
        {
            // The user link is shown only after a login, so a user is there.
            this.txtUserName.Text = Utility.UserInfo.UserName;
            this.txtName.Text = Utility.UserInfo.Name;
            this.txtPosition.Text = Utility.UserInfo.Position;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.NameUser == "")
                lblMessage.Text = AppDictionary.pnlSplash.Register.Message.EnterName;
            else if (this.Position == "")
                lblMessage.Text = AppDictionary.pnlSplash.Register.Message.EnterPosition;
            else if (this.OldPassword == "")
                lblMessage.Text = AppDictionary.pnlSplash.Login.Message.EnterPassword;
            else
            {
                lblMessage.Text = "";
                Utility.AddWaiting(btnSave);
                try
                {
                    // The returned text says whether the old password was right and the change
                    // was saved; on success Utility.UserInfo takes the new name and position.
                    lblMessage.Text = DBUtility.getInstance().ChangeUserInfo(Utility.UserInfo.UserID, NameUser, Position, OldPassword, Password);
                }
                finally
                {
                    Utility.RemoveWaiting(btnSave);
                }
                txtOldPassword.Text = "";
                txtPassword.Text = "";
            }
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSave_Click(btnSave, EventArgs.Empty);
        }
    }
}
