/*
 * Exercises the job panel's table and report views: it opens a job through the JobView helpers,
 * clicks menu entries and buttons, and reads the grids, menus and stored records they leave
 * behind. Built-in tables are checked against the panel's _vellatro data and the current display
 * units. User tables and reports are saved, renamed and deleted. An exported report is opened as
 * an Open XML word-processing document, and its bookmarks, pictures and table are compared with
 * what the views show. Every test closes its panel in a finally block, and the tests that swap the
 * shared units restore them there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using DocumentFormat.OpenXml.Packaging;
using Word = DocumentFormat.OpenXml.Wordprocessing;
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
            // Shows the table whose menu tag is the id, then returns the panel's _table field, the
            // view that the click leaves in place.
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
            // Each grid row becomes its cell texts joined by "|"; Convert.ToString turns a null
            // cell into an empty string, so rows compare as plain strings.
            return Grid(table).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }

        [Fact]
        public void Each_built_in_table_shows_its_rows_with_data_in_the_display_units()
        {
            // Kept so the finally block can put the depth unit back after the test switches it to
            // Meter.
            Metric depth = Utility.MetricInfo == null ? new Metric { Title = "Foot" } : Utility.MetricInfo.Depth;
            pnlJob panel = JobView.Open(JobView.MakeJob("Units job"));
            try
            {
                VELLATRO v = JobView.Field<VELLATRO>(panel, "_vellatro");
                v.LoadMainData();
                // The first row's depth is read before the switch, so the grid value can be
                // checked as that number times 0.3048.
                double feet = (double)v.DataTable.Rows[0]["Depth"];
                // The units change while the job is open.
                Utility.MetricInfo.Depth = new Metric { Title = "Meter" };
                double start = JobView.DataTime(panel, 3);
                // A ten-second step that later reads start|end|250|Static|Static gives the Steps
                // view one known row.
                v.InsertStep(null, start, start + 10, "Static", 250, "Static");

                ucTable table = Table(panel, "Data");
                DataRow first = v.DataTable.Rows[0];
                // The header shows Meter, which was set after the job was loaded, so the view
                // reads the units when it builds the grid.
                Assert.Equal(new[] { "Time", "Depth (m)" }, Headers(table).Take(2));
                Assert.Equal(v.DataTable.Rows.Count, Grid(table).Rows.Count);
                DataGridViewRow row = Grid(table).Rows[0];
                // Times are shown as text to the millisecond, built from the row's Unix time
                // stamp; pressure is expected unchanged under its Psi header.
                Assert.Equal(Utility.UnixTimeStampToDateTime((double)first["Time"]).ToString("yyyy/MM/dd HH:mm:ss.fff"), row.Cells[0].Value);
                Assert.Equal(feet * 0.3048, (double)row.Cells[1].Value, 6);
                Assert.Equal((double)first["Pressure"], (double)row.Cells["Pressure (Psi)"].Value, 6);

                table = Table(panel, "Info");
                Assert.Equal(new[] { "Caption", "Data" }, Headers(table));
                Assert.Equal(v.InfoTable.Rows.Count, Grid(table).Rows.Count);

                table = Table(panel, "Steps");
                // Step times are shown to the second only, unlike the Data table's milliseconds.
                Assert.Equal(new[] { Utility.UnixTimeStampToDateTime(start).ToString("yyyy/MM/dd HH:mm:ss") + "|"
                    + Utility.UnixTimeStampToDateTime(start + 10).ToString("yyyy/MM/dd HH:mm:ss") + "|250|Static|Static" }, Rows(table));
                // The new job has no regions, so the Regions view is expected to show no rows.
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
                // Save As with a caption adds a user table as the last Tables menu entry, tagged
                // with its new id and drawn in bold.
                JobView.Click(table, "btnSave_Click", "btnSaveAs");

                Assert.Equal("Data copy", JobView.Captions(panel, "mnuTables").Last());
                string id = (string)JobView.Entries(panel, "mnuTables").Last().Tag;
                Assert.True(JobView.Entries(panel, "mnuTables").Last().Font.Bold);
                // Switching to Data and back makes the copy be shown afresh rather than read from
                // the view still on screen.
                Table(panel, "Data");
                table = Table(panel, id);
                Assert.Equal(rows, Rows(table));
                Assert.True(JobView.Field<Control>(table, "btnDelete").Visible);

                JobView.Field<Control>(table, "txtCaption").Text = "Data copy 2";
                JobView.Click(table, "btnSave_Click", "btnSave");
                // Save keeps the same entry and only renames it: the five built-in tables stay
                // first, and no second copy appears.
                Assert.Equal(new[] { "Data", "Info", "Tags", "Steps", "Regions", "Data copy 2" }, JobView.Captions(panel, "mnuTables"));
                Assert.Equal(rows, Rows(table));

                // The test expects Answer to return, in order, the confirmation question and then
                // the deletion notice.
                Assert.Equal(new[] { AppDictionary.pnlJob.Table.Message.AreUDelete, AppDictionary.pnlJob.Table.Message.Deleted },
                    JobView.Answer(() => JobView.Click(table, "btnDelete_Click", "btnDelete")));
                Assert.Equal(new[] { "Data", "Info", "Tags", "Steps", "Regions" }, JobView.Captions(panel, "mnuTables"));
                // After the delete, the menu loses the entry while the view still shows the same
                // rows.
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
                // The caption and text hold a comma, double quotes and a newline, to test how the
                // saved copy stores and restores cell text.
                v.InsertInfo(null, "Crew, shift B", "said \"hold\"\nthen go");
                ucTable table = Table(panel, "Info");
                List<string> rows = Rows(table);
                JobView.Field<Control>(table, "txtCaption").Text = "Notes, copy";
                JobView.Click(table, "btnSave_Click", "btnSaveAs");

                Assert.Equal("Notes, copy", JobView.Captions(panel, "mnuTables").Last());
                // The joined row must keep the comma, quotes and newline exactly, and the whole
                // table must match what was shown before saving.
                Assert.Contains("Crew, shift B|said \"hold\"\nthen go", Rows(table));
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
                // Five entries means only the built-in tables remain; the refused save added
                // nothing.
                Assert.Equal(5, JobView.Captions(panel, "mnuTables").Count);
            }
            finally { JobView.Close(panel); }
        }

        /// <summary>
        /// A saved chart "Overview" with this picture and a saved copy "Tool facts" of a job table,
        /// both chosen in a new report.
        /// </summary>
        private static ucReport ChooseChartAndTable(pnlJob panel, Image picture, string tableName = "Info")
        {
            JobView.Field<VELLATRO>(panel, "_vellatro").SaveChart(false, Guid.NewGuid().ToString(), picture, "Overview", 0, 0, "", "");
            // LoadCharts lets the chart just saved appear in the panel's chart menu and among the
            // report's choices.
            panel.LoadCharts();
            ucTable table = Table(panel, tableName);
            JobView.Field<Control>(table, "txtCaption").Text = "Tool facts";
            JobView.Click(table, "btnSave_Click", "btnSaveAs");

            JobView.ClickMenu(panel, "mnuReports", "NewReport");
            ucReport report = JobView.Field<ucReport>(panel, "_report");
            FlowLayoutPanel choices = JobView.Field<FlowLayoutPanel>(report, "lstChartTable");
            // The report's choice list is clicked once before and once after the Tables button;
            // the callers expect these first entries to be the chart and the table saved above.
            JobView.Call(choices.Controls[0], "item_Click", choices.Controls[0], EventArgs.Empty);
            JobView.Click(report, "btnItems_Click", "btnTables");
            JobView.Call(choices.Controls[0], "item_Click", choices.Controls[0], EventArgs.Empty);
            return report;
        }

        [Fact]
        public void A_report_of_chosen_charts_and_tables_is_saved_overwritten_and_deleted()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Report job"));
            try
            {
                VELLATRO v = JobView.Field<VELLATRO>(panel, "_vellatro");
                ucReport report = ChooseChartAndTable(panel, null);
                string chartId = (string)JobView.Entries(panel, "mnuCharts").Last().Tag;
                string tableId = (string)JobView.Entries(panel, "mnuTables").Last().Tag;
                FlowLayoutPanel choices = JobView.Field<FlowLayoutPanel>(report, "lstChartTable");
                FlowLayoutPanel chosen = JobView.Field<FlowLayoutPanel>(report, "lstSelected");
                // A second click on the first table choice adds a third selected entry, which the
                // click at index 2 in the selected list then removes.
                JobView.Call(choices.Controls[0], "item_Click", choices.Controls[0], EventArgs.Empty);
                // A click in the report's own list takes the entry out again.
                JobView.Call(chosen.Controls[2], "item_Click", chosen.Controls[2], EventArgs.Empty);
                Assert.Equal(new[] { "Overview", "Tool facts" }, chosen.Controls.Cast<ucJobItem>().Select(i => i.Caption));

                JobView.Field<Control>(report, "txtCaption").Text = "Monthly";
                JobView.Click(report, "btnSave_Click", "btnSaveAs");
                Assert.Equal(new[] { "New Report", "Monthly" }, JobView.Captions(panel, "mnuReports"));
                string reportId = (string)JobView.Entries(panel, "mnuReports")[1].Tag;
                // MoreInfo keeps the chosen items in order: each item is its kind and id joined by
                // "|", and the items are joined by "||".
                Assert.Equal("Chart|" + chartId + "||Table|" + tableId, v.GetReport(reportId)["MoreInfo"]);

                JobView.Field<Control>(report, "txtCaption").Text = "Monthly 2";
                // Save on an existing report renames it in place; the menu still has two entries.
                JobView.Click(report, "btnSave_Click", "btnSave");
                Assert.Equal(new[] { "New Report", "Monthly 2" }, JobView.Captions(panel, "mnuReports"));

                // The delete's messages are answered but not checked; only the removal of the menu
                // entry is.
                JobView.Answer(() => JobView.Click(report, "btnDelete_Click", "btnDelete"));
                Assert.Equal(new[] { "New Report" }, JobView.Captions(panel, "mnuReports"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void An_exported_report_holds_the_company_report_name_user_date_logo_chart_and_a_table_as_its_view_shows_it()
        {
            // The job is made first: it logs in, which sets up the working folder and its database.
            string job = JobView.MakeJob("Export job");
            Bitmap logo = new Bitmap(60, 24);
            // A solid 60 x 24 logo differs in size from the 400 x 300 placeholder and the 80 x 60
            // chart, so picture sizes show which image went where.
            using (Graphics g = Graphics.FromImage(logo)) g.Clear(System.Drawing.Color.Navy);
            Utility.CompanyInfo = new Company();
            Utility.CompanyInfo.SaveCompanyInfo("Acme Wireline", logo);
            Metrics units = Utility.MetricInfo;
            // The export is checked against the settings units, with metres for depth; the
            // previous units are restored in the finally block.
            Utility.MetricInfo = TestEnvironment.DisplayUnits();
            pnlJob panel = JobView.Open(job);
            try
            {
                // The template's placeholder picture is larger than the logo.
                using (WordprocessingDocument template = WordprocessingDocument.Open(Utility.ReportTemplate, true))
                    template.MainDocumentPart.ImageParts.Single().FeedData(Utility.ToStream(new Bitmap(400, 300), System.Drawing.Imaging.ImageFormat.Jpeg));
                double start = JobView.DataTime(panel, 3);
                JobView.Field<VELLATRO>(panel, "_vellatro").InsertStep(null, start, start + 10, "Static", 250, "Static");
                ucReport report = ChooseChartAndTable(panel, new Bitmap(80, 60), "Steps");
                // The Steps view left open by choosing the table holds the rows the exported table
                // must repeat.
                List<string> shown = Rows(JobView.Field<ucTable>(panel, "_table"));
                JobView.Field<Control>(report, "txtCaption").Text = "Monthly";
                // Opening the file with its associated program may fail here; its message is answered.
                JobView.Answer(() => JobView.Click(report, "btnExport_Click", "btnExport"));

                // The export is read from the template's path with "Template." replaced by
                // "Export.".
                using (WordprocessingDocument doc = WordprocessingDocument.Open(Utility.ReportTemplate.Replace("Template.", "Export."), false))
                {
                    Word.Document document = doc.MainDocumentPart.Document;
                    Word.Body body = Assert.Single(document.ChildElements.OfType<Word.Body>());
                    Assert.Single(document.ChildElements);
                    // Maps each bookmark name to the text of the first run after its start;
                    // NextSibling returns null when no run follows, which would fail the test with
                    // a NullReferenceException.
                    Dictionary<string, string> marks = body.Descendants<Word.BookmarkStart>().ToDictionary(b => b.Name.Value, b => b.NextSibling<Word.Run>().InnerText);
                    Assert.Equal("Acme Wireline", marks["CompanyName"]);
                    Assert.Equal("Monthly", marks["ReportName"]);
                    Assert.Equal("Test User", marks["User"]);
                    Assert.Equal(Utility.GetDateTime().ToString("dd MMMM yyyy"), marks["Date"]);
                    // the logo placeholder, then the chart picture, each holding its image
                    List<Size> pictures = body.Descendants<DocumentFormat.OpenXml.Drawing.Blip>()
                        .Select(b => Image.FromStream(doc.MainDocumentPart.GetPartById(b.Embed).GetStream()).Size).ToList();
                    // Blips come in body order, so the logo placeholder comes before the chart; a
                    // leftover 400 x 300 placeholder would fail this check.
                    Assert.Equal(new[] { logo.Size, new Size(80, 60) }, pictures);
                    MemoryStream logoPart = new MemoryStream();
                    doc.MainDocumentPart.GetPartById(body.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().First().Embed).GetStream().CopyTo(logoPart);
                    // Comparing bytes proves that the stored logo itself was embedded, not just a
                    // picture of the same size.
                    Assert.Equal(Utility.ToByte(Utility.CompanyInfo.Logo), logoPart.ToArray());
                    // The step as the table view shows it: times as text, the depth in metres.
                    List<Word.TableRow> rows = body.Elements<Word.Table>().Single().Elements<Word.TableRow>().ToList();
                    // InnerText runs the header cells' texts together with no separator.
                    Assert.Equal("StartTimeEndTimeDepthmTypeCaption", rows[0].InnerText);
                    // Data rows are joined with "|" like the Rows helper, so they can be compared
                    // directly with the shown rows.
                    List<string> cells = rows.Skip(1).Select(r => string.Join("|", r.Elements<Word.TableCell>().Select(c => c.InnerText))).ToList();
                    Assert.Equal(new[] { Utility.UnixTimeStampToDateTime(start).ToString("yyyy/MM/dd HH:mm:ss") + "|"
                        + Utility.UnixTimeStampToDateTime(start + 10).ToString("yyyy/MM/dd HH:mm:ss") + "|250|Static|Static" }, cells);
                    Assert.Equal(shown, cells);
                    // The chart and table captions appear as body paragraphs of their own.
                    Assert.Contains("Overview", body.Elements<Word.Paragraph>().Select(p => p.InnerText));
                    Assert.Contains("Tool facts", body.Elements<Word.Paragraph>().Select(p => p.InnerText));
                }
            }
            finally
            {
                Utility.MetricInfo = units;
                JobView.Close(panel);
            }
        }
    }
}
