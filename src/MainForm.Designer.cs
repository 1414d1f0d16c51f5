namespace SelvoNo
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.msmMain = new MetroFramework.Components.MetroStyleManager(this.components);
            this.lnkClose = new MetroFramework.Controls.MetroLink();
            this.pnlUserInfo = new MetroFramework.Controls.MetroPanel();
            this.lnkUser = new MetroFramework.Controls.MetroLink();
            this.lnkSignOut = new MetroFramework.Controls.MetroLink();
            this.lnkSetting = new MetroFramework.Controls.MetroLink();
            this.lnkMinimize = new MetroFramework.Controls.MetroLink();
            this.lnkBack = new MetroFramework.Controls.MetroLink();
            this.ttButtons = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.msmMain)).BeginInit();
            this.pnlUserInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // msmMain
            // 
            this.msmMain.Owner = this;
            // 
            // lnkClose
            // 
            this.lnkClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkClose.Image = global::SelvoNo.Properties.Resources.Exit;
            this.lnkClose.ImageSize = 32;
            this.lnkClose.Location = new System.Drawing.Point(731, 20);
            this.lnkClose.Name = "lnkClose";
            this.lnkClose.Size = new System.Drawing.Size(36, 36);
            this.lnkClose.TabIndex = 0;
            this.lnkClose.UseSelectable = true;
            this.lnkClose.Click += new System.EventHandler(this.lnkClose_Click);
            // 
            // pnlUserInfo
            // 
            this.pnlUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUserInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserInfo.Controls.Add(this.lnkUser);
            this.pnlUserInfo.Controls.Add(this.lnkSignOut);
            this.pnlUserInfo.Controls.Add(this.lnkSetting);
            this.pnlUserInfo.HorizontalScrollbarBarColor = true;
            this.pnlUserInfo.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlUserInfo.HorizontalScrollbarSize = 10;
            this.pnlUserInfo.Location = new System.Drawing.Point(438, 17);
            this.pnlUserInfo.Name = "pnlUserInfo";
            this.pnlUserInfo.Size = new System.Drawing.Size(247, 48);
            this.pnlUserInfo.TabIndex = 0;
            this.pnlUserInfo.UseCustomBackColor = true;
            this.pnlUserInfo.VerticalScrollbarBarColor = false;
            this.pnlUserInfo.VerticalScrollbarHighlightOnWheel = false;
            this.pnlUserInfo.VerticalScrollbarSize = 10;
            this.pnlUserInfo.Visible = false;
            // 
            // lnkUser
            // 
            this.lnkUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkUser.Image = ((System.Drawing.Image)(resources.GetObject("lnkUser.Image")));
            this.lnkUser.ImageSize = 32;
            this.lnkUser.Location = new System.Drawing.Point(115, 3);
            this.lnkUser.Name = "lnkUser";
            this.lnkUser.Size = new System.Drawing.Size(36, 36);
            this.lnkUser.TabIndex = 2;
            this.lnkUser.UseSelectable = true;
            this.lnkUser.Click += new System.EventHandler(this.LnkUser_Click);
            // 
            // lnkSignOut
            // 
            this.lnkSignOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSignOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSignOut.Image = global::SelvoNo.Properties.Resources.Lock;
            this.lnkSignOut.ImageSize = 32;
            this.lnkSignOut.Location = new System.Drawing.Point(160, 3);
            this.lnkSignOut.Name = "lnkSignOut";
            this.lnkSignOut.Size = new System.Drawing.Size(36, 36);
            this.lnkSignOut.TabIndex = 0;
            this.lnkSignOut.UseSelectable = true;
            this.lnkSignOut.Click += new System.EventHandler(this.lnkSignOut_Click);
            // 
            // lnkSetting
            // 
            this.lnkSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSetting.Image = global::SelvoNo.Properties.Resources.Setting;
            this.lnkSetting.ImageSize = 32;
            this.lnkSetting.Location = new System.Drawing.Point(205, 3);
            this.lnkSetting.Name = "lnkSetting";
            this.lnkSetting.Size = new System.Drawing.Size(36, 36);
            this.lnkSetting.TabIndex = 0;
            this.lnkSetting.UseSelectable = true;
            this.lnkSetting.Click += new System.EventHandler(this.lnkSetting_Click);
            // 
            // lnkMinimize
            // 
            this.lnkMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkMinimize.Image = global::SelvoNo.Properties.Resources.Minimize;
            this.lnkMinimize.ImageSize = 32;
            this.lnkMinimize.Location = new System.Drawing.Point(687, 20);
            this.lnkMinimize.Name = "lnkMinimize";
            this.lnkMinimize.Size = new System.Drawing.Size(36, 36);
            this.lnkMinimize.TabIndex = 0;
            this.lnkMinimize.UseSelectable = true;
            this.lnkMinimize.Click += new System.EventHandler(this.lnkMinimize_Click);
            // 
            // lnkBack
            // 
            this.lnkBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkBack.Image = global::SelvoNo.Properties.Resources.Back;
            this.lnkBack.ImageSize = 32;
            this.lnkBack.Location = new System.Drawing.Point(14, 20);
            this.lnkBack.Name = "lnkBack";
            this.lnkBack.Size = new System.Drawing.Size(36, 36);
            this.lnkBack.TabIndex = 1;
            this.lnkBack.UseSelectable = true;
            this.lnkBack.Visible = false;
            this.lnkBack.Click += new System.EventHandler(this.lnkBack_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(783, 459);
            this.ControlBox = false;
            this.Controls.Add(this.lnkBack);
            this.Controls.Add(this.lnkMinimize);
            this.Controls.Add(this.pnlUserInfo);
            this.Controls.Add(this.lnkClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(0, 80, 0, 0);
            this.Resizable = false;
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.msmMain)).EndInit();
            this.pnlUserInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Components.MetroStyleManager msmMain;
        private MetroFramework.Controls.MetroLink lnkClose;
        private MetroFramework.Controls.MetroPanel pnlUserInfo;
        private MetroFramework.Controls.MetroLink lnkMinimize;
        private MetroFramework.Controls.MetroLink lnkSetting;
        private MetroFramework.Controls.MetroLink lnkBack;
        private MetroFramework.Controls.MetroLink lnkSignOut;
        private MetroFramework.Controls.MetroLink lnkUser;
        private System.Windows.Forms.ToolTip ttButtons;
    }
}
