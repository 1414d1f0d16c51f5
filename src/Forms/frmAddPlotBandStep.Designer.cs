namespace SelvoNo.Forms
{
    partial class frmAddPlotBandStep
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtStartTime = new MetroFramework.Controls.MetroTextBox();
            this.lblStart = new MetroFramework.Controls.MetroLabel();
            this.txtDepth = new MetroFramework.Controls.MetroTextBox();
            this.lblDepth = new MetroFramework.Controls.MetroLabel();
            this.btnSelectStartPoint = new System.Windows.Forms.PictureBox();
            this.txtCaption = new MetroFramework.Controls.MetroTextBox();
            this.lblCaption = new MetroFramework.Controls.MetroLabel();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.btnSelectEndPoint = new System.Windows.Forms.PictureBox();
            this.txtEndTime = new MetroFramework.Controls.MetroTextBox();
            this.lblEnd = new MetroFramework.Controls.MetroLabel();
            this.cbType = new MetroFramework.Controls.MetroComboBox();
            this.lblType = new MetroFramework.Controls.MetroLabel();
            this.tmrFocus = new System.Windows.Forms.Timer(this.components);
            this.btnDelete = new MetroFramework.Controls.MetroButton();
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectStartPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectEndPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStartTime
            // 
            // 
            // 
            // 
            this.txtStartTime.CustomButton.Image = null;
            this.txtStartTime.CustomButton.Location = new System.Drawing.Point(280, 1);
            this.txtStartTime.CustomButton.Name = "";
            this.txtStartTime.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtStartTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtStartTime.CustomButton.TabIndex = 1;
            this.txtStartTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtStartTime.CustomButton.UseSelectable = true;
            this.txtStartTime.CustomButton.Visible = false;
            this.txtStartTime.Enabled = false;
            this.txtStartTime.Lines = new string[0];
            this.txtStartTime.Location = new System.Drawing.Point(95, 78);
            this.txtStartTime.MaxLength = 32767;
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.PasswordChar = '\0';
            this.txtStartTime.PromptText = "Please select point in chart";
            this.txtStartTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtStartTime.SelectedText = "";
            this.txtStartTime.SelectionLength = 0;
            this.txtStartTime.SelectionStart = 0;
            this.txtStartTime.ShortcutsEnabled = true;
            this.txtStartTime.Size = new System.Drawing.Size(300, 21);
            this.txtStartTime.TabIndex = 1;
            this.txtStartTime.UseSelectable = true;
            this.txtStartTime.WaterMark = "Please select point in chart";
            this.txtStartTime.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtStartTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblStart
            // 
            this.lblStart.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblStart.Location = new System.Drawing.Point(7, 78);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(86, 20);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "Start Time :";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDepth
            // 
            // 
            // 
            // 
            this.txtDepth.CustomButton.Image = null;
            this.txtDepth.CustomButton.Location = new System.Drawing.Point(124, 1);
            this.txtDepth.CustomButton.Name = "";
            this.txtDepth.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtDepth.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDepth.CustomButton.TabIndex = 1;
            this.txtDepth.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDepth.CustomButton.UseSelectable = true;
            this.txtDepth.CustomButton.Visible = false;
            this.txtDepth.Lines = new string[0];
            this.txtDepth.Location = new System.Drawing.Point(95, 168);
            this.txtDepth.MaxLength = 32767;
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.PasswordChar = '\0';
            this.txtDepth.PromptText = "Depth of step";
            this.txtDepth.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDepth.SelectedText = "";
            this.txtDepth.SelectionLength = 0;
            this.txtDepth.SelectionStart = 0;
            this.txtDepth.ShortcutsEnabled = false;
            this.txtDepth.Size = new System.Drawing.Size(144, 21);
            this.txtDepth.TabIndex = 4;
            this.txtDepth.UseSelectable = true;
            this.txtDepth.WaterMark = "Depth of step";
            this.txtDepth.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDepth.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblDepth
            // 
            this.lblDepth.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblDepth.Location = new System.Drawing.Point(27, 168);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(66, 20);
            this.lblDepth.TabIndex = 0;
            this.lblDepth.Text = "Depth :";
            this.lblDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectStartPoint
            // 
            this.btnSelectStartPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectStartPoint.Image = global::SelvoNo.Properties.Resources.Target;
            this.btnSelectStartPoint.Location = new System.Drawing.Point(401, 76);
            this.btnSelectStartPoint.Name = "btnSelectStartPoint";
            this.btnSelectStartPoint.Size = new System.Drawing.Size(24, 24);
            this.btnSelectStartPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSelectStartPoint.TabIndex = 4;
            this.btnSelectStartPoint.TabStop = false;
            this.btnSelectStartPoint.Tag = "Start";
            this.btnSelectStartPoint.Click += new System.EventHandler(this.btnSelectPoint_Click);
            // 
            // txtCaption
            // 
            // 
            // 
            // 
            this.txtCaption.CustomButton.Image = null;
            this.txtCaption.CustomButton.Location = new System.Drawing.Point(280, 1);
            this.txtCaption.CustomButton.Name = "";
            this.txtCaption.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtCaption.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCaption.CustomButton.TabIndex = 1;
            this.txtCaption.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCaption.CustomButton.UseSelectable = true;
            this.txtCaption.CustomButton.Visible = false;
            this.txtCaption.Lines = new string[0];
            this.txtCaption.Location = new System.Drawing.Point(95, 138);
            this.txtCaption.MaxLength = 32767;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.PasswordChar = '\0';
            this.txtCaption.PromptText = "Enter caption of the point";
            this.txtCaption.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCaption.SelectedText = "";
            this.txtCaption.SelectionLength = 0;
            this.txtCaption.SelectionStart = 0;
            this.txtCaption.ShortcutsEnabled = true;
            this.txtCaption.Size = new System.Drawing.Size(300, 21);
            this.txtCaption.TabIndex = 3;
            this.txtCaption.UseSelectable = true;
            this.txtCaption.WaterMark = "Enter caption of the point";
            this.txtCaption.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCaption.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblCaption
            // 
            this.lblCaption.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblCaption.Location = new System.Drawing.Point(27, 138);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(66, 20);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption :";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(95, 249);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "SAVE STEP";
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSelectEndPoint
            // 
            this.btnSelectEndPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectEndPoint.Image = global::SelvoNo.Properties.Resources.Target;
            this.btnSelectEndPoint.Location = new System.Drawing.Point(401, 106);
            this.btnSelectEndPoint.Name = "btnSelectEndPoint";
            this.btnSelectEndPoint.Size = new System.Drawing.Size(24, 24);
            this.btnSelectEndPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSelectEndPoint.TabIndex = 8;
            this.btnSelectEndPoint.TabStop = false;
            this.btnSelectEndPoint.Tag = "End";
            this.btnSelectEndPoint.Click += new System.EventHandler(this.btnSelectPoint_Click);
            // 
            // txtEndTime
            // 
            // 
            // 
            // 
            this.txtEndTime.CustomButton.Image = null;
            this.txtEndTime.CustomButton.Location = new System.Drawing.Point(280, 1);
            this.txtEndTime.CustomButton.Name = "";
            this.txtEndTime.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtEndTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEndTime.CustomButton.TabIndex = 1;
            this.txtEndTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEndTime.CustomButton.UseSelectable = true;
            this.txtEndTime.CustomButton.Visible = false;
            this.txtEndTime.Enabled = false;
            this.txtEndTime.Lines = new string[0];
            this.txtEndTime.Location = new System.Drawing.Point(95, 108);
            this.txtEndTime.MaxLength = 32767;
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.PasswordChar = '\0';
            this.txtEndTime.PromptText = "Please select point in chart";
            this.txtEndTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEndTime.SelectedText = "";
            this.txtEndTime.SelectionLength = 0;
            this.txtEndTime.SelectionStart = 0;
            this.txtEndTime.ShortcutsEnabled = true;
            this.txtEndTime.Size = new System.Drawing.Size(300, 21);
            this.txtEndTime.TabIndex = 2;
            this.txtEndTime.UseSelectable = true;
            this.txtEndTime.WaterMark = "Please select point in chart";
            this.txtEndTime.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEndTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblEnd
            // 
            this.lblEnd.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblEnd.Location = new System.Drawing.Point(7, 108);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(86, 20);
            this.lblEnd.TabIndex = 0;
            this.lblEnd.Text = "End Time :";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemHeight = 19;
            this.cbType.Items.AddRange(new object[] {
            "Static",
            "Flow"});
            this.cbType.Location = new System.Drawing.Point(95, 196);
            this.cbType.Name = "cbType";
            this.cbType.PromptText = "Static / Flow";
            this.cbType.Size = new System.Drawing.Size(121, 25);
            this.cbType.TabIndex = 5;
            this.cbType.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cbType.UseSelectable = true;
            // 
            // lblType
            // 
            this.lblType.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblType.Location = new System.Drawing.Point(27, 198);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(66, 20);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type :";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrFocus
            // 
            this.tmrFocus.Interval = 300;
            this.tmrFocus.Tick += new System.EventHandler(this.tmrFocus_Tick);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(10, 249);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(57, 29);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "DELETE";
            this.btnDelete.UseCustomForeColor = true;
            this.btnDelete.UseSelectable = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblMessage.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(223, 252);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(214, 25);
            this.lblMessage.TabIndex = 11;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.UseCustomForeColor = true;
            // 
            // frmAddPlotBandStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(462, 295);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btnSelectEndPoint);
            this.Controls.Add(this.txtEndTime);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnSelectStartPoint);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.lblDepth);
            this.Controls.Add(this.txtStartTime);
            this.Controls.Add(this.lblStart);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddPlotBandStep";
            this.Resizable = false;
            this.Text = "Add Step";
            this.Load += new System.EventHandler(this.frmAddPlotBandStep_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectStartPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectEndPoint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroTextBox txtStartTime;
        private MetroFramework.Controls.MetroLabel lblStart;
        private MetroFramework.Controls.MetroTextBox txtDepth;
        private MetroFramework.Controls.MetroLabel lblDepth;
        private System.Windows.Forms.PictureBox btnSelectStartPoint;
        private MetroFramework.Controls.MetroTextBox txtCaption;
        private MetroFramework.Controls.MetroLabel lblCaption;
        private MetroFramework.Controls.MetroButton btnSave;
        private System.Windows.Forms.PictureBox btnSelectEndPoint;
        private MetroFramework.Controls.MetroTextBox txtEndTime;
        private MetroFramework.Controls.MetroLabel lblEnd;
        private MetroFramework.Controls.MetroComboBox cbType;
        private MetroFramework.Controls.MetroLabel lblType;
        private System.Windows.Forms.Timer tmrFocus;
        private MetroFramework.Controls.MetroButton btnDelete;
        private MetroFramework.Controls.MetroLabel lblMessage;
    }
}
