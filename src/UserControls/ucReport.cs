/*
 * A WinForms user control for building a report from the charts and tables held by a VELLATRO
 * object. The left list offers either the charts or the tables, and the right list holds the items
 * chosen for the report. Load calls SetReport, which fills the left list with charts, clears the
 * right list and, for a stored report, rebuilds the right list from its saved "Type|ID||Type|ID"
 * string. Clicking an item raises SelectItem, which Item_SelectItem handles by adding it to or
 * removing it from the right list. Save, Save As, Delete and Export then work on the right list.
 * An ID longer than 20 characters marks a stored report, and a shorter one marks a new, unsaved
 * report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Forms;

namespace SelvoNo.UserControls
{
    public class ucReport : MetroFramework.Controls.MetroUserControl
    {
        /// <summary>
        /// The data source passed in by ref; every chart, table and report read or write goes
        /// through it.
        /// </summary>
        VELLATRO vellatro;
        /// <summary>
        /// Tag of the button that raised the latest save, either "Save" or "SaveAs".
        /// </summary>
        string Command;
        string ReportID;
        string Caption;
        /// <summary>
        /// True while a save or delete runs; both handlers return at once while it is set.
        /// </summary>
        bool Busy = false;
        /// <summary>
        /// The hosting panel; it is told to reload its report list after a successful save or
        /// delete.
        /// </summary>
        pnlJob _owner=null;

        private MetroFramework.Controls.MetroButton btnSaveAs;
        private MetroFramework.Controls.MetroLabel lblMessage;
        private MetroFramework.Controls.MetroButton btnSave;
        private MetroFramework.Controls.MetroTextBox txtCaption;
        private DataGridViewTextBoxColumn colTime;
        private MetroFramework.Controls.MetroButton btnDelete;
        private FlowLayoutPanel lstChartTable;
        private FlowLayoutPanel lstSelected;
        private Button btnCharts;
        private Button btnTables;
        private MetroFramework.Controls.MetroButton btnExport;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// Only sets texts and stores the ID here; the report itself is loaded in the Load handler.
        /// A GUID string has 36 characters and shows Save, while an ID such as "NewReport" (9
        /// characters) shows only Save As, since there is nothing stored to overwrite.
        /// </summary>
        public ucReport(pnlJob owner, ref VELLATRO vellatro, string ID)
        {
            InitializeComponent();
            btnSave.Text = AppDictionary.pnlJob.Report.Buttons.Save;
            btnSaveAs.Text = AppDictionary.pnlJob.Report.Buttons.SaveAs;
            btnDelete.Text = AppDictionary.pnlJob.Report.Buttons.Delete;
            txtCaption.WaterMark = AppDictionary.pnlJob.Report.TextBoxes.Caption;
            Utility.SetText(lblMessage, AppDictionary.pnlJob.Report.Message.InitsLoad);
            this.vellatro = vellatro;
            this._owner = owner;
            ReportID = ID;
            if (ID.Length > 20)
            {
                btnSave.Visible = true;
                btnSaveAs.Visible = true;
            }
            else
            {
                btnSave.Visible = false;
                btnSaveAs.Visible = true;
            }
        }

        /// <summary>
        /// SetReport already shows the chart list, so the second call loads the same charts again.
        /// </summary>
        private void ucReport_Load(object sender, EventArgs e)
        {
            SetReport(ReportID);
            btnItems_Click(btnCharts, EventArgs.Empty);
        }

        /// <summary>
        /// isAdd is true for items in the left list, where a click adds them, and false in the
        /// right list, where a click removes them. Each item is made 30 pixels narrower than its
        /// list.
        /// </summary>
        private void AddItem(FlowLayoutPanel lst, string itemID, string type, string caption, bool isAdd)
        {
            ucJobItem item = new ucJobItem();
            item.Type = type;
            item.ItemID = itemID;
            item.Caption = caption;
            item.IsAdd = isAdd;
            item.Width = lst.Width - 30;
            lst.Controls.Add(item);
            item.SelectItem += new ucJobItem.SelectEventHandler(Item_SelectItem);
        }

        /// <summary>
        /// The sender's Tag, "Chart" or "Table", picks the source and the button to darken. Any
        /// other Tag leaves dt null, so both buttons stay light grey and the list is left as it
        /// was.
        /// </summary>
        private void btnItems_Click(object sender, EventArgs e)
        {
            btnCharts.BackColor = Color.FromArgb(240, 240, 240);
            btnTables.BackColor = Color.FromArgb(240, 240, 240);
            DataTable dt = null;
            string Type = (sender as Control).Tag.ToString();
            if (Type == "Chart")
            { dt = vellatro.GetCharts(); btnCharts.BackColor = Color.FromArgb(210, 210, 210); }
            else if (Type == "Table")
            { dt = vellatro.GetTables(); btnTables.BackColor = Color.FromArgb(210, 210, 210); }
            if (dt == null) return;
            // The old items are disposed, which also takes them out of the list.
            while (lstChartTable.Controls.Count > 0) lstChartTable.Controls[0].Dispose();
            foreach (DataRow dr in dt.Rows)
            {
                AddItem(lstChartTable, dr["ID"].ToString(), Type, dr["Caption"].ToString(), true);
            }
            // Lets the list repaint before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Each click on a left-list item adds a new copy, so an item picked twice appears twice. A
        /// click on a right-list item removes that control.
        /// </summary>
        private void Item_SelectItem(object sender, string Type, string ItemID, string Caption, bool IsAdd)
        {
            if (IsAdd)
            {
                AddItem(lstSelected, ItemID, Type, Caption, false);
            }
            else
            {
                lstSelected.Controls.Remove(sender as Control);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Copies the template over any earlier export, whose name swaps "Template." for "Export.",
        /// so "X.Template.docx" becomes "X.Export.docx". It fills the header bookmarks and appends
        /// the selected items in right-list order, then opens the file. Any exception is shown in a
        /// message box.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = Utility.ReportTemplate;
                string outFile = fileName.Replace("Template.", "Export.");
                File.Copy(fileName, outFile, true);
                WordUtility doc = new WordUtility(outFile);
                // The document is closed, and the file let go, even when an item fails.
                try
                {
                    if (Utility.CompanyInfo.Logo != null) doc.SetPicturePlaceHolder("Logo", Utility.CompanyInfo.Logo);
                    doc.SetBookmark("CompanyName", Utility.CompanyInfo.CompanyName);
                    doc.SetBookmark("ReportName", txtCaption.Text);
                    doc.SetBookmark("User", Utility.UserInfo.Name);
                    // Formats the date as a two-digit day, the full month name and a four-digit
                    // year in the current culture.
                    doc.SetBookmark("Date", Utility.GetDateTime().ToString("dd MMMM yyyy"));
                    foreach (Control cnt in lstSelected.Controls)
                    {
                        ucJobItem item = (ucJobItem)cnt;
                        if (item.Type == "Chart")
                        {
                            // The chart's image is read from the bytes in its "Picture" column. A
                            // chart whose bytes can't be read or decoded is skipped with no
                            // message.
                            DataRow dr = vellatro.GetChart(item.ItemID);
                            try
                            {
                                using (MemoryStream ms = new MemoryStream((byte[])dr["Picture"]))
                                using (Image img = Image.FromStream(ms))
                                    doc.AddImage(dr["Caption"].ToString(), img);
                            }
                            catch (Exception)
                            { 
                            }
                        }
                        else if (item.Type == "Table")
                        {
                            string[] ColNames = null;
                            // The column names come back through ColNames; when the table data is
                            // null, the item is skipped.
                            DataTable dt = vellatro.GetTableData(item.ItemID, ref ColNames);
                            if (dt == null) continue;
                            doc.AddTable(item.Caption, ColNames, dt);
                        }
                    }
                }
                finally
                {
                    doc.Dispose();
                }
                // Runs only after the document is disposed, so the file is fully written before it
                // is opened.
                Process.Start(outFile);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Asks for confirmation first, using the Caption last set by SetReport. On success the ID
        /// becomes "NewReport", which is short enough to count as new, so the owner reloads its
        /// list and SetReport clears the view.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Busy) return;
            if (MessageBox.Show(AppDictionary.pnlJob.Report.Message.AreUDelete,
                AppDictionary.pnlJob.Report.Message.AreUDeleteCaption(Caption), MessageBoxButtons.YesNo) == DialogResult.No) return;
            Utility.AddWaiting(btnDelete);
            Busy = true;
            bool isOK = vellatro.RemoveReportUser(ReportID);
            Utility.RemoveWaiting(btnDelete);
            if (isOK)
            {
                ReportID = "NewReport";
                _owner.LoadReports(ReportID);
                SetReport(ReportID);
                MessageBox.Show(AppDictionary.pnlJob.Report.Message.Deleted);
            }
            else
            {
                MessageBox.Show(AppDictionary.pnlJob.Report.Message.ErrorDeleted);
            }
            Busy = false;
        }

        /// <summary>
        /// Save and Save As share this handler, and the sender's Tag decides which runs; spaces are
        /// removed before the compare. Save As gets a new GUID and inserts, while Save updates the
        /// current ID. The old ID is kept in txtCaption.Tag so that a failed save can restore it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Busy) return;
            bool isOK = false;
            bool isUpdate = true;
            Busy = true;
            Utility.AddWaiting(sender as MetroFramework.Controls.MetroButton);
            string rTitle = txtCaption.Text;
            txtCaption.Tag = ReportID;
            Command = (sender as MetroFramework.Controls.MetroButton).Tag.ToString();
            btnSave.Visible = false;
            if (Command.Replace(" ", "") == "SaveAs")
            { ReportID = Guid.NewGuid().ToString(); isUpdate = false; }
            List<string> lst = new List<string>();
            foreach (var item in lstSelected.Controls)
            {
                ucJobItem ctrl = (ucJobItem)item;
                // Each item is stored as "Type|ItemID" and joined with "||", e.g.
                // "Chart|a1||Table|b2", the format SetReport splits.
                lst.Add(string.Format("{0}|{1}", ctrl.Type, ctrl.ItemID));
            }
            isOK = vellatro.SaveReport(isUpdate, ReportID, rTitle, string.Join("||", lst));
            if (isOK)
            {
                _owner.LoadReports(ReportID);
            }
            else
                ReportID = txtCaption.Tag.ToString();
            // Only a stored report (its GUID ID, as in the constructor) can be overwritten with Save.
            if(ReportID.Length > 20) btnSave.Visible = true;
            // The waiting state is cleared on both buttons because either one may have raised the
            // save.
            Utility.RemoveWaiting(btnSave);
            Utility.RemoveWaiting(btnSaveAs);
            Busy = false;
        }

        /// <summary>
        /// Shows the charts again, then loads the report. A long ID is looked up and shows Save and
        /// Delete. A short one starts an empty new report and uses the ID itself as its caption.
        /// </summary>
        public void SetReport(string ID)
        {
            btnItems_Click(btnCharts, EventArgs.Empty);
            lblMessage.Visible = true;
            string _Info = "";
            bool isNew = false;
            Application.DoEvents();
            if (ID.Length > 20)
            {
                DataRow dr = vellatro.GetReport(ID);
                // An unknown ID returns here and leaves the previous caption and selection in
                // place, with the loading message hidden again.
                if (dr == null) { lblMessage.Visible = false; return; }
                ReportID = dr["ID"].ToString();
                Caption = dr["Caption"].ToString();
                _Info = dr["MoreInfo"].ToString();
                btnSave.Visible = true;
                btnDelete.Visible = true;
                isNew = false;
            }
            else
            {
                ReportID = ID;
                Caption = ID;
                btnSave.Visible = false;
                btnDelete.Visible = false;
                isNew = true;
            }
            txtCaption.Text = Caption;
            while (lstSelected.Controls.Count > 0) lstSelected.Controls[0].Dispose();
            Application.DoEvents();
            if (isNew)
            {
                lblMessage.Visible = false;
                Application.DoEvents();
            }
            else
            {
                // RemoveEmptyEntries drops empty pieces, so an empty MoreInfo loads no items. Each
                // piece is split on "|" into its type and ID.
                string[] items = _Info.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                DataRow drItem = null;
                string ItemID = "";
                foreach (var objItem in items)
                {
                    string[] _item = objItem.Split("|".ToCharArray());
                    try
                    {
                        // The type is matched without regard to case, and unknown types are
                        // ignored. A piece with no ID, or whose lookup fails, throws and is
                        // skipped by the empty catch.
                        switch (_item[0].ToLower())
                        {
                            case "chart":
                                ItemID = _item[1];
                                drItem = vellatro.GetChart(ItemID);
                                AddItem(lstSelected, drItem["ID"].ToString(), "Chart", drItem["Caption"].ToString(), false);
                                break;
                            case "table":
                                ItemID = _item[1];
                                drItem = vellatro.GetTable(ItemID);
                                AddItem(lstSelected, drItem["ID"].ToString(), "Table", drItem["Caption"].ToString(), false);
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception) { }
                }
                lblMessage.Visible = false;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Disposes the designer's components container, then lets the base class release the child
        /// controls.
        /// </summary>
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
            this.btnSaveAs = new MetroFramework.Controls.MetroButton();
            this.lblMessage = new MetroFramework.Controls.MetroLabel();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.txtCaption = new MetroFramework.Controls.MetroTextBox();
            this.btnDelete = new MetroFramework.Controls.MetroButton();
            this.lstChartTable = new System.Windows.Forms.FlowLayoutPanel();
            this.lstSelected = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCharts = new System.Windows.Forms.Button();
            this.btnTables = new System.Windows.Forms.Button();
            this.btnExport = new MetroFramework.Controls.MetroButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.ForeColor = System.Drawing.Color.Navy;
            this.btnSaveAs.Location = new System.Drawing.Point(731, 8);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(56, 24);
            this.btnSaveAs.TabIndex = 0;
            this.btnSaveAs.Tag = "SaveAs";
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.UseCustomForeColor = true;
            this.btnSaveAs.UseSelectable = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(6, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(229, 24);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Please wait loading data ...";
            this.lblMessage.UseCustomForeColor = true;
            this.lblMessage.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ForeColor = System.Drawing.Color.Navy;
            this.btnSave.Location = new System.Drawing.Point(669, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 24);
            this.btnSave.TabIndex = 0;
            this.btnSave.Tag = "Save";
            this.btnSave.Text = "Save";
            this.btnSave.UseCustomForeColor = true;
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtCaption
            // 
            this.txtCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txtCaption.Location = new System.Drawing.Point(440, 8);
            this.txtCaption.MaxLength = 32767;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.PasswordChar = '\0';
            this.txtCaption.PromptText = "Enter caption of the report";
            this.txtCaption.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCaption.SelectedText = "";
            this.txtCaption.SelectionLength = 0;
            this.txtCaption.SelectionStart = 0;
            this.txtCaption.ShortcutsEnabled = true;
            this.txtCaption.Size = new System.Drawing.Size(223, 24);
            this.txtCaption.TabIndex = 0;
            this.txtCaption.UseSelectable = true;
            this.txtCaption.WaterMark = "Enter caption of the report";
            this.txtCaption.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtCaption.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ForeColor = System.Drawing.Color.Firebrick;
            this.btnDelete.Location = new System.Drawing.Point(378, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 24);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Tag = "Delete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseCustomForeColor = true;
            this.btnDelete.UseSelectable = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lstChartTable
            // 
            this.lstChartTable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lstChartTable.AutoScroll = true;
            this.lstChartTable.AutoScrollMargin = new System.Drawing.Size(25, 0);
            this.lstChartTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstChartTable.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.lstChartTable.Location = new System.Drawing.Point(37, 75);
            this.lstChartTable.Name = "lstChartTable";
            this.lstChartTable.Size = new System.Drawing.Size(272, 557);
            this.lstChartTable.TabIndex = 0;
            this.lstChartTable.WrapContents = false;
            // 
            // lstSelected
            // 
            this.lstSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lstSelected.AutoScroll = true;
            this.lstSelected.AutoScrollMargin = new System.Drawing.Size(25, 0);
            this.lstSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstSelected.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.lstSelected.Location = new System.Drawing.Point(391, 52);
            this.lstSelected.Name = "lstSelected";
            this.lstSelected.Size = new System.Drawing.Size(272, 580);
            this.lstSelected.TabIndex = 0;
            this.lstSelected.WrapContents = false;
            // 
            // btnCharts
            // 
            this.btnCharts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCharts.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnCharts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCharts.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCharts.Location = new System.Drawing.Point(37, 51);
            this.btnCharts.Margin = new System.Windows.Forms.Padding(0);
            this.btnCharts.Name = "btnCharts";
            this.btnCharts.Size = new System.Drawing.Size(137, 25);
            this.btnCharts.TabIndex = 0;
            this.btnCharts.Tag = "Chart";
            this.btnCharts.Text = "Charts";
            this.btnCharts.UseVisualStyleBackColor = false;
            this.btnCharts.Click += new System.EventHandler(this.btnItems_Click);
            // 
            // btnTables
            // 
            this.btnTables.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTables.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnTables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTables.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTables.Location = new System.Drawing.Point(173, 51);
            this.btnTables.Margin = new System.Windows.Forms.Padding(0);
            this.btnTables.Name = "btnTables";
            this.btnTables.Size = new System.Drawing.Size(136, 25);
            this.btnTables.TabIndex = 0;
            this.btnTables.Tag = "Table";
            this.btnTables.Text = "Tables";
            this.btnTables.UseVisualStyleBackColor = false;
            this.btnTables.Click += new System.EventHandler(this.btnItems_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExport.ForeColor = System.Drawing.Color.Navy;
            this.btnExport.Location = new System.Drawing.Point(677, 320);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(103, 44);
            this.btnExport.TabIndex = 0;
            this.btnExport.Tag = "";
            this.btnExport.Text = "Export";
            this.btnExport.UseCustomForeColor = true;
            this.btnExport.UseSelectable = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(322, 331);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = ">>";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnTables);
            this.Controls.Add(this.btnCharts);
            this.Controls.Add(this.lstSelected);
            this.Controls.Add(this.lstChartTable);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label1);
            this.Name = "ucReport";
            this.Size = new System.Drawing.Size(800, 640);
            this.Load += new System.EventHandler(this.ucReport_Load);
            this.ResumeLayout(false);
        }
    }
}
