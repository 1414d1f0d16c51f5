namespace SelvoNo.Forms
{
    partial class pnlNewJob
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlNewJob));
            this.dlgFilesSelect = new System.Windows.Forms.OpenFileDialog();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.tpNewDate = new System.Windows.Forms.DateTimePicker();
            this.lnkEFQGFilesSelect = new MetroFramework.Controls.MetroLink();
            this.lnkWPFilesSelect = new MetroFramework.Controls.MetroLink();
            this.lblGuide = new MetroFramework.Controls.MetroLabel();
            this.btnReset = new MetroFramework.Controls.MetroButton();
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            this.lblErrorMessage = new MetroFramework.Controls.MetroLabel();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.txtEFQGFiles = new MetroFramework.Controls.MetroLabel();
            this.lblEFQGFiles = new MetroFramework.Controls.MetroLabel();
            this.txtWPFiles = new MetroFramework.Controls.MetroLabel();
            this.lblWinchFiles = new MetroFramework.Controls.MetroLabel();
            this.txtTitle = new MetroFramework.Controls.MetroTextBox();
            this.lblTitle = new MetroFramework.Controls.MetroLabel();
            this.lblNewDate = new MetroFramework.Controls.MetroLabel();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroPanel1.Controls.Add(this.tpNewDate);
            this.metroPanel1.Controls.Add(this.lnkEFQGFilesSelect);
            this.metroPanel1.Controls.Add(this.lnkWPFilesSelect);
            this.metroPanel1.Controls.Add(this.lblGuide);
            this.metroPanel1.Controls.Add(this.btnReset);
            this.metroPanel1.Controls.Add(this.lblMessage);
            this.metroPanel1.Controls.Add(this.lblErrorMessage);
            this.metroPanel1.Controls.Add(this.btnSave);
            this.metroPanel1.Controls.Add(this.txtEFQGFiles);
            this.metroPanel1.Controls.Add(this.lblEFQGFiles);
            this.metroPanel1.Controls.Add(this.txtWPFiles);
            this.metroPanel1.Controls.Add(this.lblWinchFiles);
            this.metroPanel1.Controls.Add(this.txtTitle);
            this.metroPanel1.Controls.Add(this.lblTitle);
            this.metroPanel1.Controls.Add(this.lblNewDate);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(158, 113);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(764, 489);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // tpNewDate
            // 
            this.tpNewDate.CustomFormat = "HH:mm:ss - ddd MMM dd, yyyy";
            this.tpNewDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpNewDate.Location = new System.Drawing.Point(497, 143);
            this.tpNewDate.Name = "tpNewDate";
            this.tpNewDate.Size = new System.Drawing.Size(233, 22);
            this.tpNewDate.TabIndex = 0;
            this.tpNewDate.Visible = false;
            // 
            // lnkEFQGFilesSelect
            // 
            this.lnkEFQGFilesSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkEFQGFilesSelect.Image = ((System.Drawing.Image)(resources.GetObject("lnkEFQGFilesSelect.Image")));
            this.lnkEFQGFilesSelect.ImageSize = 32;
            this.lnkEFQGFilesSelect.Location = new System.Drawing.Point(166, 268);
            this.lnkEFQGFilesSelect.Name = "lnkEFQGFilesSelect";
            this.lnkEFQGFilesSelect.Size = new System.Drawing.Size(38, 26);
            this.lnkEFQGFilesSelect.TabIndex = 3;
            this.lnkEFQGFilesSelect.UseSelectable = true;
            this.lnkEFQGFilesSelect.Click += new System.EventHandler(this.lnkEFQGFilesSelect_Click);
            // 
            // lnkWPFilesSelect
            // 
            this.lnkWPFilesSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkWPFilesSelect.Image = ((System.Drawing.Image)(resources.GetObject("lnkWPFilesSelect.Image")));
            this.lnkWPFilesSelect.ImageSize = 32;
            this.lnkWPFilesSelect.Location = new System.Drawing.Point(238, 176);
            this.lnkWPFilesSelect.Name = "lnkWPFilesSelect";
            this.lnkWPFilesSelect.Size = new System.Drawing.Size(38, 26);
            this.lnkWPFilesSelect.TabIndex = 2;
            this.lnkWPFilesSelect.UseSelectable = true;
            this.lnkWPFilesSelect.Click += new System.EventHandler(this.lnkWPFilesSelect_Click);
            // 
            // lblGuide
            // 
            this.lblGuide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGuide.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblGuide.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblGuide.ForeColor = System.Drawing.Color.Purple;
            this.lblGuide.Location = new System.Drawing.Point(16, 15);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(732, 114);
            this.lblGuide.TabIndex = 5;
            this.lblGuide.Text = "GUIDE";
            this.lblGuide.UseCustomForeColor = true;
            this.lblGuide.WrapToLine = true;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.ForeColor = System.Drawing.Color.Maroon;
            this.btnReset.Location = new System.Drawing.Point(598, 382);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(124, 39);
            this.btnReset.TabIndex = 0;
            this.btnReset.Text = "RESET";
            this.btnReset.UseCustomForeColor = true;
            this.btnReset.UseSelectable = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblMessage.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(165, 389);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(419, 25);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Please enter job title ...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.UseCustomForeColor = true;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrorMessage.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblErrorMessage.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblErrorMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblErrorMessage.Location = new System.Drawing.Point(35, 436);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(690, 34);
            this.lblErrorMessage.TabIndex = 0;
            this.lblErrorMessage.UseCustomForeColor = true;
            this.lblErrorMessage.WrapToLine = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(35, 382);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 39);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtEFQGFiles
            // 
            this.txtEFQGFiles.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.txtEFQGFiles.ForeColor = System.Drawing.Color.Black;
            this.txtEFQGFiles.Location = new System.Drawing.Point(44, 297);
            this.txtEFQGFiles.Name = "txtEFQGFiles";
            this.txtEFQGFiles.Size = new System.Drawing.Size(561, 63);
            this.txtEFQGFiles.TabIndex = 0;
            this.txtEFQGFiles.Text = "Data Files: (*.cal; *.inf; *.cmp)";
            this.txtEFQGFiles.UseCustomForeColor = true;
            // 
            // lblEFQGFiles
            // 
            this.lblEFQGFiles.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblEFQGFiles.Location = new System.Drawing.Point(30, 273);
            this.lblEFQGFiles.Name = "lblEFQGFiles";
            this.lblEFQGFiles.Size = new System.Drawing.Size(138, 19);
            this.lblEFQGFiles.TabIndex = 0;
            this.lblEFQGFiles.Text = "Open EFXG files :";
            // 
            // txtWPFiles
            // 
            this.txtWPFiles.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.txtWPFiles.ForeColor = System.Drawing.Color.Black;
            this.txtWPFiles.Location = new System.Drawing.Point(44, 205);
            this.txtWPFiles.Name = "txtWPFiles";
            this.txtWPFiles.Size = new System.Drawing.Size(561, 50);
            this.txtWPFiles.TabIndex = 0;
            this.txtWPFiles.Text = "Data File : *.mdb";
            this.txtWPFiles.UseCustomForeColor = true;
            // 
            // lblWinchFiles
            // 
            this.lblWinchFiles.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblWinchFiles.Location = new System.Drawing.Point(30, 181);
            this.lblWinchFiles.Name = "lblWinchFiles";
            this.lblWinchFiles.Size = new System.Drawing.Size(210, 19);
            this.lblWinchFiles.TabIndex = 0;
            this.lblWinchFiles.Text = "Open WinchPilot output files :";
            // 
            // txtTitle
            // 
            this.txtTitle.CustomButton.Image = null;
            this.txtTitle.CustomButton.Location = new System.Drawing.Point(280, 1);
            this.txtTitle.CustomButton.Name = "";
            this.txtTitle.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtTitle.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTitle.CustomButton.TabIndex = 1;
            this.txtTitle.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTitle.CustomButton.UseSelectable = true;
            this.txtTitle.CustomButton.Visible = false;
            this.txtTitle.Lines = new string[0];
            this.txtTitle.Location = new System.Drawing.Point(76, 142);
            this.txtTitle.MaxLength = 32767;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.PasswordChar = '\0';
            this.txtTitle.PromptText = "Job Title";
            this.txtTitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTitle.SelectedText = "";
            this.txtTitle.SelectionLength = 0;
            this.txtTitle.SelectionStart = 0;
            this.txtTitle.ShortcutsEnabled = true;
            this.txtTitle.Size = new System.Drawing.Size(300, 21);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.UseSelectable = true;
            this.txtTitle.WaterMark = "Job Title";
            this.txtTitle.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTitle.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblTitle
            // 
            this.lblTitle.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblTitle.Location = new System.Drawing.Point(29, 143);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(51, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title : ";
            // 
            // lblNewDate
            // 
            this.lblNewDate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblNewDate.Location = new System.Drawing.Point(387, 143);
            this.lblNewDate.Name = "lblNewDate";
            this.lblNewDate.Size = new System.Drawing.Size(116, 20);
            this.lblNewDate.TabIndex = 0;
            this.lblNewDate.Text = "Correct Time :";
            this.lblNewDate.Visible = false;
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.Filter = "Job File|*.job";
            // 
            // pnlNewJob
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.metroPanel1);
            this.Name = "pnlNewJob";
            this.Size = new System.Drawing.Size(965, 715);
            this.Load += new System.EventHandler(this.pnlNewJob_Load);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel txtWPFiles;
        private MetroFramework.Controls.MetroLabel lblWinchFiles;
        private MetroFramework.Controls.MetroTextBox txtTitle;
        private MetroFramework.Controls.MetroLabel lblTitle;
        private MetroFramework.Controls.MetroLabel txtEFQGFiles;
        private MetroFramework.Controls.MetroLabel lblEFQGFiles;
        private MetroFramework.Controls.MetroButton btnSave;
        private System.Windows.Forms.OpenFileDialog dlgFilesSelect;
        private MetroFramework.Controls.MetroLabel lblErrorMessage;
        private MetroFramework.Controls.MetroLabel lblMessage;
        private MetroFramework.Controls.MetroButton btnReset;
        private MetroFramework.Controls.MetroLabel lblGuide;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private MetroFramework.Controls.MetroLink lnkWPFilesSelect;
        private MetroFramework.Controls.MetroLink lnkEFQGFilesSelect;
        private System.Windows.Forms.DateTimePicker tpNewDate;
        private MetroFramework.Controls.MetroLabel lblNewDate;
    }
}
