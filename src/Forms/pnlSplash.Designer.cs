namespace SelvoNo.Forms
{
    partial class pnlSplash
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainForm = new MetroFramework.Controls.MetroPanel();
            this.frmRegister = new SelvoNo.UserControls.ucRegister();
            this.frmLicense = new SelvoNo.UserControls.ucLicense();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.frmLogin = new SelvoNo.UserControls.ucLogin();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.txtSupportEmail = new MetroFramework.Controls.MetroLabel();
            this.lblSupportEmail = new MetroFramework.Controls.MetroLabel();
            this.txtSupportLine = new MetroFramework.Controls.MetroLabel();
            this.lblSupportLine = new MetroFramework.Controls.MetroLabel();
            this.txtExpiredDate = new MetroFramework.Controls.MetroLabel();
            this.lblExpiredDate = new MetroFramework.Controls.MetroLabel();
            this.lblRegisterTo = new MetroFramework.Controls.MetroLabel();
            this.lblCopyright = new MetroFramework.Controls.MetroLabel();
            this.lblVersion = new MetroFramework.Controls.MetroLabel();
            this.titVersion = new MetroFramework.Controls.MetroLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCompanyName = new MetroFramework.Controls.MetroLabel();
            this.pnlMainForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainForm
            // 
            this.pnlMainForm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMainForm.BackColor = System.Drawing.Color.White;
            this.pnlMainForm.Controls.Add(this.frmLicense);
            this.pnlMainForm.Controls.Add(this.frmRegister);
            this.pnlMainForm.Controls.Add(this.pictureBox2);
            this.pnlMainForm.Controls.Add(this.frmLogin);
            this.pnlMainForm.Controls.Add(this.metroLabel8);
            this.pnlMainForm.Controls.Add(this.txtSupportEmail);
            this.pnlMainForm.Controls.Add(this.lblSupportEmail);
            this.pnlMainForm.Controls.Add(this.txtSupportLine);
            this.pnlMainForm.Controls.Add(this.lblSupportLine);
            this.pnlMainForm.Controls.Add(this.txtExpiredDate);
            this.pnlMainForm.Controls.Add(this.lblExpiredDate);
            this.pnlMainForm.Controls.Add(this.lblCompanyName);
            this.pnlMainForm.Controls.Add(this.lblRegisterTo);
            this.pnlMainForm.Controls.Add(this.lblCopyright);
            this.pnlMainForm.Controls.Add(this.lblVersion);
            this.pnlMainForm.Controls.Add(this.titVersion);
            this.pnlMainForm.Controls.Add(this.pictureBox1);
            this.pnlMainForm.HorizontalScrollbarBarColor = true;
            this.pnlMainForm.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMainForm.HorizontalScrollbarSize = 10;
            this.pnlMainForm.Location = new System.Drawing.Point(362, 160);
            this.pnlMainForm.Name = "pnlMainForm";
            this.pnlMainForm.Size = new System.Drawing.Size(476, 481);
            this.pnlMainForm.TabIndex = 0;
            this.pnlMainForm.UseCustomBackColor = true;
            this.pnlMainForm.VerticalScrollbarBarColor = true;
            this.pnlMainForm.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMainForm.VerticalScrollbarSize = 10;
            // 
            // frmRegister
            // 
            this.frmRegister.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frmRegister.Location = new System.Drawing.Point(80, 287);
            this.frmRegister.Name = "frmRegister";
            this.frmRegister.Size = new System.Drawing.Size(316, 199);
            this.frmRegister.TabIndex = 3;
            this.frmRegister.UseSelectable = true;
            this.frmRegister.Registered += new System.EventHandler(this.frmRegister_Register);
            // 
            // frmLicense
            // 
            this.frmLicense.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frmLicense.Location = new System.Drawing.Point(30, 183);
            this.frmLicense.Name = "frmLicense";
            this.frmLicense.Size = new System.Drawing.Size(417, 247);
            this.frmLicense.TabIndex = 0;
            this.frmLicense.UseSelectable = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::SelvoNo.Properties.Resources.Logo;
            this.pictureBox2.Location = new System.Drawing.Point(414, 438);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(59, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // frmLogin
            // 
            this.frmLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frmLogin.Location = new System.Drawing.Point(80, 323);
            this.frmLogin.Name = "frmLogin";
            this.frmLogin.Size = new System.Drawing.Size(316, 135);
            this.frmLogin.TabIndex = 0;
            this.frmLogin.UseSelectable = true;
            this.frmLogin.Logined += new System.EventHandler(this.ucLogIn_Login);
            // 
            // metroLabel8
            // 
            this.metroLabel8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel8.BackColor = System.Drawing.Color.DarkBlue;
            this.metroLabel8.Location = new System.Drawing.Point(38, 298);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(400, 1);
            this.metroLabel8.TabIndex = 0;
            this.metroLabel8.UseCustomBackColor = true;
            // 
            // txtSupportEmail
            // 
            this.txtSupportEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSupportEmail.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtSupportEmail.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtSupportEmail.Location = new System.Drawing.Point(136, 264);
            this.txtSupportEmail.Name = "txtSupportEmail";
            this.txtSupportEmail.Size = new System.Drawing.Size(220, 18);
            this.txtSupportEmail.TabIndex = 0;
            this.txtSupportEmail.Text = "support@Melnevel-Factory.example";
            this.txtSupportEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupportEmail
            // 
            this.lblSupportEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSupportEmail.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblSupportEmail.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblSupportEmail.Location = new System.Drawing.Point(80, 264);
            this.lblSupportEmail.Name = "lblSupportEmail";
            this.lblSupportEmail.Size = new System.Drawing.Size(50, 18);
            this.lblSupportEmail.TabIndex = 0;
            this.lblSupportEmail.Text = "Email :";
            this.lblSupportEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSupportLine
            // 
            this.txtSupportLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSupportLine.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtSupportLine.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtSupportLine.Location = new System.Drawing.Point(197, 245);
            this.txtSupportLine.Name = "txtSupportLine";
            this.txtSupportLine.Size = new System.Drawing.Size(134, 18);
            this.txtSupportLine.TabIndex = 0;
            this.txtSupportLine.Text = "+98 (21) 12345678";
            this.txtSupportLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupportLine
            // 
            this.lblSupportLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSupportLine.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblSupportLine.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblSupportLine.Location = new System.Drawing.Point(80, 245);
            this.lblSupportLine.Name = "lblSupportLine";
            this.lblSupportLine.Size = new System.Drawing.Size(110, 18);
            this.lblSupportLine.TabIndex = 0;
            this.lblSupportLine.Text = "Support hotline :";
            this.lblSupportLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtExpiredDate
            // 
            this.txtExpiredDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtExpiredDate.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtExpiredDate.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtExpiredDate.Location = new System.Drawing.Point(181, 224);
            this.txtExpiredDate.Name = "txtExpiredDate";
            this.txtExpiredDate.Size = new System.Drawing.Size(150, 18);
            this.txtExpiredDate.TabIndex = 0;
            this.txtExpiredDate.Text = "EQ2304";
            this.txtExpiredDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpiredDate
            // 
            this.lblExpiredDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblExpiredDate.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblExpiredDate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblExpiredDate.Location = new System.Drawing.Point(80, 224);
            this.lblExpiredDate.Name = "lblExpiredDate";
            this.lblExpiredDate.Size = new System.Drawing.Size(96, 18);
            this.lblExpiredDate.TabIndex = 0;
            this.lblExpiredDate.Text = "Expired Date :";
            this.lblExpiredDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRegisterTo
            // 
            this.lblRegisterTo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRegisterTo.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblRegisterTo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblRegisterTo.Location = new System.Drawing.Point(80, 204);
            this.lblRegisterTo.Name = "lblRegisterTo";
            this.lblRegisterTo.Size = new System.Drawing.Size(170, 18);
            this.lblRegisterTo.TabIndex = 0;
            this.lblRegisterTo.Text = "This copy registered to :";
            this.lblRegisterTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCopyright.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblCopyright.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblCopyright.Location = new System.Drawing.Point(61, 160);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(354, 19);
            this.lblCopyright.TabIndex = 0;
            this.lblCopyright.Text = "© 2018 Melnevel Factories Co. All rights reserved";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVersion.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblVersion.Location = new System.Drawing.Point(241, 137);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(90, 19);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "1.0.0.0";
            // 
            // titVersion
            // 
            this.titVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.titVersion.AutoSize = true;
            this.titVersion.Location = new System.Drawing.Point(183, 137);
            this.titVersion.Name = "titVersion";
            this.titVersion.Size = new System.Drawing.Size(55, 20);
            this.titVersion.TabIndex = 0;
            this.titVersion.Text = "Version";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = global::SelvoNo.Properties.Resources.vellatro;
            this.pictureBox1.Location = new System.Drawing.Point(111, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(255, 113);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompanyName.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblCompanyName.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblCompanyName.Location = new System.Drawing.Point(253, 204);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(162, 18);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSplash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainForm);
            this.Name = "pnlSplash";
            this.Size = new System.Drawing.Size(1200, 800);
            this.Load += new System.EventHandler(this.pnlSplash_Load);
            this.pnlMainForm.ResumeLayout(false);
            this.pnlMainForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private MetroFramework.Controls.MetroPanel pnlMainForm;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroLabel titVersion;
        private MetroFramework.Controls.MetroLabel lblVersion;
        private MetroFramework.Controls.MetroLabel lblCopyright;
        private System.Windows.Forms.PictureBox pictureBox2;
        private MetroFramework.Controls.MetroLabel txtExpiredDate;
        private MetroFramework.Controls.MetroLabel lblExpiredDate;
        private MetroFramework.Controls.MetroLabel lblRegisterTo;
        private MetroFramework.Controls.MetroLabel txtSupportEmail;
        private MetroFramework.Controls.MetroLabel lblSupportEmail;
        private MetroFramework.Controls.MetroLabel txtSupportLine;
        private MetroFramework.Controls.MetroLabel lblSupportLine;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private UserControls.ucLogin frmLogin;
        private UserControls.ucRegister frmRegister;
        private UserControls.ucLicense frmLicense;
        private MetroFramework.Controls.MetroLabel lblCompanyName;
    }
}
