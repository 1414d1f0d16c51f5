namespace SelvoNo.UserControls
{
    partial class ucChart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucChart));
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlShowInfo = new MetroFramework.Controls.MetroPanel();
            this.btnAddItem = new System.Windows.Forms.PictureBox();
            this.lnkCloseShowInfo = new MetroFramework.Controls.MetroLink();
            this.lstShowInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.lblShowInfo = new MetroFramework.Controls.MetroLabel();
            this.lnkRefresh = new MetroFramework.Controls.MetroLink();
            this.pnlButtons = new MetroFramework.Controls.MetroPanel();
            this.btnInfo = new MetroFramework.Controls.MetroButton();
            this.btnRegion = new MetroFramework.Controls.MetroButton();
            this.btnSteps = new MetroFramework.Controls.MetroButton();
            this.btnTags = new MetroFramework.Controls.MetroButton();
            this.btnSaveAsChart = new MetroFramework.Controls.MetroButton();
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            this.btnSaveChart = new MetroFramework.Controls.MetroButton();
            this.txtCaption = new MetroFramework.Controls.MetroTextBox();
            this.btnDeleteChart = new MetroFramework.Controls.MetroButton();
            this.btnManualDepth = new MetroFramework.Controls.MetroButton();
            this.pnlShowInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.Location = new System.Drawing.Point(0, 40);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(1109, 600);
            this.pnlContainer.TabIndex = 3;
            // 
            // pnlShowInfo
            // 
            this.pnlShowInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlShowInfo.BackColor = System.Drawing.SystemColors.Control;
            this.pnlShowInfo.Controls.Add(this.btnAddItem);
            this.pnlShowInfo.Controls.Add(this.lnkCloseShowInfo);
            this.pnlShowInfo.Controls.Add(this.lstShowInfo);
            this.pnlShowInfo.Controls.Add(this.lblShowInfo);
            this.pnlShowInfo.HorizontalScrollbarBarColor = true;
            this.pnlShowInfo.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlShowInfo.HorizontalScrollbarSize = 10;
            this.pnlShowInfo.Location = new System.Drawing.Point(0, 40);
            this.pnlShowInfo.Name = "pnlShowInfo";
            this.pnlShowInfo.Size = new System.Drawing.Size(200, 600);
            this.pnlShowInfo.TabIndex = 1;
            this.pnlShowInfo.UseCustomBackColor = true;
            this.pnlShowInfo.VerticalScrollbarBarColor = true;
            this.pnlShowInfo.VerticalScrollbarHighlightOnWheel = false;
            this.pnlShowInfo.VerticalScrollbarSize = 10;
            this.pnlShowInfo.Visible = false;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddItem.Image = global::SelvoNo.Properties.Resources.Add;
            this.btnAddItem.Location = new System.Drawing.Point(144, 5);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(24, 24);
            this.btnAddItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAddItem.TabIndex = 2;
            this.btnAddItem.TabStop = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // lnkCloseShowInfo
            // 
            this.lnkCloseShowInfo.BackColor = System.Drawing.Color.Transparent;
            this.lnkCloseShowInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkCloseShowInfo.Image = ((System.Drawing.Image)(resources.GetObject("lnkCloseShowInfo.Image")));
            this.lnkCloseShowInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkCloseShowInfo.Location = new System.Drawing.Point(173, 3);
            this.lnkCloseShowInfo.Name = "lnkCloseShowInfo";
            this.lnkCloseShowInfo.Size = new System.Drawing.Size(21, 26);
            this.lnkCloseShowInfo.TabIndex = 3;
            this.lnkCloseShowInfo.UseCustomBackColor = true;
            this.lnkCloseShowInfo.UseSelectable = true;
            this.lnkCloseShowInfo.Click += new System.EventHandler(this.lnkCloseShowInfo_Click);
            // 
            // lstShowInfo
            // 
            this.lstShowInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstShowInfo.AutoScroll = true;
            this.lstShowInfo.AutoScrollMargin = new System.Drawing.Size(25, 0);
            this.lstShowInfo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.lstShowInfo.Location = new System.Drawing.Point(2, 33);
            this.lstShowInfo.Name = "lstShowInfo";
            this.lstShowInfo.Size = new System.Drawing.Size(196, 567);
            this.lstShowInfo.TabIndex = 2;
            this.lstShowInfo.WrapContents = false;
            // 
            // lblShowInfo
            // 
            this.lblShowInfo.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblShowInfo.ForeColor = System.Drawing.Color.Green;
            this.lblShowInfo.Location = new System.Drawing.Point(8, 5);
            this.lblShowInfo.Name = "lblShowInfo";
            this.lblShowInfo.Size = new System.Drawing.Size(100, 23);
            this.lblShowInfo.TabIndex = 0;
            this.lblShowInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowInfo.UseCustomBackColor = true;
            this.lblShowInfo.UseCustomForeColor = true;
            // 
            // lnkRefresh
            // 
            this.lnkRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lnkRefresh.Location = new System.Drawing.Point(514, 8);
            this.lnkRefresh.Name = "lnkRefresh";
            this.lnkRefresh.Size = new System.Drawing.Size(167, 24);
            this.lnkRefresh.TabIndex = 0;
            this.lnkRefresh.Text = "Please click to refresh chart.";
            this.lnkRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRefresh.UseCustomForeColor = true;
            this.lnkRefresh.UseSelectable = true;
            this.lnkRefresh.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnInfo);
            this.pnlButtons.Controls.Add(this.btnRegion);
            this.pnlButtons.Controls.Add(this.btnSteps);
            this.pnlButtons.Controls.Add(this.btnTags);
            this.pnlButtons.HorizontalScrollbarBarColor = true;
            this.pnlButtons.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlButtons.HorizontalScrollbarSize = 10;
            this.pnlButtons.Location = new System.Drawing.Point(26, 5);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(366, 30);
            this.pnlButtons.TabIndex = 5;
            this.pnlButtons.VerticalScrollbarBarColor = false;
            this.pnlButtons.VerticalScrollbarHighlightOnWheel = false;
            this.pnlButtons.VerticalScrollbarSize = 10;
            this.pnlButtons.Visible = false;
            // 
            // btnInfo
            // 
            this.btnInfo.ForeColor = System.Drawing.Color.Navy;
            this.btnInfo.Location = new System.Drawing.Point(8, 4);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(75, 23);
            this.btnInfo.TabIndex = 0;
            this.btnInfo.Tag = "Info";
            this.btnInfo.Text = "Info";
            this.btnInfo.UseCustomForeColor = true;
            this.btnInfo.UseSelectable = true;
            this.btnInfo.Click += new System.EventHandler(this.lnkShowInfo_Click);
            // 
            // btnRegion
            // 
            this.btnRegion.ForeColor = System.Drawing.Color.Navy;
            this.btnRegion.Location = new System.Drawing.Point(281, 4);
            this.btnRegion.Name = "btnRegion";
            this.btnRegion.Size = new System.Drawing.Size(75, 23);
            this.btnRegion.TabIndex = 0;
            this.btnRegion.Tag = "Region";
            this.btnRegion.Text = "Region";
            this.btnRegion.UseCustomForeColor = true;
            this.btnRegion.UseSelectable = true;
            this.btnRegion.Click += new System.EventHandler(this.lnkShowInfo_Click);
            // 
            // btnSteps
            // 
            this.btnSteps.ForeColor = System.Drawing.Color.Navy;
            this.btnSteps.Location = new System.Drawing.Point(190, 4);
            this.btnSteps.Name = "btnSteps";
            this.btnSteps.Size = new System.Drawing.Size(75, 23);
            this.btnSteps.TabIndex = 0;
            this.btnSteps.Tag = "Steps";
            this.btnSteps.Text = "Steps";
            this.btnSteps.UseCustomForeColor = true;
            this.btnSteps.UseSelectable = true;
            this.btnSteps.Click += new System.EventHandler(this.lnkShowInfo_Click);
            // 
            // btnTags
            // 
            this.btnTags.ForeColor = System.Drawing.Color.Navy;
            this.btnTags.Location = new System.Drawing.Point(99, 4);
            this.btnTags.Name = "btnTags";
            this.btnTags.Size = new System.Drawing.Size(75, 23);
            this.btnTags.TabIndex = 0;
            this.btnTags.Tag = "Tags";
            this.btnTags.Text = "Tags";
            this.btnTags.UseCustomForeColor = true;
            this.btnTags.UseSelectable = true;
            this.btnTags.Click += new System.EventHandler(this.lnkShowInfo_Click);
            // 
            // btnSaveAsChart
            // 
            this.btnSaveAsChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAsChart.ForeColor = System.Drawing.Color.Navy;
            this.btnSaveAsChart.Location = new System.Drawing.Point(1040, 8);
            this.btnSaveAsChart.Name = "btnSaveAsChart";
            this.btnSaveAsChart.Size = new System.Drawing.Size(56, 24);
            this.btnSaveAsChart.TabIndex = 0;
            this.btnSaveAsChart.Tag = "SaveAs";
            this.btnSaveAsChart.Text = "Save As";
            this.btnSaveAsChart.UseCustomForeColor = true;
            this.btnSaveAsChart.UseSelectable = true;
            this.btnSaveAsChart.Click += new System.EventHandler(this.btnSaveChart_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(6, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(323, 24);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Please wait loading chart ...";
            this.lblMessage.UseCustomForeColor = true;
            // 
            // btnSaveChart
            // 
            this.btnSaveChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveChart.ForeColor = System.Drawing.Color.Navy;
            this.btnSaveChart.Location = new System.Drawing.Point(978, 8);
            this.btnSaveChart.Name = "btnSaveChart";
            this.btnSaveChart.Size = new System.Drawing.Size(56, 24);
            this.btnSaveChart.TabIndex = 0;
            this.btnSaveChart.Tag = "Save";
            this.btnSaveChart.Text = "Save";
            this.btnSaveChart.UseCustomForeColor = true;
            this.btnSaveChart.UseSelectable = true;
            this.btnSaveChart.Click += new System.EventHandler(this.btnSaveChart_Click);
            // 
            // txtCaption
            // 
            this.txtCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtCaption.CustomButton.Image = null;
            this.txtCaption.CustomButton.Location = new System.Drawing.Point(201, 2);
            this.txtCaption.CustomButton.Name = "";
            this.txtCaption.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtCaption.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCaption.CustomButton.TabIndex = 1;
            this.txtCaption.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCaption.CustomButton.UseSelectable = true;
            this.txtCaption.CustomButton.Visible = false;
            this.txtCaption.Lines = new string[0];
            this.txtCaption.Location = new System.Drawing.Point(749, 8);
            this.txtCaption.MaxLength = 32767;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.PasswordChar = '\0';
            this.txtCaption.PromptText = "Enter caption of the chart";
            this.txtCaption.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCaption.SelectedText = "";
            this.txtCaption.SelectionLength = 0;
            this.txtCaption.SelectionStart = 0;
            this.txtCaption.ShortcutsEnabled = true;
            this.txtCaption.Size = new System.Drawing.Size(223, 24);
            this.txtCaption.TabIndex = 0;
            this.txtCaption.UseSelectable = true;
            this.txtCaption.WaterMark = "Enter caption of the chart";
            this.txtCaption.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCaption.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btnDeleteChart
            // 
            this.btnDeleteChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteChart.ForeColor = System.Drawing.Color.Firebrick;
            this.btnDeleteChart.Location = new System.Drawing.Point(687, 8);
            this.btnDeleteChart.Name = "btnDeleteChart";
            this.btnDeleteChart.Size = new System.Drawing.Size(56, 24);
            this.btnDeleteChart.TabIndex = 12;
            this.btnDeleteChart.Tag = "Delete";
            this.btnDeleteChart.Text = "Delete";
            this.btnDeleteChart.UseCustomForeColor = true;
            this.btnDeleteChart.UseSelectable = true;
            this.btnDeleteChart.Visible = false;
            this.btnDeleteChart.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnManualDepth
            // 
            this.btnManualDepth.ForeColor = System.Drawing.Color.Navy;
            this.btnManualDepth.Location = new System.Drawing.Point(398, 9);
            this.btnManualDepth.Name = "btnManualDepth";
            this.btnManualDepth.Size = new System.Drawing.Size(93, 23);
            this.btnManualDepth.TabIndex = 0;
            this.btnManualDepth.Tag = "";
            this.btnManualDepth.Text = "Manual Depth";
            this.btnManualDepth.UseCustomForeColor = true;
            this.btnManualDepth.UseSelectable = true;
            this.btnManualDepth.Visible = false;
            this.btnManualDepth.Click += new System.EventHandler(this.btnManualDepth_Click);
            // 
            // ucChart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnManualDepth);
            this.Controls.Add(this.btnDeleteChart);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.btnSaveChart);
            this.Controls.Add(this.lnkRefresh);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.btnSaveAsChart);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlShowInfo);
            this.Controls.Add(this.pnlContainer);
            this.Name = "ucChart";
            this.Size = new System.Drawing.Size(1109, 640);
            this.Load += new System.EventHandler(this.ucChart_Load);
            this.pnlShowInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContainer;
        private MetroFramework.Controls.MetroPanel pnlShowInfo;
        private System.Windows.Forms.PictureBox btnAddItem;
        private MetroFramework.Controls.MetroLink lnkCloseShowInfo;
        private System.Windows.Forms.FlowLayoutPanel lstShowInfo;
        private MetroFramework.Controls.MetroLabel lblShowInfo;
        private MetroFramework.Controls.MetroLink lnkRefresh;
        private MetroFramework.Controls.MetroPanel pnlButtons;
        private MetroFramework.Controls.MetroButton btnSaveAsChart;
        private MetroFramework.Controls.MetroButton btnRegion;
        private MetroFramework.Controls.MetroButton btnSteps;
        private MetroFramework.Controls.MetroButton btnTags;
        private MetroFramework.Controls.MetroLabel lblMessage;
        private MetroFramework.Controls.MetroButton btnSaveChart;
        private MetroFramework.Controls.MetroButton btnInfo;
        private MetroFramework.Controls.MetroTextBox txtCaption;
        private MetroFramework.Controls.MetroButton btnDeleteChart;
        private MetroFramework.Controls.MetroButton btnManualDepth;
    }
}
