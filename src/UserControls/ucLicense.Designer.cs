namespace SelvoNo.UserControls
{
    partial class ucLicense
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
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            this.titSerial = new MetroFramework.Controls.MetroLabel();
            this.lblSerial = new MetroFramework.Controls.MetroLabel();
            this.titLicense = new MetroFramework.Controls.MetroLabel();
            this.txtLicense = new MetroFramework.Controls.MetroTextBox();
            this.btnActivate = new MetroFramework.Controls.MetroButton();
            this.lblSupportLine = new MetroFramework.Controls.MetroLabel();
            this.txtSupportLine = new MetroFramework.Controls.MetroLabel();
            this.lblSupportEmail = new MetroFramework.Controls.MetroLabel();
            this.txtSupportEmail = new MetroFramework.Controls.MetroLabel();
            this.ttSerial = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMessage.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblMessage.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(0, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(417, 40);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.UseCustomForeColor = true;
            // 
            // titSerial
            // 
            this.titSerial.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.titSerial.FontSize = MetroFramework.MetroLabelSize.Small;
            this.titSerial.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.titSerial.Location = new System.Drawing.Point(0, 62);
            this.titSerial.Name = "titSerial";
            this.titSerial.Size = new System.Drawing.Size(95, 20);
            this.titSerial.TabIndex = 0;
            this.titSerial.Text = "Serial No:";
            this.titSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.titSerial.Visible = false;
            // 
            // lblSerial
            // 
            this.lblSerial.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSerial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSerial.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblSerial.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblSerial.Location = new System.Drawing.Point(100, 62);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(317, 20);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerial.Visible = false;
            this.lblSerial.Click += new System.EventHandler(this.lblSerial_Click);
            // 
            // titLicense
            // 
            this.titLicense.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.titLicense.FontSize = MetroFramework.MetroLabelSize.Small;
            this.titLicense.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.titLicense.Location = new System.Drawing.Point(0, 92);
            this.titLicense.Name = "titLicense";
            this.titLicense.Size = new System.Drawing.Size(95, 20);
            this.titLicense.TabIndex = 0;
            this.titLicense.Text = "License Code:";
            this.titLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.titLicense.Visible = false;
            // 
            // txtLicense
            // 
            this.txtLicense.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.txtLicense.CustomButton.Image = null;
            this.txtLicense.CustomButton.Location = new System.Drawing.Point(288, 1);
            this.txtLicense.CustomButton.Name = "";
            this.txtLicense.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtLicense.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtLicense.CustomButton.TabIndex = 1;
            this.txtLicense.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtLicense.CustomButton.UseSelectable = true;
            this.txtLicense.CustomButton.Visible = false;
            this.txtLicense.Lines = new string[0];
            this.txtLicense.Location = new System.Drawing.Point(100, 91);
            this.txtLicense.MaxLength = 64;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.PasswordChar = '\0';
            this.txtLicense.PromptText = "Please enter your License Code.";
            this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLicense.SelectedText = "";
            this.txtLicense.SelectionLength = 0;
            this.txtLicense.SelectionStart = 0;
            this.txtLicense.ShortcutsEnabled = true;
            this.txtLicense.Size = new System.Drawing.Size(310, 23);
            this.txtLicense.TabIndex = 1;
            this.txtLicense.UseSelectable = true;
            this.txtLicense.Visible = false;
            this.txtLicense.WaterMark = "Please enter your License Code.";
            this.txtLicense.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtLicense.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtLicense.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLicense_KeyUp);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnActivate.Location = new System.Drawing.Point(196, 126);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(124, 29);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Active!";
            this.btnActivate.UseSelectable = true;
            this.btnActivate.Visible = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblSupportLine
            // 
            this.lblSupportLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSupportLine.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblSupportLine.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblSupportLine.Location = new System.Drawing.Point(50, 190);
            this.lblSupportLine.Name = "lblSupportLine";
            this.lblSupportLine.Size = new System.Drawing.Size(110, 18);
            this.lblSupportLine.TabIndex = 0;
            this.lblSupportLine.Text = "Support Hotline:";
            this.lblSupportLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSupportLine
            // 
            this.txtSupportLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSupportLine.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtSupportLine.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtSupportLine.Location = new System.Drawing.Point(166, 190);
            this.txtSupportLine.Name = "txtSupportLine";
            this.txtSupportLine.Size = new System.Drawing.Size(200, 18);
            this.txtSupportLine.TabIndex = 0;
            this.txtSupportLine.Text = "+1 (555) 010 0000";
            this.txtSupportLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupportEmail
            // 
            this.lblSupportEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSupportEmail.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lblSupportEmail.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblSupportEmail.Location = new System.Drawing.Point(50, 209);
            this.lblSupportEmail.Name = "lblSupportEmail";
            this.lblSupportEmail.Size = new System.Drawing.Size(110, 18);
            this.lblSupportEmail.TabIndex = 0;
            this.lblSupportEmail.Text = "Email:";
            this.lblSupportEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSupportEmail
            // 
            this.txtSupportEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSupportEmail.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtSupportEmail.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtSupportEmail.Location = new System.Drawing.Point(166, 209);
            this.txtSupportEmail.Name = "txtSupportEmail";
            this.txtSupportEmail.Size = new System.Drawing.Size(200, 18);
            this.txtSupportEmail.TabIndex = 0;
            this.txtSupportEmail.Text = "support@vendor.example";
            this.txtSupportEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLicense
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtSupportEmail);
            this.Controls.Add(this.lblSupportEmail);
            this.Controls.Add(this.txtSupportLine);
            this.Controls.Add(this.lblSupportLine);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.titLicense);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.titSerial);
            this.Controls.Add(this.lblMessage);
            this.Name = "ucLicense";
            this.Size = new System.Drawing.Size(417, 247);
            this.UseCustomBackColor = true;
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblMessage;
        private MetroFramework.Controls.MetroLabel titSerial;
        private MetroFramework.Controls.MetroLabel lblSerial;
        private MetroFramework.Controls.MetroLabel titLicense;
        private MetroFramework.Controls.MetroTextBox txtLicense;
        private MetroFramework.Controls.MetroButton btnActivate;
        private System.Windows.Forms.ToolTip ttSerial;
        private MetroFramework.Controls.MetroLabel lblSupportLine;
        private MetroFramework.Controls.MetroLabel txtSupportLine;
        private MetroFramework.Controls.MetroLabel lblSupportEmail;
        private MetroFramework.Controls.MetroLabel txtSupportEmail;
    }
}
