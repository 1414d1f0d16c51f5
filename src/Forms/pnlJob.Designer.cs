namespace SelvoNo.Forms
{
    partial class pnlJob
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
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.mnuUsers = new SelvoNo.UserControls.ucJobMenu();
            this.mnuCharts = new SelvoNo.UserControls.ucJobMenu();
            this.mnuTables = new SelvoNo.UserControls.ucJobMenu();
            this.mnuReports = new SelvoNo.UserControls.ucJobMenu();
            this.lblJobTitle = new MetroFramework.Controls.MetroLabel();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.BackColor = System.Drawing.Color.White;
            this.pnlContainer.Location = new System.Drawing.Point(138, 55);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(696, 655);
            this.pnlContainer.TabIndex = 4;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMenu.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenu.Controls.Add(this.mnuUsers);
            this.pnlMenu.Controls.Add(this.mnuCharts);
            this.pnlMenu.Controls.Add(this.mnuTables);
            this.pnlMenu.Controls.Add(this.mnuReports);
            this.pnlMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlMenu.Location = new System.Drawing.Point(3, 52);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(129, 655);
            this.pnlMenu.TabIndex = 0;
            this.pnlMenu.WrapContents = false;
            // 
            // mnuUsers
            // 
            this.mnuUsers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mnuUsers.Location = new System.Drawing.Point(3, 3);
            this.mnuUsers.Name = "mnuUsers";
            this.mnuUsers.Size = new System.Drawing.Size(123, 165);
            this.mnuUsers.TabIndex = 0;
            this.mnuUsers.Tag = "Users";
            this.mnuUsers.Title = "Users";
            this.mnuUsers.UseSelectable = true;
            // 
            // mnuCharts
            // 
            this.mnuCharts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mnuCharts.Location = new System.Drawing.Point(3, 174);
            this.mnuCharts.Name = "mnuCharts";
            this.mnuCharts.Size = new System.Drawing.Size(123, 153);
            this.mnuCharts.TabIndex = 0;
            this.mnuCharts.Tag = "Charts";
            this.mnuCharts.Title = "Charts";
            this.mnuCharts.UseSelectable = true;
            // 
            // mnuTables
            // 
            this.mnuTables.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mnuTables.Location = new System.Drawing.Point(3, 333);
            this.mnuTables.Name = "mnuTables";
            this.mnuTables.Size = new System.Drawing.Size(123, 152);
            this.mnuTables.TabIndex = 0;
            this.mnuTables.Tag = "Tables";
            this.mnuTables.Title = "Tables";
            this.mnuTables.UseSelectable = true;
            // 
            // mnuReports
            // 
            this.mnuReports.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mnuReports.Location = new System.Drawing.Point(3, 491);
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(123, 153);
            this.mnuReports.TabIndex = 0;
            this.mnuReports.Tag = "Reports";
            this.mnuReports.Title = "Reports";
            this.mnuReports.UseSelectable = true;
            // 
            // lblJobTitle
            // 
            this.lblJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJobTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblJobTitle.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblJobTitle.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblJobTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblJobTitle.Location = new System.Drawing.Point(138, 11);
            this.lblJobTitle.Name = "lblJobTitle";
            this.lblJobTitle.Size = new System.Drawing.Size(567, 32);
            this.lblJobTitle.TabIndex = 0;
            this.lblJobTitle.UseCustomBackColor = true;
            this.lblJobTitle.UseCustomForeColor = true;
            // 
            // pnlJob
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.lblJobTitle);
            this.Name = "pnlJob";
            this.Size = new System.Drawing.Size(837, 715);
            this.Load += new System.EventHandler(this.pnlJob_Load);
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroLabel lblJobTitle;
        private System.Windows.Forms.FlowLayoutPanel pnlMenu;
        private SelvoNo.UserControls.ucJobMenu mnuUsers;
        private SelvoNo.UserControls.ucJobMenu mnuCharts;
        private SelvoNo.UserControls.ucJobMenu mnuTables;
        private SelvoNo.UserControls.ucJobMenu mnuReports;
        private System.Windows.Forms.Panel pnlContainer;
    }
}
