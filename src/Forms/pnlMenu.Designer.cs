namespace SelvoNo.Forms
{
    partial class pnlMenu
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlMenu));
            this.pnlMain = new MetroFramework.Controls.MetroPanel();
            this.btnConnect = new System.Windows.Forms.PictureBox();
            this.btnOpenJob = new System.Windows.Forms.PictureBox();
            this.btnNewJob = new System.Windows.Forms.PictureBox();
            this.lblTime = new MetroFramework.Controls.MetroTile();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.dlgOpenJob = new System.Windows.Forms.OpenFileDialog();
            this.ttButtons = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewJob)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.btnConnect);
            this.pnlMain.Controls.Add(this.btnOpenJob);
            this.pnlMain.Controls.Add(this.btnNewJob);
            this.pnlMain.HorizontalScrollbarBarColor = true;
            this.pnlMain.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMain.HorizontalScrollbarSize = 10;
            this.pnlMain.Location = new System.Drawing.Point(83, 181);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(637, 172);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.UseCustomBackColor = true;
            this.pnlMain.VerticalScrollbarBarColor = true;
            this.pnlMain.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMain.VerticalScrollbarSize = 10;
            // 
            // btnConnect
            // 
            this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.Location = new System.Drawing.Point(429, 21);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(180, 130);
            this.btnConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnConnect.TabIndex = 5;
            this.btnConnect.TabStop = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnOpenJob
            // 
            this.btnOpenJob.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenJob.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenJob.Image")));
            this.btnOpenJob.Location = new System.Drawing.Point(225, 21);
            this.btnOpenJob.Name = "btnOpenJob";
            this.btnOpenJob.Size = new System.Drawing.Size(180, 130);
            this.btnOpenJob.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnOpenJob.TabIndex = 4;
            this.btnOpenJob.TabStop = false;
            this.btnOpenJob.Click += new System.EventHandler(this.btnOpenJob_Click);
            // 
            // btnNewJob
            // 
            this.btnNewJob.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewJob.Image = ((System.Drawing.Image)(resources.GetObject("btnNewJob.Image")));
            this.btnNewJob.Location = new System.Drawing.Point(21, 21);
            this.btnNewJob.Name = "btnNewJob";
            this.btnNewJob.Size = new System.Drawing.Size(180, 130);
            this.btnNewJob.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnNewJob.TabIndex = 0;
            this.btnNewJob.TabStop = false;
            this.btnNewJob.Click += new System.EventHandler(this.btnNewJob_Click);
            // 
            // lblTime
            // 
            this.lblTime.ActiveControl = null;
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.BackColor = System.Drawing.Color.Black;
            this.lblTime.Location = new System.Drawing.Point(620, 479);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(172, 45);
            this.lblTime.Style = MetroFramework.MetroColorStyle.Teal;
            this.lblTime.TabIndex = 0;
            this.lblTime.Tag = "";
            this.lblTime.Text = "12:23 AM";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTime.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.lblTime.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.lblTime.UseCustomBackColor = true;
            this.lblTime.UseSelectable = true;
            // 
            // tmrClock
            // 
            this.tmrClock.Interval = 60000;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // dlgOpenJob
            // 
            this.dlgOpenJob.Filter = "Job File|*.job";
            // 
            // pnlMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblTime);
            this.Name = "pnlMenu";
            this.Size = new System.Drawing.Size(803, 535);
            this.Load += new System.EventHandler(this.pnlMenu_Load);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewJob)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel pnlMain;
        private MetroFramework.Controls.MetroTile lblTime;
        private System.Windows.Forms.Timer tmrClock;
        private System.Windows.Forms.OpenFileDialog dlgOpenJob;
        private System.Windows.Forms.PictureBox btnNewJob;
        private System.Windows.Forms.PictureBox btnConnect;
        private System.Windows.Forms.PictureBox btnOpenJob;
        private System.Windows.Forms.ToolTip ttButtons;
    }
}
