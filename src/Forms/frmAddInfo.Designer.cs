namespace SelvoNo.Forms
{
    partial class frmAddInfo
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
            this.txtCaption = new MetroFramework.Controls.MetroTextBox();
            this.lblCaption = new MetroFramework.Controls.MetroLabel();
            this.txtData = new MetroFramework.Controls.MetroTextBox();
            this.lblData = new MetroFramework.Controls.MetroLabel();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.btnDelete = new MetroFramework.Controls.MetroButton();
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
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
            this.txtCaption.Location = new System.Drawing.Point(95, 78);
            this.txtCaption.MaxLength = 32767;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.PasswordChar = '\0';
            this.txtCaption.PromptText = "Enter caption of the info";
            this.txtCaption.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCaption.SelectedText = "";
            this.txtCaption.SelectionLength = 0;
            this.txtCaption.SelectionStart = 0;
            this.txtCaption.ShortcutsEnabled = true;
            this.txtCaption.Size = new System.Drawing.Size(300, 21);
            this.txtCaption.TabIndex = 1;
            this.txtCaption.UseSelectable = true;
            this.txtCaption.WaterMark = "Enter caption of the info";
            this.txtCaption.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCaption.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblCaption
            // 
            this.lblCaption.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblCaption.Location = new System.Drawing.Point(27, 78);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(66, 20);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption :";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtData
            // 
            // 
            // 
            // 
            this.txtData.CustomButton.Image = null;
            this.txtData.CustomButton.Location = new System.Drawing.Point(280, 1);
            this.txtData.CustomButton.Name = "";
            this.txtData.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.txtData.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtData.CustomButton.TabIndex = 1;
            this.txtData.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtData.CustomButton.UseSelectable = true;
            this.txtData.CustomButton.Visible = false;
            this.txtData.Lines = new string[0];
            this.txtData.Location = new System.Drawing.Point(95, 108);
            this.txtData.MaxLength = 32767;
            this.txtData.Name = "txtData";
            this.txtData.PasswordChar = '\0';
            this.txtData.PromptText = "Enter data of the info";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtData.SelectedText = "";
            this.txtData.SelectionLength = 0;
            this.txtData.SelectionStart = 0;
            this.txtData.ShortcutsEnabled = true;
            this.txtData.Size = new System.Drawing.Size(300, 21);
            this.txtData.TabIndex = 2;
            this.txtData.UseSelectable = true;
            this.txtData.WaterMark = "Enter data of the info";
            this.txtData.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtData.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblData
            // 
            this.lblData.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblData.Location = new System.Drawing.Point(27, 108);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(66, 20);
            this.lblData.TabIndex = 0;
            this.lblData.Text = "Data :";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(95, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 29);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "SAVE INFO";
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(10, 150);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(57, 29);
            this.btnDelete.TabIndex = 4;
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
            this.lblMessage.Location = new System.Drawing.Point(224, 152);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(214, 25);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.UseCustomForeColor = true;
            // 
            // frmAddInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(462, 198);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.lblCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddInfo";
            this.Resizable = false;
            this.Text = "Add Info";
            this.Load += new System.EventHandler(this.frmAddInfo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTextBox txtCaption;
        private MetroFramework.Controls.MetroLabel lblCaption;
        private MetroFramework.Controls.MetroTextBox txtData;
        private MetroFramework.Controls.MetroLabel lblData;
        private MetroFramework.Controls.MetroButton btnSave;
        private MetroFramework.Controls.MetroButton btnDelete;
        private MetroFramework.Controls.MetroLabel lblMessage;
    }
}
