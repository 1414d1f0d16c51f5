using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using Xunit;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The table and report views of the job panel, driven through the menus and their buttons.
    /// </summary>
    public class TableViewTests
    {
        private static ucTable Table(pnlJob panel, string id)
        {
            JobView.ClickMenu(panel, "mnuTables", id);
            return JobView.Field<ucTable>(panel, "_table");
        }

        private static DataGridView Grid(ucTable table)
        {
            return JobView.Field<DataGridView>(table, "grdTable");
        }

        private static List<string> Headers(ucTable table)
        {
            return Grid(table).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
        }

        private static List<string> Rows(ucTable table)
        {
            return Grid(table).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }

        [Fact]
        public void Each_built_in_table_shows_its_rows_with_data_in_the_display_units()
        {
            Metric depth = Utility.MetricInfo == null ? new Metric { Title = "Foot" } : Utility.MetricInfo.Depth;
            pnlJob panel = JobView.Open(JobView.MakeJob("Units job"));
            try
            {
                Utility.MetricInfo.Depth = new Metric { Title = "Meter" };
                VELLATRO v = JobView.Field<VELLATRO>(panel, "_vellatro");
                double start = JobView.DataTime(panel, 3);
                v.InsertStep(null, start, start + 10, "Static", 250, "Static");

                ucTable table = Table(panel, "Data");
                DataRow first = v.DataTable.Rows[0];
                Assert.Equal(new[] { "Time", "Depth (m)" }, Headers(table).Take(2));
                Assert.Equal(v.DataTable.Rows.Count, Grid(table).Rows.Count);
                DataGridViewRow row = Grid(table).Rows[0];
                Assert.Equal(Utility.UnixTimeStampToDateTime((double)first["Time"]).ToString("yyyy/MM/dd HH:mm:ss.fff"), row.Cells[0].Value);
                Assert.Equal((double)first["Depth"] * 0.3048, (double)row.Cells[1].Value, 6);
                Assert.Equal((double)first["Pressure"], (double)row.Cells["Pressure (Psi)"].Value, 6);

                table = Table(panel, "Info");
                Assert.Equal(new[] { "Caption", "Data" }, Headers(table));
                Assert.Equal(v.InfoTable.Rows.Count, Grid(table).Rows.Count);

                table = Table(panel, "Steps");
                Assert.Equal(new[] { Utility.UnixTimeStampToDateTime(start).ToString("yyyy/MM/dd HH:mm:ss") + "|"
                    + Utility.UnixTimeStampToDateTime(start + 10).ToString("yyyy/MM/dd HH:mm:ss") + "|250|Static|Static" }, Rows(table));
                Assert.Empty(Rows(Table(panel, "Regions")));
            }
            finally
            {
                Utility.MetricInfo.Depth = depth;
                JobView.Close(panel);
            }
        }

        [Fact]
        public void Save_As_stores_a_user_table_that_reopens_with_the_same_rows_Save_renames_it_and_Delete_removes_it()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Table job"));
            try
            {
                ucTable table = Table(panel, "Data");
                List<string> rows = Rows(table);
                JobView.Field<Control>(table, "txtCaption").Text = "Data copy";
                JobView.Click(table, "btnSave_Click", "btnSaveAs");

                Assert.Equal("Data copy", JobView.Captions(panel, "mnuTables").Last());
                string id = (string)JobView.Entries(panel, "mnuTables").Last().Tag;
                Assert.True(JobView.Entries(panel, "mnuTables").Last().Font.Bold);
                Table(panel, "Data");
                table = Table(panel, id);
                Assert.Equal(rows, Rows(table));
                Assert.True(JobView.Field<Control>(table, "btnDelete").Visible);

                JobView.Field<Control>(table, "txtCaption").Text = "Data copy 2";
                JobView.Click(table, "btnSave_Click", "btnSave");
                Assert.Equal(new[] { "Data", "Info", "Tags", "Steps", "Regions", "Data copy 2" }, JobView.Captions(panel, "mnuTables"));
                Assert.Equal(rows, Rows(table));

                Assert.Equal(new[] { AppDictionary.pnlJob.Table.Message.AreUDelete, AppDictionary.pnlJob.Table.Message.Deleted },
                    JobView.Answer(() => JobView.Click(table, "btnDelete_Click", "btnDelete")));
                Assert.Equal(new[] { "Data", "Info", "Tags", "Steps", "Regions" }, JobView.Captions(panel, "mnuTables"));
                Assert.Equal(rows, Rows(table));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void A_saved_table_keeps_texts_holding_commas_and_quotes()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Text job"));
            try
            {
                VELLATRO v = JobView.Field<VELLATRO>(panel, "_vellatro");
                v.InsertInfo(null, "Crew, shift B", "said \"hold\"");
                ucTable table = Table(panel, "Info");
                List<string> rows = Rows(table);
                JobView.Field<Control>(table, "txtCaption").Text = "Notes, copy";
                JobView.Click(table, "btnSave_Click", "btnSaveAs");

                Assert.Equal("Notes, copy", JobView.Captions(panel, "mnuTables").Last());
                Assert.Contains("Crew, shift B|said \"hold\"", Rows(table));
                Assert.Equal(rows, Rows(table));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void Saving_a_table_refuses_an_empty_caption()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Table rules"));
            try
            {
                ucTable table = Table(panel, "Info");
                JobView.Field<Control>(table, "txtCaption").Text = "  ";
                Assert.Equal(new[] { AppDictionary.pnlJob.Table.Message.EnterCaption },
                    JobView.Answer(() => JobView.Click(table, "btnSave_Click", "btnSaveAs")));
                Assert.Equal(5, JobView.Captions(panel, "mnuTables").Count);
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void A_report_of_chosen_charts_and_tables_is_saved_overwritten_and_deleted()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Report job"));
            try
            {
                VELLATRO v = JobView.Field<VELLATRO>(panel, "_vellatro");
                string chartId = Guid.NewGuid().ToString();
                v.SaveChart(false, chartId, null, "Overview", 0, 0, "", "");
                panel.LoadCharts();
                ucTable table = Table(panel, "Info");
                JobView.Field<Control>(table, "txtCaption").Text = "Tool facts";
                JobView.Click(table, "btnSave_Click", "btnSaveAs");
                string tableId = (string)JobView.Entries(panel, "mnuTables").Last().Tag;

                JobView.ClickMenu(panel, "mnuReports", "NewReport");
                ucReport report = JobView.Field<ucReport>(panel, "_report");
                FlowLayoutPanel choices = JobView.Field<FlowLayoutPanel>(report, "lstChartTable");
                FlowLayoutPanel chosen = JobView.Field<FlowLayoutPanel>(report, "lstSelected");
                JobView.Call(choices.Controls[0], "item_Click", choices.Controls[0], EventArgs.Empty);
                JobView.Click(report, "btnItems_Click", "btnTables");
                JobView.Call(choices.Controls[0], "item_Click", choices.Controls[0], EventArgs.Empty);
                JobView.Call(choices.Controls[0], "item_Click", choices.Controls[0], EventArgs.Empty);
                // A click in the report's own list takes the entry out again.
                JobView.Call(chosen.Controls[2], "item_Click", chosen.Controls[2], EventArgs.Empty);
                Assert.Equal(new[] { "Overview", "Tool facts" }, chosen.Controls.Cast<ucJobItem>().Select(i => i.Caption));

                JobView.Field<Control>(report, "txtCaption").Text = "Monthly";
                JobView.Click(report, "btnSave_Click", "btnSaveAs");
                Assert.Equal(new[] { "New Report", "Monthly" }, JobView.Captions(panel, "mnuReports"));
                string reportId = (string)JobView.Entries(panel, "mnuReports")[1].Tag;
                Assert.Equal("Chart|" + chartId + "||Table|" + tableId, v.GetReport(reportId)["MoreInfo"]);

                JobView.Field<Control>(report, "txtCaption").Text = "Monthly 2";
                JobView.Click(report, "btnSave_Click", "btnSave");
                Assert.Equal(new[] { "New Report", "Monthly 2" }, JobView.Captions(panel, "mnuReports"));

                JobView.Answer(() => JobView.Click(report, "btnDelete_Click", "btnDelete"));
                Assert.Equal(new[] { "New Report" }, JobView.Captions(panel, "mnuReports"));
            }
            finally { JobView.Close(panel); }
        }
    }
}
