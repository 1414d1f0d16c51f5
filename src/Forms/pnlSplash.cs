/*
 * Runs a splash panel that takes the user through license activation, registration and login, then
 * hands control back through EndSplash. The constructor fills label texts from AppDictionary and
 * reuses any size saved in Utility.FormSize. Load picks which child control is visible and
 * schedules Inits to show the centred panel. When the license control is activated, it reveals
 * login or register, depending on whether the database has a user, and only then links the two so
 * each can switch to the other. A successful login stores the current size back into
 * Utility.FormSize and raises EndSplash.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.UserControls;

namespace SelvoNo.Forms
{
    public partial class pnlSplash : pnlSlider
    {
        #region Initialization
        private Form _owner = null;
        public pnlSplash(Form owner) : base(owner)
        {
            InitializeComponent();
            #region Language

            this.titVersion.Text = AppDictionary.pnlSplash.Labels.Version;
            this.lblCopyright.Text = AppDictionary.pnlSplash.Labels.Copyright;
            this.lblRegisterTo.Text = AppDictionary.pnlSplash.Labels.RegisterTo;
            this.lblCompanyName.Text = (Utility.CompanyInfo != null) ? Utility.CompanyInfo.CompanyName : "";
            this.lblExpiredDate.Text = AppDictionary.pnlSplash.Labels.ExpiredDate;
            this.lblSupportLine.Text = AppDictionary.pnlSplash.Labels.SupportLine;
            this.txtSupportLine.Text = AppDictionary.pnlSplash.Labels.SupportLineValue;
            this.lblSupportEmail.Text = AppDictionary.pnlSplash.Labels.SupportEmail;
            this.txtSupportEmail.Text = AppDictionary.pnlSplash.Labels.SupportEmailValue;
            #endregion

            // Size.Empty means no size has been saved yet, so the designer size of 1200×800 stays.
            if (Utility.FormSize != System.Drawing.Size.Empty)
                base.Size = Utility.FormSize;

            _owner = owner;

            Utility.SetTransparentPanel(ref pnlMainForm);
            Utility.SetHideControl(this);
        }

        /// <summary>
        /// This runs from the SetTimeout call in Load. With the designer sizes of 1200×800 and
        /// 476×481, the panel lands at ((1200-476)/2, (800-481)/2) = (362, 159).
        /// </summary>
        public void Inits()
        {
            // Mono does not lay out a hidden child when its parent resizes, so the panel is put
            // back in the middle (where its designer places it) before it is shown.
            pnlMainForm.Location = new System.Drawing.Point((Width - pnlMainForm.Width) / 2, (Height - pnlMainForm.Height) / 2);
            Utility.ChangeVisibe(pnlMainForm, true);
            Application.DoEvents();
        }

        private void pnlSplash_Load(object sender, EventArgs e)
        {
            Utility.SetTimeout(Inits, 600);

            this.lblVersion.Text = Utility.CurrentVersion;

            // Without user info, only the license control is shown. With user info, login is shown
            // directly and the license step is skipped.
            if (Utility.UserInfo == null)
            {
                Utility.ChangeVisibe(frmLogin, false);
                Utility.ChangeVisibe(frmRegister, false);
                Utility.ChangeVisibe(frmLicense, true);
            }
            else
            {
                Utility.ChangeVisibe(frmLogin, true);
                Utility.ChangeVisibe(frmRegister, false);
                Utility.ChangeVisibe(frmLicense, false);
            }

            this.frmLicense.Activated += FrmLicense_Activated;
        }

        private void FrmLicense_Activated(object sender, EventArgs e)
        {
            Utility.ChangeVisibe(frmLicense, false);
            // This reads ExpiredDate.Value, so Utility.ExpiredDate must hold a value by the time
            // the license control raises Activated.
            Utility.SetText(txtExpiredDate, Utility.ExpiredDate.Value.ToString("dd - MMMM - yyyy"));

            // An existing user gets the login form; otherwise the register form is shown first.
            if (DBUtility.getInstance().ExistsUser())
            {
                Utility.ChangeVisibe(frmLogin, true);
            }
            else
                Utility.ChangeVisibe(frmRegister, true);

            // Login/register switching is attached only here, so on the path where user info
            // already exists these handlers are not attached by this class.
            frmLogin.GoToRegister += frmLogin_GoToRegister;
            frmRegister.GoToLogin += frmRegister_GoToLogin;
        }

        private void frmRegister_GoToLogin(object sender, EventArgs e)
        {
            frmLogin.Visible = true;
            frmRegister.Visible = false;
        }

        private void frmLogin_GoToRegister(object sender, EventArgs e)
        {
            frmLogin.Visible = false;
            frmRegister.Visible = true;
        }
        #endregion

        #region Events
        private void ucLogIn_Login(object sender, EventArgs e)
        {
            // Saving the size here lets the next pnlSplash constructor restore it.
            Utility.FormSize = base.Size;

            this.EndSplash(this, EventArgs.Empty);
        }
        #endregion

        public event EventHandler EndSplash;


        private void frmRegister_Register(object sender, EventArgs e)
        {
            // A completed registration sends the user back to login with a prompt message.
            Utility.ChangeVisibe(frmRegister, false);
            Utility.ChangeVisibe(frmLogin, true);
            this.frmLogin.Message = "Welcome to VELLATRO. Please login";
        }
    }
}
