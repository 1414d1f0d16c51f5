namespace SelvoNo.UserControls
{
    partial class ucShowInfoItem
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
            this.pnlMark = new System.Windows.Forms.Panel();
            this.lblCaption = new MetroFramework.Controls.MetroLabel();
            this.lblDetail = new MetroFramework.Controls.MetroLabel();
            this.lnkEdit = new MetroFramework.Controls.MetroLink();
            this.SuspendLayout();
            // 
            // pnlMark
            // 
            this.pnlMark.BackColor = System.Drawing.Color.Transparent;
            this.pnlMark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMark.Location = new System.Drawing.Point(0, 0);
            this.pnlMark.Name = "pnlMark";
            this.pnlMark.Size = new System.Drawing.Size(4, 40);
            this.pnlMark.TabIndex = 0;
            this.pnlMark.Click += new System.EventHandler(this.item_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCaption.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblCaption.ForeColor = System.Drawing.Color.Navy;
            this.lblCaption.Location = new System.Drawing.Point(8, 2);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(144, 18);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseCustomBackColor = true;
            this.lblCaption.UseCustomForeColor = true;
            this.lblCaption.Click += new System.EventHandler(this.item_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetail.AutoEllipsis = true;
            this.lblDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDetail.ForeColor = System.Drawing.Color.DimGray;
            this.lblDetail.Location = new System.Drawing.Point(8, 20);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(144, 18);
            this.lblDetail.TabIndex = 2;
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDetail.UseCustomBackColor = true;
            this.lblDetail.UseCustomForeColor = true;
            this.lblDetail.Click += new System.EventHandler(this.item_Click);
            // 
            // lnkEdit
            // 
            this.lnkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkEdit.BackColor = System.Drawing.Color.Transparent;
            this.lnkEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkEdit.ForeColor = System.Drawing.Color.Navy;
            this.lnkEdit.Location = new System.Drawing.Point(154, 8);
            this.lnkEdit.Name = "lnkEdit";
            this.lnkEdit.Size = new System.Drawing.Size(24, 24);
            this.lnkEdit.TabIndex = 3;
            this.lnkEdit.Text = "✎";
            this.lnkEdit.UseCustomBackColor = true;
            this.lnkEdit.UseCustomForeColor = true;
            this.lnkEdit.UseSelectable = true;
            this.lnkEdit.Visible = false;
            this.lnkEdit.Click += new System.EventHandler(this.lnkEdit_Click);
            // 
            // ucShowInfoItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lnkEdit);
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.pnlMark);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Name = "ucShowInfoItem";
            this.Size = new System.Drawing.Size(180, 40);
            this.Click += new System.EventHandler(this.item_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMark;
        private MetroFramework.Controls.MetroLabel lblCaption;
        private MetroFramework.Controls.MetroLabel lblDetail;
        private MetroFramework.Controls.MetroLink lnkEdit;
    }
}
