namespace SelvoNo.Forms
{
    partial class pnlSetting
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
            this.txtCompanyName = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.bgwSaving = new System.ComponentModel.BackgroundWorker();
            this.pnlCompanyInfo = new System.Windows.Forms.Panel();
            this.lblMsgCompany = new MetroFramework.Controls.MetroLabel();
            this.btnSaveCompanyInfo = new MetroFramework.Controls.MetroButton();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.pnlUserInfo = new System.Windows.Forms.Panel();
            this.txtPosition = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtName = new MetroFramework.Controls.MetroTextBox();
            this.lblName = new MetroFramework.Controls.MetroLabel();
            this.txtPassword = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.txtOldPassword = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.lblMsgUser = new MetroFramework.Controls.MetroLabel();
            this.btnSaveUserInfo = new MetroFramework.Controls.MetroButton();
            this.txtUserName = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.pnlMetricInfo = new System.Windows.Forms.Panel();
            this.cbSpeed = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.cbTension = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.cbTemperature = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.cbPressure = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.cbDepth = new MetroFramework.Controls.MetroComboBox();
            this.lblMsgMetric = new MetroFramework.Controls.MetroLabel();
            this.btnSaveMetricInfo = new MetroFramework.Controls.MetroButton();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlCompanyInfo.SuspendLayout();
            this.pnlUserInfo.SuspendLayout();
            this.pnlMetricInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtCompanyName.CustomButton.Image = null;
            this.txtCompanyName.CustomButton.Location = new System.Drawing.Point(171, 1);
            this.txtCompanyName.CustomButton.Name = "";
            this.txtCompanyName.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtCompanyName.CustomButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.txtCompanyName.CustomButton.TabIndex = 1;
            this.txtCompanyName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCompanyName.CustomButton.UseSelectable = true;
            this.txtCompanyName.CustomButton.Visible = false;
            this.txtCompanyName.Lines = new string[0];
            this.txtCompanyName.Location = new System.Drawing.Point(235, 111);
            this.txtCompanyName.MaxLength = 32767;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.PasswordChar = '\0';
            this.txtCompanyName.PromptText = "Please enter company name";
            this.txtCompanyName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCompanyName.SelectedText = "";
            this.txtCompanyName.SelectionLength = 0;
            this.txtCompanyName.SelectionStart = 0;
            this.txtCompanyName.ShortcutsEnabled = true;
            this.txtCompanyName.Size = new System.Drawing.Size(191, 21);
            this.txtCompanyName.TabIndex = 1;
            this.txtCompanyName.UseSelectable = true;
            this.txtCompanyName.WaterMark = "Please enter company name";
            this.txtCompanyName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCompanyName.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCompanyName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCompanyName_KeyUp);
            // 
            // metroLabel3
            // 
            this.metroLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(97, 111);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(138, 20);
            this.metroLabel3.TabIndex = 0;
            this.metroLabel3.Text = "Company Name :";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbLogo.Location = new System.Drawing.Point(170, 11);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(130, 86);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            // 
            // bgwSaving
            // 
            this.bgwSaving.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSave_DoWork);
            this.bgwSaving.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSave_RunWorkerCompleted);
            // 
            // pnlCompanyInfo
            // 
            this.pnlCompanyInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlCompanyInfo.BackColor = System.Drawing.Color.White;
            this.pnlCompanyInfo.Controls.Add(this.lblMsgCompany);
            this.pnlCompanyInfo.Controls.Add(this.btnSaveCompanyInfo);
            this.pnlCompanyInfo.Controls.Add(this.txtCompanyName);
            this.pnlCompanyInfo.Controls.Add(this.pbLogo);
            this.pnlCompanyInfo.Controls.Add(this.metroLabel3);
            this.pnlCompanyInfo.Location = new System.Drawing.Point(173, 25);
            this.pnlCompanyInfo.Name = "pnlCompanyInfo";
            this.pnlCompanyInfo.Size = new System.Drawing.Size(470, 193);
            this.pnlCompanyInfo.TabIndex = 1;
            // 
            // lblMsgCompany
            // 
            this.lblMsgCompany.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMsgCompany.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblMsgCompany.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMsgCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMsgCompany.Location = new System.Drawing.Point(85, 170);
            this.lblMsgCompany.Name = "lblMsgCompany";
            this.lblMsgCompany.Size = new System.Drawing.Size(301, 20);
            this.lblMsgCompany.TabIndex = 4;
            this.lblMsgCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsgCompany.UseCustomForeColor = true;
            // 
            // btnSaveCompanyInfo
            // 
            this.btnSaveCompanyInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveCompanyInfo.Location = new System.Drawing.Point(176, 138);
            this.btnSaveCompanyInfo.Name = "btnSaveCompanyInfo";
            this.btnSaveCompanyInfo.Size = new System.Drawing.Size(124, 29);
            this.btnSaveCompanyInfo.TabIndex = 2;
            this.btnSaveCompanyInfo.Text = "Save";
            this.btnSaveCompanyInfo.UseSelectable = true;
            this.btnSaveCompanyInfo.Click += new System.EventHandler(this.btnSaveCompanyInfo_Click);
            // 
            // dlgOpen
            // 
            this.dlgOpen.FileName = "Logo";
            this.dlgOpen.Filter = "Picture Files|*.jpg";
            // 
            // pnlUserInfo
            // 
            this.pnlUserInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlUserInfo.BackColor = System.Drawing.Color.White;
            this.pnlUserInfo.Controls.Add(this.txtPosition);
            this.pnlUserInfo.Controls.Add(this.metroLabel1);
            this.pnlUserInfo.Controls.Add(this.txtName);
            this.pnlUserInfo.Controls.Add(this.lblName);
            this.pnlUserInfo.Controls.Add(this.txtPassword);
            this.pnlUserInfo.Controls.Add(this.metroLabel5);
            this.pnlUserInfo.Controls.Add(this.txtOldPassword);
            this.pnlUserInfo.Controls.Add(this.metroLabel4);
            this.pnlUserInfo.Controls.Add(this.lblMsgUser);
            this.pnlUserInfo.Controls.Add(this.btnSaveUserInfo);
            this.pnlUserInfo.Controls.Add(this.txtUserName);
            this.pnlUserInfo.Controls.Add(this.metroLabel2);
            this.pnlUserInfo.Location = new System.Drawing.Point(173, 224);
            this.pnlUserInfo.Name = "pnlUserInfo";
            this.pnlUserInfo.Size = new System.Drawing.Size(470, 222);
            this.pnlUserInfo.TabIndex = 2;
            // 
            // txtPosition
            // 
            this.txtPosition.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtPosition.CustomButton.Image = null;
            this.txtPosition.CustomButton.Location = new System.Drawing.Point(171, 1);
            this.txtPosition.CustomButton.Name = "";
            this.txtPosition.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtPosition.CustomButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.txtPosition.CustomButton.TabIndex = 1;
            this.txtPosition.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPosition.CustomButton.UseSelectable = true;
            this.txtPosition.CustomButton.Visible = false;
            this.txtPosition.Lines = new string[0];
            this.txtPosition.Location = new System.Drawing.Point(235, 38);
            this.txtPosition.MaxLength = 32767;
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.PasswordChar = '\0';
            this.txtPosition.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPosition.SelectedText = "";
            this.txtPosition.SelectionLength = 0;
            this.txtPosition.SelectionStart = 0;
            this.txtPosition.ShortcutsEnabled = true;
            this.txtPosition.Size = new System.Drawing.Size(191, 21);
            this.txtPosition.TabIndex = 2;
            this.txtPosition.UseSelectable = true;
            this.txtPosition.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPosition.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(97, 38);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(138, 20);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Position :";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtName.CustomButton.Image = null;
            this.txtName.CustomButton.Location = new System.Drawing.Point(171, 1);
            this.txtName.CustomButton.Name = "";
            this.txtName.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtName.CustomButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.txtName.CustomButton.TabIndex = 1;
            this.txtName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtName.CustomButton.UseSelectable = true;
            this.txtName.CustomButton.Visible = false;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(235, 11);
            this.txtName.MaxLength = 32767;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.SelectionLength = 0;
            this.txtName.SelectionStart = 0;
            this.txtName.ShortcutsEnabled = true;
            this.txtName.Size = new System.Drawing.Size(191, 21);
            this.txtName.TabIndex = 1;
            this.txtName.UseSelectable = true;
            this.txtName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtName.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblName.Location = new System.Drawing.Point(97, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(138, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name :";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtPassword.CustomButton.Image = null;
            this.txtPassword.CustomButton.Location = new System.Drawing.Point(171, 1);
            this.txtPassword.CustomButton.Name = "";
            this.txtPassword.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtPassword.CustomButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.txtPassword.CustomButton.TabIndex = 1;
            this.txtPassword.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPassword.CustomButton.UseSelectable = true;
            this.txtPassword.CustomButton.Visible = false;
            this.txtPassword.Lines = new string[0];
            this.txtPassword.Location = new System.Drawing.Point(235, 119);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PromptText = "Please enter new password";
            this.txtPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPassword.SelectedText = "";
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.ShortcutsEnabled = true;
            this.txtPassword.Size = new System.Drawing.Size(191, 21);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSelectable = true;
            this.txtPassword.WaterMark = "Please enter new password";
            this.txtPassword.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPassword.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyUp);
            // 
            // metroLabel5
            // 
            this.metroLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(97, 119);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(138, 20);
            this.metroLabel5.TabIndex = 0;
            this.metroLabel5.Text = "New Password :";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtOldPassword.CustomButton.Image = null;
            this.txtOldPassword.CustomButton.Location = new System.Drawing.Point(171, 1);
            this.txtOldPassword.CustomButton.Name = "";
            this.txtOldPassword.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtOldPassword.CustomButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.txtOldPassword.CustomButton.TabIndex = 1;
            this.txtOldPassword.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOldPassword.CustomButton.UseSelectable = true;
            this.txtOldPassword.CustomButton.Visible = false;
            this.txtOldPassword.Lines = new string[0];
            this.txtOldPassword.Location = new System.Drawing.Point(235, 92);
            this.txtOldPassword.MaxLength = 32767;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.PromptText = "Please enter current password";
            this.txtOldPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOldPassword.SelectedText = "";
            this.txtOldPassword.SelectionLength = 0;
            this.txtOldPassword.SelectionStart = 0;
            this.txtOldPassword.ShortcutsEnabled = true;
            this.txtOldPassword.Size = new System.Drawing.Size(191, 21);
            this.txtOldPassword.TabIndex = 4;
            this.txtOldPassword.UseSelectable = true;
            this.txtOldPassword.WaterMark = "Please enter current password";
            this.txtOldPassword.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOldPassword.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel4
            // 
            this.metroLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(97, 92);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(138, 20);
            this.metroLabel4.TabIndex = 0;
            this.metroLabel4.Text = "Old Password :";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsgUser
            // 
            this.lblMsgUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMsgUser.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblMsgUser.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMsgUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMsgUser.Location = new System.Drawing.Point(85, 185);
            this.lblMsgUser.Name = "lblMsgUser";
            this.lblMsgUser.Size = new System.Drawing.Size(301, 20);
            this.lblMsgUser.TabIndex = 0;
            this.lblMsgUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsgUser.UseCustomForeColor = true;
            // 
            // btnSaveUserInfo
            // 
            this.btnSaveUserInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveUserInfo.Location = new System.Drawing.Point(176, 150);
            this.btnSaveUserInfo.Name = "btnSaveUserInfo";
            this.btnSaveUserInfo.Size = new System.Drawing.Size(124, 29);
            this.btnSaveUserInfo.TabIndex = 6;
            this.btnSaveUserInfo.Text = "Save";
            this.btnSaveUserInfo.UseSelectable = true;
            this.btnSaveUserInfo.Click += new System.EventHandler(this.btnSaveUserInfo_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtUserName.CustomButton.Image = null;
            this.txtUserName.CustomButton.Location = new System.Drawing.Point(171, 1);
            this.txtUserName.CustomButton.Name = "";
            this.txtUserName.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtUserName.CustomButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.txtUserName.CustomButton.TabIndex = 1;
            this.txtUserName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtUserName.CustomButton.UseSelectable = true;
            this.txtUserName.CustomButton.Visible = false;
            this.txtUserName.Enabled = false;
            this.txtUserName.Lines = new string[0];
            this.txtUserName.Location = new System.Drawing.Point(235, 65);
            this.txtUserName.MaxLength = 32767;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.PasswordChar = '\0';
            this.txtUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUserName.SelectedText = "";
            this.txtUserName.SelectionLength = 0;
            this.txtUserName.SelectionStart = 0;
            this.txtUserName.ShortcutsEnabled = true;
            this.txtUserName.Size = new System.Drawing.Size(191, 21);
            this.txtUserName.TabIndex = 3;
            this.txtUserName.UseSelectable = true;
            this.txtUserName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtUserName.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(97, 65);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(138, 20);
            this.metroLabel2.TabIndex = 0;
            this.metroLabel2.Text = "User Name :";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlMetricInfo
            // 
            this.pnlMetricInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMetricInfo.BackColor = System.Drawing.Color.White;
            this.pnlMetricInfo.Controls.Add(this.cbSpeed);
            this.pnlMetricInfo.Controls.Add(this.metroLabel10);
            this.pnlMetricInfo.Controls.Add(this.cbTension);
            this.pnlMetricInfo.Controls.Add(this.metroLabel9);
            this.pnlMetricInfo.Controls.Add(this.cbTemperature);
            this.pnlMetricInfo.Controls.Add(this.metroLabel7);
            this.pnlMetricInfo.Controls.Add(this.cbPressure);
            this.pnlMetricInfo.Controls.Add(this.metroLabel6);
            this.pnlMetricInfo.Controls.Add(this.cbDepth);
            this.pnlMetricInfo.Controls.Add(this.lblMsgMetric);
            this.pnlMetricInfo.Controls.Add(this.btnSaveMetricInfo);
            this.pnlMetricInfo.Controls.Add(this.metroLabel11);
            this.pnlMetricInfo.Location = new System.Drawing.Point(173, 454);
            this.pnlMetricInfo.Name = "pnlMetricInfo";
            this.pnlMetricInfo.Size = new System.Drawing.Size(470, 231);
            this.pnlMetricInfo.TabIndex = 3;
            // 
            // cbSpeed
            // 
            this.cbSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbSpeed.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.ItemHeight = 21;
            this.cbSpeed.Items.AddRange(new object[] {
            "Foot/Sec",
            "Foot/Min",
            "Meter/Sec",
            "Meter/Min"});
            this.cbSpeed.Location = new System.Drawing.Point(235, 132);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.PromptText = "Foot/Sec ; Meter/Sec ; ...";
            this.cbSpeed.Size = new System.Drawing.Size(191, 27);
            this.cbSpeed.TabIndex = 6;
            this.cbSpeed.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cbSpeed.UseSelectable = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel10.Location = new System.Drawing.Point(97, 134);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(138, 20);
            this.metroLabel10.TabIndex = 0;
            this.metroLabel10.Text = "Speed :";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTension
            // 
            this.cbTension.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbTension.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbTension.FormattingEnabled = true;
            this.cbTension.ItemHeight = 21;
            this.cbTension.Items.AddRange(new object[] {
            "Lbs",
            "Kg"});
            this.cbTension.Location = new System.Drawing.Point(235, 101);
            this.cbTension.Name = "cbTension";
            this.cbTension.PromptText = "Lbs ; Kg";
            this.cbTension.Size = new System.Drawing.Size(191, 27);
            this.cbTension.TabIndex = 4;
            this.cbTension.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cbTension.UseSelectable = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.Location = new System.Drawing.Point(97, 103);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(138, 20);
            this.metroLabel9.TabIndex = 0;
            this.metroLabel9.Text = "Tension :";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTemperature
            // 
            this.cbTemperature.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbTemperature.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbTemperature.FormattingEnabled = true;
            this.cbTemperature.ItemHeight = 21;
            this.cbTemperature.Items.AddRange(new object[] {
            "° C",
            "° F"});
            this.cbTemperature.Location = new System.Drawing.Point(235, 70);
            this.cbTemperature.Name = "cbTemperature";
            this.cbTemperature.PromptText = "° C ; ° F";
            this.cbTemperature.Size = new System.Drawing.Size(191, 27);
            this.cbTemperature.TabIndex = 3;
            this.cbTemperature.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cbTemperature.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(97, 72);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(138, 20);
            this.metroLabel7.TabIndex = 0;
            this.metroLabel7.Text = "Temperature :";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPressure
            // 
            this.cbPressure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbPressure.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbPressure.FormattingEnabled = true;
            this.cbPressure.ItemHeight = 21;
            this.cbPressure.Items.AddRange(new object[] {
            "Psi",
            "Ksi",
            "Bar",
            "Otm",
            "mmHg"});
            this.cbPressure.Location = new System.Drawing.Point(235, 39);
            this.cbPressure.Name = "cbPressure";
            this.cbPressure.PromptText = "Psi ; Ksi ; Bar ; ...";
            this.cbPressure.Size = new System.Drawing.Size(191, 27);
            this.cbPressure.TabIndex = 2;
            this.cbPressure.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cbPressure.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(97, 41);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(138, 20);
            this.metroLabel6.TabIndex = 0;
            this.metroLabel6.Text = "Pressure :";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDepth
            // 
            this.cbDepth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbDepth.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbDepth.FormattingEnabled = true;
            this.cbDepth.ItemHeight = 21;
            this.cbDepth.Items.AddRange(new object[] {
            "Foot",
            "Meter"});
            this.cbDepth.Location = new System.Drawing.Point(235, 8);
            this.cbDepth.Name = "cbDepth";
            this.cbDepth.PromptText = "Foot ; Meter";
            this.cbDepth.Size = new System.Drawing.Size(191, 27);
            this.cbDepth.TabIndex = 1;
            this.cbDepth.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cbDepth.UseSelectable = true;
            // 
            // lblMsgMetric
            // 
            this.lblMsgMetric.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMsgMetric.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblMsgMetric.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMsgMetric.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMsgMetric.Location = new System.Drawing.Point(85, 202);
            this.lblMsgMetric.Name = "lblMsgMetric";
            this.lblMsgMetric.Size = new System.Drawing.Size(301, 20);
            this.lblMsgMetric.TabIndex = 0;
            this.lblMsgMetric.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsgMetric.UseCustomForeColor = true;
            // 
            // btnSaveMetricInfo
            // 
            this.btnSaveMetricInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveMetricInfo.Location = new System.Drawing.Point(176, 170);
            this.btnSaveMetricInfo.Name = "btnSaveMetricInfo";
            this.btnSaveMetricInfo.Size = new System.Drawing.Size(124, 29);
            this.btnSaveMetricInfo.TabIndex = 4;
            this.btnSaveMetricInfo.Text = "Save";
            this.btnSaveMetricInfo.UseSelectable = true;
            this.btnSaveMetricInfo.Click += new System.EventHandler(this.btnSaveMetricInfo_Click);
            // 
            // metroLabel11
            // 
            this.metroLabel11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.Location = new System.Drawing.Point(97, 10);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(138, 20);
            this.metroLabel11.TabIndex = 0;
            this.metroLabel11.Text = "Depth :";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMetricInfo);
            this.Controls.Add(this.pnlUserInfo);
            this.Controls.Add(this.pnlCompanyInfo);
            this.Name = "pnlSetting";
            this.Size = new System.Drawing.Size(816, 740);
            this.Load += new System.EventHandler(this.pnlSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlCompanyInfo.ResumeLayout(false);
            this.pnlUserInfo.ResumeLayout(false);
            this.pnlMetricInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox pbLogo;
        private MetroFramework.Controls.MetroTextBox txtCompanyName;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private System.ComponentModel.BackgroundWorker bgwSaving;
        private System.Windows.Forms.Panel pnlCompanyInfo;
        private MetroFramework.Controls.MetroButton btnSaveCompanyInfo;
        private MetroFramework.Controls.MetroLabel lblMsgCompany;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.Panel pnlUserInfo;
        private MetroFramework.Controls.MetroLabel lblMsgUser;
        private MetroFramework.Controls.MetroButton btnSaveUserInfo;
        private MetroFramework.Controls.MetroTextBox txtUserName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox txtPassword;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTextBox txtOldPassword;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private System.Windows.Forms.Panel pnlMetricInfo;
        private MetroFramework.Controls.MetroLabel lblMsgMetric;
        private MetroFramework.Controls.MetroButton btnSaveMetricInfo;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroComboBox cbDepth;
        private MetroFramework.Controls.MetroComboBox cbPressure;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroComboBox cbTension;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroComboBox cbTemperature;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroComboBox cbSpeed;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroTextBox txtName;
        private MetroFramework.Controls.MetroLabel lblName;
        private MetroFramework.Controls.MetroTextBox txtPosition;
        private MetroFramework.Controls.MetroLabel metroLabel1;
    }
}
