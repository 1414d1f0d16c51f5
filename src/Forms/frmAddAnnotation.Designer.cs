namespace SelvoNo.Forms
{
    partial class frmAddAnnotation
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
            this.components = new System.ComponentModel.Container();
            this.txtTime = new MetroFramework.Controls.MetroTextBox();
            this.lblTime = new MetroFramework.Controls.MetroLabel();
            this.btnSelectPoint = new System.Windows.Forms.PictureBox();
            this.txtFieldTitle = new MetroFramework.Controls.MetroTextBox();
            this.txtFieldValue = new MetroFramework.Controls.MetroTextBox();
            this.lblField = new MetroFramework.Controls.MetroLabel();
            this.txtCaption = new MetroFramework.Controls.MetroTextBox();
            this.lblCaption = new MetroFramework.Controls.MetroLabel();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.tmrFocus = new System.Windows.Forms.Timer(this.components);
            this.btnDelete = new MetroFramework.Controls.MetroButton();
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTime
            // 
            // 
            // 
            // 
            this.txtTime.CustomButton.Image = null;
            this.txtTime.CustomButton.Location = new System.Drawing.Point(280, 1);
            this.txtTime.CustomButton.Name = "";
            this.txtTime.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTime.CustomButton.TabIndex = 1;
            this.txtTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTime.CustomButton.UseSelectable = true;
            this.txtTime.CustomButton.Visible = false;
            this.txtTime.Enabled = false;
            this.txtTime.Lines = new string[0];
            this.txtTime.Location = new System.Drawing.Point(95, 78);
            this.txtTime.MaxLength = 32767;
            this.txtTime.Name = "txtTime";
            this.txtTime.PasswordChar = '\0';
            this.txtTime.PromptText = "Please select point in chart";
            this.txtTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTime.SelectedText = "";
            this.txtTime.SelectionLength = 0;
            this.txtTime.SelectionStart = 0;
            this.txtTime.ShortcutsEnabled = true;
            this.txtTime.Size = new System.Drawing.Size(300, 21);
            this.txtTime.TabIndex = 1;
            this.txtTime.UseSelectable = true;
            this.txtTime.WaterMark = "Please select point in chart";
            this.txtTime.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblTime
            // 
            this.lblTime.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblTime.Location = new System.Drawing.Point(10, 78);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(85, 20);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "Time :";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectPoint
            // 
            this.btnSelectPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectPoint.Image = global::SelvoNo.Properties.Resources.Target;
            this.btnSelectPoint.Location = new System.Drawing.Point(401, 76);
            this.btnSelectPoint.Name = "btnSelectPoint";
            this.btnSelectPoint.Size = new System.Drawing.Size(24, 24);
            this.btnSelectPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSelectPoint.TabIndex = 5;
            this.btnSelectPoint.TabStop = false;
            this.btnSelectPoint.Click += new System.EventHandler(this.btnSelectPoint_Click);
            // 
            // txtFieldTitle
            // 
            // 
            // 
            // 
            this.txtFieldTitle.CustomButton.Image = null;
            this.txtFieldTitle.CustomButton.Location = new System.Drawing.Point(124, 1);
            this.txtFieldTitle.CustomButton.Name = "";
            this.txtFieldTitle.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtFieldTitle.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFieldTitle.CustomButton.TabIndex = 1;
            this.txtFieldTitle.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFieldTitle.CustomButton.UseSelectable = true;
            this.txtFieldTitle.CustomButton.Visible = false;
            this.txtFieldTitle.Enabled = false;
            this.txtFieldTitle.Lines = new string[0];
            this.txtFieldTitle.Location = new System.Drawing.Point(95, 108);
            this.txtFieldTitle.MaxLength = 32767;
            this.txtFieldTitle.Name = "txtFieldTitle";
            this.txtFieldTitle.PasswordChar = '\0';
            this.txtFieldTitle.PromptText = "Field Title";
            this.txtFieldTitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFieldTitle.SelectedText = "";
            this.txtFieldTitle.SelectionLength = 0;
            this.txtFieldTitle.SelectionStart = 0;
            this.txtFieldTitle.ShortcutsEnabled = true;
            this.txtFieldTitle.Size = new System.Drawing.Size(144, 21);
            this.txtFieldTitle.TabIndex = 2;
            this.txtFieldTitle.UseSelectable = true;
            this.txtFieldTitle.WaterMark = "Field Title";
            this.txtFieldTitle.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFieldTitle.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtFieldValue
            // 
            // 
            // 
            // 
            this.txtFieldValue.CustomButton.Image = null;
            this.txtFieldValue.CustomButton.Location = new System.Drawing.Point(130, 1);
            this.txtFieldValue.CustomButton.Name = "";
            this.txtFieldValue.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtFieldValue.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFieldValue.CustomButton.TabIndex = 1;
            this.txtFieldValue.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFieldValue.CustomButton.UseSelectable = true;
            this.txtFieldValue.CustomButton.Visible = false;
            this.txtFieldValue.Enabled = false;
            this.txtFieldValue.Lines = new string[0];
            this.txtFieldValue.Location = new System.Drawing.Point(245, 108);
            this.txtFieldValue.MaxLength = 32767;
            this.txtFieldValue.Name = "txtFieldValue";
            this.txtFieldValue.PasswordChar = '\0';
            this.txtFieldValue.PromptText = "Field Value";
            this.txtFieldValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFieldValue.SelectedText = "";
            this.txtFieldValue.SelectionLength = 0;
            this.txtFieldValue.SelectionStart = 0;
            this.txtFieldValue.ShortcutsEnabled = true;
            this.txtFieldValue.Size = new System.Drawing.Size(150, 21);
            this.txtFieldValue.TabIndex = 3;
            this.txtFieldValue.UseSelectable = true;
            this.txtFieldValue.WaterMark = "Field Value";
            this.txtFieldValue.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFieldValue.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblField
            // 
            this.lblField.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblField.Location = new System.Drawing.Point(10, 108);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(85, 20);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Field :";
            this.lblField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtCaption.TabIndex = 4;
            this.txtCaption.UseSelectable = true;
            this.txtCaption.WaterMark = "Enter caption of the point";
            this.txtCaption.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCaption.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblCaption
            // 
            this.lblCaption.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblCaption.Location = new System.Drawing.Point(10, 138);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(85, 20);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption :";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(95, 181);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "SAVE TAG";
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tmrFocus
            // 
            this.tmrFocus.Interval = 600;
            this.tmrFocus.Tick += new System.EventHandler(this.tmrFocus_Tick);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(10, 181);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(57, 29);
            this.btnDelete.TabIndex = 7;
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
            this.lblMessage.Location = new System.Drawing.Point(224, 183);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(214, 25);
            this.lblMessage.TabIndex = 8;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.UseCustomForeColor = true;
            // 
            // frmAddAnnotation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(462, 229);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtFieldValue);
            this.Controls.Add(this.txtFieldTitle);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.btnSelectPoint);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddAnnotation";
            this.Resizable = false;
            this.Text = "Add Tag";
            this.Load += new System.EventHandler(this.frmAddAnnotation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectPoint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTextBox txtTime;
        private MetroFramework.Controls.MetroLabel lblTime;
        private System.Windows.Forms.PictureBox btnSelectPoint;
        private MetroFramework.Controls.MetroTextBox txtFieldTitle;
        private MetroFramework.Controls.MetroTextBox txtFieldValue;
        private MetroFramework.Controls.MetroLabel lblField;
        private MetroFramework.Controls.MetroTextBox txtCaption;
        private MetroFramework.Controls.MetroLabel lblCaption;
        private MetroFramework.Controls.MetroButton btnSave;
        private System.Windows.Forms.Timer tmrFocus;
        private MetroFramework.Controls.MetroButton btnDelete;
        private MetroFramework.Controls.MetroLabel lblMessage;
    }
}
