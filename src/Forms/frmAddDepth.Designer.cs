namespace SelvoNo.Forms
{
	partial class frmAddDepth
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
			this.txtTime = new MetroFramework.Controls.MetroTextBox();
			this.lblTime = new MetroFramework.Controls.MetroLabel();
			this.txtDepth = new MetroFramework.Controls.MetroTextBox();
			this.lblDepth = new MetroFramework.Controls.MetroLabel();
			this.btnSelectPoint = new System.Windows.Forms.PictureBox();
			this.btnSave = new MetroFramework.Controls.MetroButton();
			this.tmrFocus = new System.Windows.Forms.Timer(this.components);
			this.lblMessage = new MetroFramework.Controls.MetroLabel();
			this.btnDelete = new MetroFramework.Controls.MetroButton();
			this.lblMeasure = new MetroFramework.Controls.MetroLabel();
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
			this.txtDepth.Location = new System.Drawing.Point(95, 113);
			this.txtDepth.MaxLength = 32767;
			this.txtDepth.Name = "txtDepth";
			this.txtDepth.PasswordChar = '\0';
			this.txtDepth.PromptText = "Field Title";
			this.txtDepth.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtDepth.SelectedText = "";
			this.txtDepth.SelectionLength = 0;
			this.txtDepth.SelectionStart = 0;
			this.txtDepth.ShortcutsEnabled = true;
			this.txtDepth.Size = new System.Drawing.Size(144, 21);
			this.txtDepth.TabIndex = 2;
			this.txtDepth.UseSelectable = true;
			this.txtDepth.WaterMark = "Field Title";
			this.txtDepth.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.txtDepth.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// lblDepth
			// 
			this.lblDepth.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblDepth.Location = new System.Drawing.Point(10, 113);
			this.lblDepth.Name = "lblDepth";
			this.lblDepth.Size = new System.Drawing.Size(85, 20);
			this.lblDepth.TabIndex = 0;
			this.lblDepth.Text = "Field :";
			this.lblDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSelectPoint
			// 
			this.btnSelectPoint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSelectPoint.Image = global::SelvoNo.Properties.Resources.Target;
			this.btnSelectPoint.Location = new System.Drawing.Point(401, 76);
			this.btnSelectPoint.Name = "btnSelectPoint";
			this.btnSelectPoint.Size = new System.Drawing.Size(24, 24);
			this.btnSelectPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnSelectPoint.TabIndex = 4;
			this.btnSelectPoint.TabStop = false;
			this.btnSelectPoint.Click += new System.EventHandler(this.btnSelectPoint_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.Location = new System.Drawing.Point(95, 156);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(124, 29);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "SAVE DEPTH";
			this.btnSave.UseSelectable = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tmrFocus
			// 
			this.tmrFocus.Interval = 600;
			this.tmrFocus.Tick += new System.EventHandler(this.tmrFocus_Tick);
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblMessage.FontSize = MetroFramework.MetroLabelSize.Small;
			this.lblMessage.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.lblMessage.ForeColor = System.Drawing.Color.Navy;
			this.lblMessage.Location = new System.Drawing.Point(225, 158);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(214, 25);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMessage.UseCustomForeColor = true;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnDelete.ForeColor = System.Drawing.Color.Red;
			this.btnDelete.Location = new System.Drawing.Point(10, 156);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(57, 29);
			this.btnDelete.TabIndex = 0;
			this.btnDelete.Text = "DELETE";
			this.btnDelete.UseCustomForeColor = true;
			this.btnDelete.UseSelectable = true;
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// lblMeasure
			// 
			this.lblMeasure.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblMeasure.FontSize = MetroFramework.MetroLabelSize.Small;
			this.lblMeasure.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.lblMeasure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lblMeasure.Location = new System.Drawing.Point(245, 110);
			this.lblMeasure.Name = "lblMeasure";
			this.lblMeasure.Size = new System.Drawing.Size(73, 25);
			this.lblMeasure.TabIndex = 0;
			this.lblMeasure.Text = "Foot";
			this.lblMeasure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMeasure.UseCustomForeColor = true;
			// 
			// frmAddDepth
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(462, 210);
			this.Controls.Add(this.lblMeasure);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnSelectPoint);
			this.Controls.Add(this.txtDepth);
			this.Controls.Add(this.lblDepth);
			this.Controls.Add(this.txtTime);
			this.Controls.Add(this.lblTime);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddDepth";
			this.Resizable = false;
			this.Text = "Add Depth";
			((System.ComponentModel.ISupportInitialize)(this.btnSelectPoint)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private MetroFramework.Controls.MetroTextBox txtTime;
		private MetroFramework.Controls.MetroLabel lblTime;
		private MetroFramework.Controls.MetroTextBox txtDepth;
		private MetroFramework.Controls.MetroLabel lblDepth;
		private System.Windows.Forms.PictureBox btnSelectPoint;
		private MetroFramework.Controls.MetroButton btnSave;
		private System.Windows.Forms.Timer tmrFocus;
		private MetroFramework.Controls.MetroLabel lblMessage;
		private MetroFramework.Controls.MetroButton btnDelete;
		private MetroFramework.Controls.MetroLabel lblMeasure;
	}
}
