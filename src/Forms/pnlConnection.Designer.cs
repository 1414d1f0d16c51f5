namespace SelvoNo.Forms {
	using System;
	
	
	using System.ComponentModel;
	
	
	
	using System.Drawing;
	
	
	using System.Windows.Forms;
	
	
	partial class pnlConnection {
		
		//Control overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlConnection));
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.btnTest = new MetroFramework.Controls.MetroButton();
			this.pnlSetting = new System.Windows.Forms.Panel();
			this.btnExportJob = new MetroFramework.Controls.MetroButton();
			this.lblMsgState = new MetroFramework.Controls.MetroLabel();
			this.btnStopJob = new MetroFramework.Controls.MetroButton();
			this.btnStartJob = new MetroFramework.Controls.MetroButton();
			this.txtCount = new MetroFramework.Controls.MetroTextBox();
			this.titCount = new MetroFramework.Controls.MetroLabel();
			this.txtPeriod = new MetroFramework.Controls.MetroTextBox();
			this.titPriod = new MetroFramework.Controls.MetroLabel();
			this.txtDelay = new MetroFramework.Controls.MetroTextBox();
			this.titDelay = new MetroFramework.Controls.MetroLabel();
			this.lblSettingDesc = new MetroFramework.Controls.MetroLabel();
			this.btnGoToBoot = new MetroFramework.Controls.MetroButton();
			this.pnlUpgrade = new System.Windows.Forms.Panel();
			this.lblUpgradeDesc = new MetroFramework.Controls.MetroLabel();
			this.btnUpgrade = new MetroFramework.Controls.MetroButton();
			this.btnGoToApp = new MetroFramework.Controls.MetroButton();
			this.prgUpgrade = new MetroFramework.Controls.MetroProgressBar();
			this.lblMsgUpgrade = new MetroFramework.Controls.MetroLabel();
			this.titDeviceName = new MetroFramework.Controls.MetroLabel();
			this.lblVersion = new MetroFramework.Controls.MetroLabel();
			this.titVersion = new MetroFramework.Controls.MetroLabel();
			this.lblDeviceName = new MetroFramework.Controls.MetroLabel();
			this.pnlMonitoring = new System.Windows.Forms.Panel();
			this.panelConnect = new MetroFramework.Controls.MetroPanel();
			this.btnStopJobMonitor = new MetroFramework.Controls.MetroButton();
			this.lblDeviceState = new MetroFramework.Controls.MetroLabel();
			this.lblMessage = new MetroFramework.Controls.MetroLabel();
			this.btnConnectStatus = new UserControls.ucConnectStatus();
			this.lblTimer = new MetroFramework.Controls.MetroLabel();
			this.pnlSetting.SuspendLayout();
			this.pnlUpgrade.SuspendLayout();
			this.panelConnect.SuspendLayout();
			this.SuspendLayout();
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.Filter = "MQG Upgrade File|*.CRP";
			// 
			// dlgSaveFile
			// 
			this.dlgSaveFile.Filter = "Export Job Files|*.cmp";
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(16, 57);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(115, 36);
			this.btnTest.TabIndex = 0;
			this.btnTest.Tag = "0";
			this.btnTest.Text = "Test";
			this.btnTest.UseSelectable = true;
			this.btnTest.Visible = false;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// pnlSetting
			// 
			this.pnlSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pnlSetting.BackColor = System.Drawing.Color.White;
			this.pnlSetting.Controls.Add(this.btnExportJob);
			this.pnlSetting.Controls.Add(this.lblMsgState);
			this.pnlSetting.Controls.Add(this.btnStopJob);
			this.pnlSetting.Controls.Add(this.btnStartJob);
			this.pnlSetting.Controls.Add(this.txtCount);
			this.pnlSetting.Controls.Add(this.titCount);
			this.pnlSetting.Controls.Add(this.txtPeriod);
			this.pnlSetting.Controls.Add(this.titPriod);
			this.pnlSetting.Controls.Add(this.txtDelay);
			this.pnlSetting.Controls.Add(this.titDelay);
			this.pnlSetting.Controls.Add(this.lblSettingDesc);
			this.pnlSetting.Controls.Add(this.btnGoToBoot);
			this.pnlSetting.Location = new System.Drawing.Point(79, 403);
			this.pnlSetting.Name = "pnlSetting";
			this.pnlSetting.Size = new System.Drawing.Size(669, 269);
			this.pnlSetting.TabIndex = 0;
			this.pnlSetting.Visible = false;
			// 
			// btnExportJob
			// 
			this.btnExportJob.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
			this.btnExportJob.Location = new System.Drawing.Point(391, 134);
			this.btnExportJob.Name = "btnExportJob";
			this.btnExportJob.Size = new System.Drawing.Size(115, 36);
			this.btnExportJob.TabIndex = 0;
			this.btnExportJob.Tag = "0";
			this.btnExportJob.Text = "Export Job";
			this.btnExportJob.UseCustomForeColor = true;
			this.btnExportJob.UseSelectable = true;
			this.btnExportJob.Visible = false;
			this.btnExportJob.Click += new System.EventHandler(this.btnExportJob_Click);
			// 
			// lblMsgState
			// 
			this.lblMsgState.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMsgState.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblMsgState.Location = new System.Drawing.Point(187, 183);
			this.lblMsgState.Name = "lblMsgState";
			this.lblMsgState.Size = new System.Drawing.Size(295, 20);
			this.lblMsgState.TabIndex = 0;
			this.lblMsgState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnStopJob
			// 
			this.btnStopJob.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.btnStopJob.Location = new System.Drawing.Point(247, 134);
			this.btnStopJob.Name = "btnStopJob";
			this.btnStopJob.Size = new System.Drawing.Size(115, 36);
			this.btnStopJob.TabIndex = 0;
			this.btnStopJob.Tag = "0";
			this.btnStopJob.Text = "Stop Job";
			this.btnStopJob.UseCustomForeColor = true;
			this.btnStopJob.UseSelectable = true;
			this.btnStopJob.Visible = false;
			this.btnStopJob.Click += new System.EventHandler(this.btnStopJob_Click);
			// 
			// btnStartJob
			// 
			this.btnStartJob.ForeColor = System.Drawing.Color.Green;
			this.btnStartJob.Location = new System.Drawing.Point(247, 134);
			this.btnStartJob.Name = "btnStartJob";
			this.btnStartJob.Size = new System.Drawing.Size(115, 36);
			this.btnStartJob.TabIndex = 4;
			this.btnStartJob.Tag = "0";
			this.btnStartJob.Text = "Start Job";
			this.btnStartJob.UseCustomForeColor = true;
			this.btnStartJob.UseSelectable = true;
			this.btnStartJob.Visible = false;
			this.btnStartJob.Click += new System.EventHandler(this.btnStartJob_Click);
			// 
			// txtCount
			// 
			this.txtCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			// 
			// 
			// 
			this.txtCount.CustomButton.Image = null;
			this.txtCount.CustomButton.Location = new System.Drawing.Point(45, 1);
			this.txtCount.CustomButton.Name = "";
			this.txtCount.CustomButton.Size = new System.Drawing.Size(19, 19);
			this.txtCount.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtCount.CustomButton.TabIndex = 1;
			this.txtCount.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtCount.CustomButton.UseSelectable = true;
			this.txtCount.CustomButton.Visible = false;
			this.txtCount.Lines = new string[] {
        "100"};
			this.txtCount.Location = new System.Drawing.Point(267, 97);
			this.txtCount.MaxLength = 7;
			this.txtCount.Name = "txtCount";
			this.txtCount.PasswordChar = '\0';
			this.txtCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCount.SelectedText = "";
			this.txtCount.SelectionLength = 0;
			this.txtCount.SelectionStart = 0;
			this.txtCount.ShortcutsEnabled = true;
			this.txtCount.Size = new System.Drawing.Size(65, 21);
			this.txtCount.TabIndex = 3;
			this.txtCount.Tag = "int";
			this.txtCount.Text = "100";
			this.txtCount.UseSelectable = true;
			this.txtCount.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.txtCount.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// titCount
			// 
			this.titCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.titCount.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.titCount.Location = new System.Drawing.Point(189, 97);
			this.titCount.Name = "titCount";
			this.titCount.Size = new System.Drawing.Size(78, 20);
			this.titCount.TabIndex = 0;
			this.titCount.Text = "Count :";
			this.titCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPeriod
			// 
			this.txtPeriod.Anchor = System.Windows.Forms.AnchorStyles.None;
			// 
			// 
			// 
			this.txtPeriod.CustomButton.Image = null;
			this.txtPeriod.CustomButton.Location = new System.Drawing.Point(45, 1);
			this.txtPeriod.CustomButton.Name = "";
			this.txtPeriod.CustomButton.Size = new System.Drawing.Size(19, 19);
			this.txtPeriod.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtPeriod.CustomButton.TabIndex = 1;
			this.txtPeriod.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtPeriod.CustomButton.UseSelectable = true;
			this.txtPeriod.CustomButton.Visible = false;
			this.txtPeriod.Lines = new string[] {
        "1"};
			this.txtPeriod.Location = new System.Drawing.Point(267, 69);
			this.txtPeriod.MaxLength = 5;
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.PasswordChar = '\0';
			this.txtPeriod.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtPeriod.SelectedText = "";
			this.txtPeriod.SelectionLength = 0;
			this.txtPeriod.SelectionStart = 0;
			this.txtPeriod.ShortcutsEnabled = true;
			this.txtPeriod.Size = new System.Drawing.Size(65, 21);
			this.txtPeriod.TabIndex = 2;
			this.txtPeriod.Tag = "float|2";
			this.txtPeriod.Text = "1";
			this.txtPeriod.UseSelectable = true;
			this.txtPeriod.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.txtPeriod.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// titPriod
			// 
			this.titPriod.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.titPriod.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.titPriod.Location = new System.Drawing.Point(189, 69);
			this.titPriod.Name = "titPriod";
			this.titPriod.Size = new System.Drawing.Size(78, 20);
			this.titPriod.TabIndex = 0;
			this.titPriod.Text = "Period (s) :";
			this.titPriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDelay
			// 
			this.txtDelay.Anchor = System.Windows.Forms.AnchorStyles.None;
			// 
			// 
			// 
			this.txtDelay.CustomButton.Image = null;
			this.txtDelay.CustomButton.Location = new System.Drawing.Point(45, 1);
			this.txtDelay.CustomButton.Name = "";
			this.txtDelay.CustomButton.Size = new System.Drawing.Size(19, 19);
			this.txtDelay.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtDelay.CustomButton.TabIndex = 1;
			this.txtDelay.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtDelay.CustomButton.UseSelectable = true;
			this.txtDelay.CustomButton.Visible = false;
			this.txtDelay.Lines = new string[] {
        "1"};
			this.txtDelay.Location = new System.Drawing.Point(267, 41);
			this.txtDelay.MaxLength = 5;
			this.txtDelay.Name = "txtDelay";
			this.txtDelay.PasswordChar = '\0';
			this.txtDelay.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtDelay.SelectedText = "";
			this.txtDelay.SelectionLength = 0;
			this.txtDelay.SelectionStart = 0;
			this.txtDelay.ShortcutsEnabled = true;
			this.txtDelay.Size = new System.Drawing.Size(65, 21);
			this.txtDelay.TabIndex = 1;
			this.txtDelay.Tag = "float|2";
			this.txtDelay.Text = "1";
			this.txtDelay.UseSelectable = true;
			this.txtDelay.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.txtDelay.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// titDelay
			// 
			this.titDelay.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.titDelay.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.titDelay.Location = new System.Drawing.Point(189, 41);
			this.titDelay.Name = "titDelay";
			this.titDelay.Size = new System.Drawing.Size(78, 20);
			this.titDelay.TabIndex = 0;
			this.titDelay.Text = "Delay (s) :";
			this.titDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSettingDesc
			// 
			this.lblSettingDesc.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblSettingDesc.Location = new System.Drawing.Point(9, 5);
			this.lblSettingDesc.Name = "lblSettingDesc";
			this.lblSettingDesc.Size = new System.Drawing.Size(610, 19);
			this.lblSettingDesc.TabIndex = 1;
			this.lblSettingDesc.Text = "This form .... Setting";
			// 
			// btnGoToBoot
			// 
			this.btnGoToBoot.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnGoToBoot.Location = new System.Drawing.Point(546, 226);
			this.btnGoToBoot.Name = "btnGoToBoot";
			this.btnGoToBoot.Size = new System.Drawing.Size(115, 36);
			this.btnGoToBoot.TabIndex = 0;
			this.btnGoToBoot.Tag = "0";
			this.btnGoToBoot.Text = "Go to Upgrade";
			this.btnGoToBoot.UseSelectable = true;
			this.btnGoToBoot.Click += new System.EventHandler(this.btnGoToBoot_Click);
			// 
			// pnlUpgrade
			// 
			this.pnlUpgrade.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pnlUpgrade.BackColor = System.Drawing.Color.White;
			this.pnlUpgrade.Controls.Add(this.lblUpgradeDesc);
			this.pnlUpgrade.Controls.Add(this.btnUpgrade);
			this.pnlUpgrade.Controls.Add(this.btnGoToApp);
			this.pnlUpgrade.Controls.Add(this.prgUpgrade);
			this.pnlUpgrade.Controls.Add(this.lblMsgUpgrade);
			this.pnlUpgrade.Controls.Add(this.titDeviceName);
			this.pnlUpgrade.Controls.Add(this.lblVersion);
			this.pnlUpgrade.Controls.Add(this.titVersion);
			this.pnlUpgrade.Controls.Add(this.lblDeviceName);
			this.pnlUpgrade.Location = new System.Drawing.Point(79, 194);
			this.pnlUpgrade.Name = "pnlUpgrade";
			this.pnlUpgrade.Size = new System.Drawing.Size(669, 203);
			this.pnlUpgrade.TabIndex = 0;
			this.pnlUpgrade.Visible = false;
			// 
			// lblUpgradeDesc
			// 
			this.lblUpgradeDesc.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblUpgradeDesc.Location = new System.Drawing.Point(9, 5);
			this.lblUpgradeDesc.Name = "lblUpgradeDesc";
			this.lblUpgradeDesc.Size = new System.Drawing.Size(610, 19);
			this.lblUpgradeDesc.TabIndex = 1;
			this.lblUpgradeDesc.Text = "This form .... upgrade";
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.Location = new System.Drawing.Point(257, 50);
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.Size = new System.Drawing.Size(115, 36);
			this.btnUpgrade.TabIndex = 0;
			this.btnUpgrade.Tag = "0";
			this.btnUpgrade.Text = "Upgrade Device";
			this.btnUpgrade.UseSelectable = true;
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// btnGoToApp
			// 
			this.btnGoToApp.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnGoToApp.Location = new System.Drawing.Point(546, 160);
			this.btnGoToApp.Name = "btnGoToApp";
			this.btnGoToApp.Size = new System.Drawing.Size(115, 36);
			this.btnGoToApp.TabIndex = 0;
			this.btnGoToApp.Tag = "0";
			this.btnGoToApp.Text = "Exit Upgrade";
			this.btnGoToApp.UseSelectable = true;
			this.btnGoToApp.Click += new System.EventHandler(this.btnGoToApp_Click);
			// 
			// prgUpgrade
			// 
			this.prgUpgrade.Location = new System.Drawing.Point(41, 101);
			this.prgUpgrade.Name = "prgUpgrade";
			this.prgUpgrade.Size = new System.Drawing.Size(546, 11);
			this.prgUpgrade.Step = 1;
			this.prgUpgrade.TabIndex = 0;
			this.prgUpgrade.Visible = false;
			// 
			// lblMsgUpgrade
			// 
			this.lblMsgUpgrade.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblMsgUpgrade.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblMsgUpgrade.Location = new System.Drawing.Point(66, 133);
			this.lblMsgUpgrade.Name = "lblMsgUpgrade";
			this.lblMsgUpgrade.Size = new System.Drawing.Size(496, 19);
			this.lblMsgUpgrade.TabIndex = 0;
			this.lblMsgUpgrade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMsgUpgrade.UseCustomForeColor = true;
			// 
			// titDeviceName
			// 
			this.titDeviceName.AutoSize = true;
			this.titDeviceName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.titDeviceName.Location = new System.Drawing.Point(13, 33);
			this.titDeviceName.Name = "titDeviceName";
			this.titDeviceName.Size = new System.Drawing.Size(101, 20);
			this.titDeviceName.TabIndex = 0;
			this.titDeviceName.Text = "DeviceName :";
			// 
			// lblVersion
			// 
			this.lblVersion.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.lblVersion.Location = new System.Drawing.Point(77, 57);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(103, 19);
			this.lblVersion.TabIndex = 0;
			this.lblVersion.UseCustomForeColor = true;
			// 
			// titVersion
			// 
			this.titVersion.AutoSize = true;
			this.titVersion.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.titVersion.Location = new System.Drawing.Point(13, 57);
			this.titVersion.Name = "titVersion";
			this.titVersion.Size = new System.Drawing.Size(64, 20);
			this.titVersion.TabIndex = 0;
			this.titVersion.Text = "Version :";
			// 
			// lblDeviceName
			// 
			this.lblDeviceName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblDeviceName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.lblDeviceName.Location = new System.Drawing.Point(107, 33);
			this.lblDeviceName.Name = "lblDeviceName";
			this.lblDeviceName.Size = new System.Drawing.Size(103, 19);
			this.lblDeviceName.TabIndex = 0;
			this.lblDeviceName.UseCustomForeColor = true;
			// 
			// pnlMonitoring
			// 
			this.pnlMonitoring.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.pnlMonitoring.BackColor = System.Drawing.Color.White;
			this.pnlMonitoring.Location = new System.Drawing.Point(4, 194);
			this.pnlMonitoring.Name = "pnlMonitoring";
			this.pnlMonitoring.Size = new System.Drawing.Size(819, 478);
			this.pnlMonitoring.TabIndex = 0;
			this.pnlMonitoring.Visible = false;
			// 
			// panelConnect
			// 
			this.panelConnect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelConnect.Controls.Add(this.btnStopJobMonitor);
			this.panelConnect.Controls.Add(this.lblDeviceState);
			this.panelConnect.Controls.Add(this.lblMessage);
			this.panelConnect.Controls.Add(this.btnConnectStatus);
			this.panelConnect.Controls.Add(this.lblTimer);
			this.panelConnect.HorizontalScrollbarBarColor = true;
			this.panelConnect.HorizontalScrollbarHighlightOnWheel = false;
			this.panelConnect.HorizontalScrollbarSize = 10;
			this.panelConnect.Location = new System.Drawing.Point(79, 254);
			this.panelConnect.Name = "panelConnect";
			this.panelConnect.Size = new System.Drawing.Size(669, 167);
			this.panelConnect.TabIndex = 1;
			this.panelConnect.VerticalScrollbarBarColor = true;
			this.panelConnect.VerticalScrollbarHighlightOnWheel = false;
			this.panelConnect.VerticalScrollbarSize = 10;
			// 
			// btnStopJobMonitor
			// 
			this.btnStopJobMonitor.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnStopJobMonitor.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.btnStopJobMonitor.Location = new System.Drawing.Point(277, 125);
			this.btnStopJobMonitor.Name = "btnStopJobMonitor";
			this.btnStopJobMonitor.Size = new System.Drawing.Size(115, 36);
			this.btnStopJobMonitor.TabIndex = 0;
			this.btnStopJobMonitor.Tag = "0";
			this.btnStopJobMonitor.Text = "Stop Job";
			this.btnStopJobMonitor.UseCustomForeColor = true;
			this.btnStopJobMonitor.UseSelectable = true;
			this.btnStopJobMonitor.Visible = false;
			this.btnStopJobMonitor.Click += new System.EventHandler(this.btnStopJob_Click);
			// 
			// lblDeviceState
			// 
			this.lblDeviceState.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblDeviceState.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblDeviceState.Location = new System.Drawing.Point(386, 96);
			this.lblDeviceState.Name = "lblDeviceState";
			this.lblDeviceState.Size = new System.Drawing.Size(280, 23);
			this.lblDeviceState.TabIndex = 0;
			this.lblDeviceState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDeviceState.UseCustomForeColor = true;
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblMessage.ForeColor = System.Drawing.Color.Navy;
			this.lblMessage.Location = new System.Drawing.Point(8, 125);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(652, 23);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMessage.UseCustomForeColor = true;
			// 
			// btnConnectStatus
			// 
			this.btnConnectStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnConnectStatus.BackColor = System.Drawing.Color.Transparent;
			this.btnConnectStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConnectStatus.BackgroundImage")));
			this.btnConnectStatus.Connected = false;
			this.btnConnectStatus.Location = new System.Drawing.Point(284, 12);
			this.btnConnectStatus.Lock = false;
			this.btnConnectStatus.Name = "btnConnectStatus";
			this.btnConnectStatus.Size = new System.Drawing.Size(98, 107);
			this.btnConnectStatus.TabIndex = 0;
			this.btnConnectStatus.UseCustomBackColor = true;
			this.btnConnectStatus.UseSelectable = true;
			this.btnConnectStatus.Changed += new UserControls.ucConnectStatus.ChangeEventHandler(this.btnConnectStatus_Changed);
			// 
			// lblTimer
			// 
			this.lblTimer.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblTimer.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblTimer.Location = new System.Drawing.Point(97, 96);
			this.lblTimer.Name = "lblTimer";
			this.lblTimer.Size = new System.Drawing.Size(183, 23);
			this.lblTimer.TabIndex = 0;
			this.lblTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblTimer.UseCustomForeColor = true;
			// 
			// pnlConnection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelConnect);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.pnlSetting);
			this.Controls.Add(this.pnlUpgrade);
			this.Controls.Add(this.pnlMonitoring);
			this.Name = "pnlConnection";
			this.Size = new System.Drawing.Size(826, 675);
			this.Load += new System.EventHandler(this.pnlConnection_Load);
			this.pnlSetting.ResumeLayout(false);
			this.pnlUpgrade.ResumeLayout(false);
			this.pnlUpgrade.PerformLayout();
			this.panelConnect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private System.ComponentModel.IContainer components = null;
		private UserControls.ucConnectStatus btnConnectStatus;
		private MetroFramework.Controls.MetroLabel lblMessage;
		private MetroFramework.Controls.MetroLabel titDeviceName;
		private MetroFramework.Controls.MetroLabel titVersion;
		private MetroFramework.Controls.MetroLabel lblDeviceName;
		private MetroFramework.Controls.MetroLabel lblVersion;
		private MetroFramework.Controls.MetroButton btnUpgrade;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private MetroFramework.Controls.MetroProgressBar prgUpgrade;
		private MetroFramework.Controls.MetroLabel lblMsgUpgrade;
		private MetroFramework.Controls.MetroButton btnGoToApp;
		private System.Windows.Forms.Panel pnlUpgrade;
		private MetroFramework.Controls.MetroLabel lblUpgradeDesc;
		private MetroFramework.Controls.MetroLabel lblDeviceState;
		private System.Windows.Forms.Panel pnlSetting;
		private MetroFramework.Controls.MetroLabel lblSettingDesc;
		private MetroFramework.Controls.MetroButton btnGoToBoot;
		private MetroFramework.Controls.MetroLabel lblTimer;
		private MetroFramework.Controls.MetroButton btnTest;
		private MetroFramework.Controls.MetroButton btnStartJob;
		private MetroFramework.Controls.MetroTextBox txtCount;
		private MetroFramework.Controls.MetroLabel titCount;
		private MetroFramework.Controls.MetroTextBox txtPeriod;
		private MetroFramework.Controls.MetroLabel titPriod;
		private MetroFramework.Controls.MetroTextBox txtDelay;
		private MetroFramework.Controls.MetroLabel titDelay;
		private MetroFramework.Controls.MetroButton btnStopJob;
		private MetroFramework.Controls.MetroLabel lblMsgState;
		private MetroFramework.Controls.MetroButton btnExportJob;
		private System.Windows.Forms.SaveFileDialog dlgSaveFile;
		private System.Windows.Forms.Panel pnlMonitoring;
		private MetroFramework.Controls.MetroButton btnStopJobMonitor;
		private MetroFramework.Controls.MetroPanel panelConnect;
	}
}
