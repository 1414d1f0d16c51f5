using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Forms;

namespace SelvoNo.UserControls
{
    /// <summary>
    /// Table view of a job: one of the job's own tables (Data, Info, Tags, Steps, Regions) or a
    /// table a user saved from one of them, shown in a grid. Save As keeps what is shown as a new
    /// user table, Save overwrites the open user table, Delete removes it.
    /// </summary>
    public partial class ucTable : MetroUserControl
    {
        VELLATRO vellatro;
        pnlJob _owner = null;
        /// <summary>
        /// The id shown: a built-in table's name or a Table_Users ID.
        /// </summary>
        string TableID;
        /// <summary>
        /// The built-in table the shown rows come from; a user table keeps its table's name.
        /// </summary>
        string TableName;
        string Caption;
        /// <summary>
        /// The shown rows in the display units with the stored times, one column per field of the
        /// user table, as Save hands them to VELLATRO.SaveTable.
        /// </summary>
        DataTable StoredTable;
        bool Busy = false;

        static readonly string[] BuiltInTables = { "Data", "Info", "Tags", "Steps", "Regions" };

        /// <summary>
        /// The fields kept of each built-in table besides Ind (Data keeps the job's data columns).
        /// Ind orders the rows of a saved table.
        /// </summary>
        static readonly Dictionary<string, string[]> TableFields = new Dictionary<string, string[]>
        {
            { "Info", new[] { "Caption", "Data" } },
            { "Tags", new[] { "Time", "Field", "Caption" } },
            { "Steps", new[] { "StartTime", "EndTime", "Depth", "Type", "Caption" } },
            { "Regions", new[] { "StartTime", "EndTime", "Caption", "Color" } }
        };

        static readonly string[] TimeFields = { "Time", "StartTime", "EndTime" };

        public ucTable(pnlJob owner, ref VELLATRO vellatro, string ID)
        {
            InitializeComponent();
            btnSave.Text = AppDictionary.pnlJob.Table.Buttons.Save;
            btnSaveAs.Text = AppDictionary.pnlJob.Table.Buttons.SaveAs;
            btnDelete.Text = AppDictionary.pnlJob.Table.Buttons.Delete;
            txtCaption.WaterMark = AppDictionary.pnlJob.Table.TextBoxes.Caption;
            Utility.SetText(lblMessage, AppDictionary.pnlJob.Table.Message.InitsLoad);
            this.vellatro = vellatro;
            this._owner = owner;
            TableID = ID;
        }

        private void ucTable_Load(object sender, EventArgs e)
        {
            SetTable(TableID);
        }

        public void SetTable(string ID)
        {
            lblMessage.Text = AppDictionary.pnlJob.Table.Message.InitsLoad;
            lblMessage.Visible = true;
            Application.DoEvents();

            TableID = ID;
            bool isUserTable = !BuiltInTables.Contains(ID);
            DataTable table = null;
            try
            {
                if (isUserTable)
                {
                    DataRow dr = vellatro.GetTable(ID);
                    if (dr != null)
                    {
                        TableName = dr["TableName"].ToString();
                        Caption = dr["Caption"].ToString();
                        string[] colNames = null;
                        table = ToStored(vellatro.GetTableData(ID, ref colNames));
                    }
                }
                else
                {
                    TableName = ID;
                    Caption = ID;
                    table = ToStored(GetJobTable(ID));
                }
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Job - Table " + ID);
                table = null;
            }

            StoredTable = table;
            txtCaption.Text = Caption;
            // Only a saved user table can be overwritten or deleted.
            btnSave.Visible = isUserTable && table != null;
            btnDelete.Visible = isUserTable && table != null;
            grdTable.DataSource = table == null ? null : ToShown(table);
            foreach (DataGridViewColumn col in grdTable.Columns)
            {
                if (col.ValueType == typeof(double)) col.DefaultCellStyle.Format = "0.###";
            }

            if (table == null)
                lblMessage.Text = AppDictionary.pnlJob.Table.Message.ErrorLoad;
            else
                lblMessage.Visible = false;
            Application.DoEvents();
        }

        /// <summary>
        /// A built-in table of the job, loaded on first use. Data and Steps are read again each
        /// time, so they follow a change of the display units.
        /// </summary>
        private DataTable GetJobTable(string ID)
        {
            switch (ID)
            {
                case "Data":
                    if (!vellatro.LoadMainData()) return null;
                    return vellatro.DataTable;
                case "Info":
                    if (vellatro.InfoTable == null) vellatro.LoadInfo();
                    return vellatro.InfoTable;
                case "Tags":
                    if (vellatro.TagTable == null) vellatro.LoadTag();
                    return vellatro.TagTable;
                case "Steps":
                    vellatro.LoadStep();
                    return vellatro.StepTable;
                case "Regions":
                    if (vellatro.RegionTable == null) vellatro.LoadRegion();
                    return vellatro.RegionTable;
            }
            return null;
        }

        /// <summary>
        /// The fields of TableName taken from a job table or from a saved one. A saved table shows
        /// its times as text under the plain name (GetTableData) and keeps the stored times in the
        /// columns named with a trailing 0, so those are read back.
        /// </summary>
        private DataTable ToStored(DataTable source)
        {
            if (source == null) return null;

            string[] fields = TableName == "Data" ? vellatro.DataColumns : TableFields[TableName];
            DataTable dt = new DataTable();
            dt.Columns.Add("Ind", typeof(int));
            List<string> columns = new List<string>();
            foreach (string field in fields)
            {
                string column = TimeFields.Contains(field) && source.Columns.Contains(field + "0") ? field + "0" : field;
                dt.Columns.Add(field, source.Columns.Contains(column) ? source.Columns[column].DataType : typeof(string));
                columns.Add(column);
            }

            foreach (DataRow dr in source.Rows)
            {
                DataRow row = dt.NewRow();
                // A saved table comes back without Ind; its rows keep their order.
                row["Ind"] = source.Columns.Contains("Ind") ? dr["Ind"] : dt.Rows.Count + 1;
                for (int i = 0; i < fields.Length; i++)
                {
                    if (source.Columns.Contains(columns[i])) row[fields[i]] = dr[columns[i]];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// The grid's rows: times as date and time, the data values with the symbol of their display
        /// unit in the header.
        /// </summary>
        private DataTable ToShown(DataTable stored)
        {
            bool isData = TableName == "Data";
            // Data samples can lie closer than a second apart.
            string timeFormat = isData ? "yyyy/MM/dd HH:mm:ss.fff" : "yyyy/MM/dd HH:mm:ss";
            DataTable dt = new DataTable();
            List<DataColumn> columns = stored.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Ind").ToList();
            foreach (DataColumn col in columns)
            {
                if (TimeFields.Contains(col.ColumnName))
                    dt.Columns.Add(col.ColumnName, typeof(string));
                else if (isData)
                    dt.Columns.Add(string.Format("{0} ({1})", col.ColumnName, Utility.MetricInfo.GetSymbol(col.ColumnName)), typeof(double));
                else
                    dt.Columns.Add(col.ColumnName, col.DataType);
            }

            foreach (DataRow dr in stored.Rows)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = dr[columns[i]];
                    if (value == DBNull.Value) continue;
                    if (TimeFields.Contains(columns[i].ColumnName))
                        row[i] = Utility.UnixTimeStampToDateTime(Convert.ToDouble(value)).ToString(timeFormat);
                    else
                        row[i] = value;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// The rows to store under a user table id: the stored table plus TableUserID.
        /// </summary>
        private DataTable ToUserTable(string ID)
        {
            DataTable dt = StoredTable.Clone();
            dt.Columns.Add("TableUserID", typeof(string));
            foreach (DataRow dr in StoredTable.Rows)
            {
                DataRow row = dt.NewRow();
                foreach (DataColumn col in StoredTable.Columns)
                {
                    row[col.ColumnName] = dr[col];
                }
                row["TableUserID"] = ID;
                dt.Rows.Add(row);
            }
            return dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Busy) return;
            if (txtCaption.Text.Trim().Length == 0)
            {
                MessageBox.Show(AppDictionary.pnlJob.Table.Message.EnterCaption);
                return;
            }
            if (StoredTable == null) return;

            Busy = true;
            MetroButton button = sender as MetroButton;
            Utility.AddWaiting(button);
            // Save As always stores a new table under a new GUID; Save overwrites the open one.
            bool isUpdate = button.Tag.ToString().Replace(" ", "") != "SaveAs";
            string ID = isUpdate ? TableID : Guid.NewGuid().ToString();
            bool isOK = vellatro.SaveTable(isUpdate, ID, TableName, txtCaption.Text.Trim(), ToUserTable(ID));
            Utility.RemoveWaiting(button);
            if (isOK)
            {
                _owner.LoadTables(ID);
                // Shows the table as it was stored.
                SetTable(ID);
            }
            Busy = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Busy) return;
            if (MessageBox.Show(AppDictionary.pnlJob.Table.Message.AreUDelete,
                AppDictionary.pnlJob.Table.Message.AreUDeleteCaption(Caption), MessageBoxButtons.YesNo) == DialogResult.No) return;
            Utility.AddWaiting(btnDelete);
            Busy = true;
            bool isOK = vellatro.RemoveTableUser(TableID);
            Utility.RemoveWaiting(btnDelete);
            if (isOK)
            {
                // The view goes back to the job table the deleted one was taken from.
                TableID = TableName;
                _owner.LoadTables(TableID);
                SetTable(TableID);
                MessageBox.Show(AppDictionary.pnlJob.Table.Message.Deleted);
            }
            else
            {
                MessageBox.Show(AppDictionary.pnlJob.Table.Message.ErrorDeleted);
            }
            Busy = false;
        }
    }
}
