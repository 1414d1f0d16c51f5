/*
 * Builds job files with VELLATRO in the steps pnlNewJob uses and reopens them as pnlJob does,
 * checking what each file keeps. A job is made by reading an optional winch-pilot log and the
 * gauge files, merging them with ReadData, then CreateJobFile followed by SetJobInfo. It is opened
 * in Load mode and given a user with SetUser; the title is there at once, while LoadMainData and
 * LoadInfo read the samples and the info rows when asked. Values pass through Utility.MetricInfo,
 * which some tests swap to compare display units with the units the file stores.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using SelvoNo.Class;
using Xunit;

namespace SelvoNo.Tests
{
    public class JobFileTests
    {
        /// <summary>
        /// Start time of the generated winch-pilot log; sample times in the assertions are measured
        /// from it.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 3, 5, 10, 0, 0);

        /// <summary>
        /// Makes a job file the way pnlNewJob does.
        /// </summary>
        public static string CreateJob(User user, bool withWireline = true, int samples = 10)
        {
            string path = TestEnvironment.NewPath(".job");
            // Read mode with no path builds a new job from input files; the log is skipped when
            // withWireline is false, leaving the job without depths.
            VELLATRO v = new VELLATRO("Read", null);
            if (withWireline) Assert.True(v.ReadWinchPilotFile(TestEnvironment.WinchPilotFile(Start, 20)));
            Assert.True(v.ReadEFQGFile(TestEnvironment.SensorFiles(samples)));
            Assert.True(v.ReadData());
            Assert.True(v.CreateJobFile(path));
            // SetJobInfo writes the title, the columns, the owner and the base and new dates into
            // the file CreateJobFile has just made.
            Assert.True(v.SetJobInfo(user.UserID, "Well 7", v.DataColumns, user.Name, user.UserName, user.Password, v.BaseDate, v.NewDate));
            v.Dispose(true);
            return path;
        }

        /// <summary>
        /// Opens a job as pnlJob does, behind the menu that loads the user's units.
        /// </summary>
        private static VELLATRO Open(string path, User user)
        {
            // VELLATRO converts values with Utility.MetricInfo, so a default set is made when none
            // is there yet.
            if (Utility.MetricInfo == null) Utility.MetricInfo = new Metrics();
            VELLATRO v = new VELLATRO("Load", path);
            // isValidJob is false for a file that is not a job, and Message then carries the
            // reason.
            Assert.True(v.isValidJob, v.Message);
            v.SetUser(user.UserID, user.Name, user.UserName, user.Password);
            return v;
        }

        [Fact]
        public void New_job_merges_the_log_with_the_tool_files_into_a_job_file()
        {
            User user = TestEnvironment.LogIn("jobmaker");
            string[] sensor = TestEnvironment.SensorFiles(10);
            // a log whose name holds a comma
            string log = Path.Combine(TestEnvironment.Folder, "log, run 2.mdb");
            File.Copy(TestEnvironment.WinchPilotFile(Start, 20), log, true);
            VELLATRO v = new VELLATRO("Read", null);
            Assert.True(v.ReadWinchPilotFile(log));
            // The gauge files are given out of order; the first file of the set, sensor[0], is
            // still taken as the calibration file.
            Assert.True(v.ReadEFQGFile(new[] { sensor[2], sensor[0], sensor[1] }));
            Assert.Equal(sensor[0], v.CalibrationFile);
            Assert.True(v.ReadData());

            // With a log the samples take its clock, so no start time needs to be asked for.
            Assert.False(v.NeedNewTime);
            Assert.Equal("Time", v.DataColumns[0]);
            Assert.Contains("Depth", v.DataColumns);
            Assert.Contains("Pressure", v.DataColumns);
            Assert.Equal(10, v.DataTable.Rows.Count);
            // the first sample is half a second after the log starts; pressure = raw * 0.01
            Assert.Equal(Utility.DateTimeToUnixTimeStamp(Start) + 0.5, (double)v.DataTable.Rows[0]["Time"], 3);
            Assert.Equal(1000.0, (double)v.DataTable.Rows[0]["Pressure"], 3);
            Assert.NotEmpty(v.InfoTable.Rows);

            string path = TestEnvironment.NewPath(".job");
            Assert.True(v.CreateJobFile(path));
            Assert.True(v.SetJobInfo(user.UserID, "Well 7", v.DataColumns, user.Name, user.UserName, user.Password, v.BaseDate, v.NewDate));
            v.Dispose(true);

            v = Open(path, user);
            Assert.Equal("Well 7", v.JobTitle);
            Assert.Equal(user.UserID, v.UserID);
            Assert.Single(v.GetUsers().Rows);
            Assert.True(v.LoadMainData());
            Assert.Equal(10, v.DataTable.Rows.Count);
            v.LoadInfo();
            // Rows read back from the file have no InsertDate, so every info row matches the IS
            // NULL filter.
            Assert.Equal(v.InfoTable.Rows.Count, v.InfoTable.Select("InsertDate IS NULL").Length);
            Assert.Contains(v.InfoTable.Rows.Cast<DataRow>(), row => row["Data"].ToString().EndsWith("log, run 2.mdb"));
            v.Dispose(false);

            // The job file opens with an empty password, which can then be changed.
            DBBase db = new DBBase(path, "");
            Assert.True(db.ChangePassword("", "pw"));
            db.Dispose();
        }

        [Fact]
        public void Tool_files_alone_need_a_start_time_that_then_moves_every_sample()
        {
            TestEnvironment.LogIn("jobmaker");
            VELLATRO v = new VELLATRO("Read", null);
            Assert.True(v.ReadEFQGFile(TestEnvironment.SensorFiles(4)));
            Assert.True(v.ReadData());
            // Without a log there is no clock: NeedNewTime is set and BaseDate is the first
            // sample's own offset, 0.5 s after the Unix epoch.
            Assert.True(v.NeedNewTime);
            Assert.Equal(Utility.UnixTimeStampToDateTime(0.5), v.BaseDate);

            // After NewDate is set, a second ReadData moves the first sample onto it; samples stay
            // 0.5 s apart, so rows 0 and 2 differ by 1.0 s.
            v.NewDate = Start;
            Assert.True(v.ReadData());
            Assert.Equal(Utility.DateTimeToUnixTimeStamp(Start), (double)v.DataTable.Rows[0]["Time"], 3);
            Assert.Equal(1.0, (double)v.DataTable.Rows[2]["Time"] - (double)v.DataTable.Rows[0]["Time"], 3);
            v.Dispose(true);
        }

        [Fact]
        public void Wrong_or_missing_input_files_are_refused()
        {
            VELLATRO v = new VELLATRO("Read", null);
            string text = TestEnvironment.NewPath(".mdb");
            File.WriteAllText(text, "not a log");
            // A text file with a .mdb name is not read as a log.
            Assert.False(v.ReadWinchPilotFile(text));

            string[] sensor = TestEnvironment.SensorFiles(4);
            // A set without its first file is refused, and so is the full set once that first file
            // is replaced by 100 zero bytes; after both, no data file is set and ReadData fails.
            Assert.False(v.ReadEFQGFile(new[] { sensor[1], sensor[2] }));
            File.WriteAllBytes(sensor[0], new byte[100]);
            Assert.False(v.ReadEFQGFile(sensor));
            Assert.Null(v.DataFile);
            Assert.False(v.ReadData());
            v.Dispose(true);
        }

        [Fact]
        public void Opening_checks_that_the_file_is_a_job()
        {
            User user = TestEnvironment.LogIn("jobmaker");
            string message = "";
            // CreateJob is called twice: one file is opened and loaded, the other only checked
            // with ValidJob.
            VELLATRO open = Open(CreateJob(user), user);
            Assert.True(VELLATRO.ValidJob(CreateJob(user), ref message));
            Assert.True(open.LoadMainData());
            open.Dispose(false);

            // A new path with nothing behind it and a winch-pilot log each fail ValidJob with
            // their own message, and loading the log leaves isValidJob false.
            Assert.False(VELLATRO.ValidJob(TestEnvironment.NewPath(".job"), ref message));
            Assert.Equal("Not exists file", message);

            Assert.False(VELLATRO.ValidJob(TestEnvironment.WinchPilotFile(Start, 2), ref message));
            Assert.Equal("Not valid job file", message);

            VELLATRO v = new VELLATRO("Load", TestEnvironment.WinchPilotFile(Start, 2));
            Assert.False(v.isValidJob);
        }

        [Fact]
        public void Chart_data_gives_one_axis_and_series_per_column()
        {
            User user = TestEnvironment.LogIn("jobmaker");
            VELLATRO v = Open(CreateJob(user), user);
            Utility.MetricInfo = new Metrics();
            // The chart works on the open VELLATRO, passed by reference, and reads the current
            // MetricInfo.
            VELLATROChart chart = new VELLATROChart(ref v);
            Assert.Equal("Well 7", chart.GetJobTitle());
            Assert.True(chart.LoadData());

            double start = 0, interval = 0;
            // start is the first sample's time and interval the spacing, 0.5 s; the x axis begins
            // at start.
            chart.GetDateInfo(ref start, ref interval);
            Assert.Equal(Utility.DateTimeToUnixTimeStamp(Start) + 0.5, start, 3);
            Assert.Equal(0.5, interval, 3);
            Assert.Equal(start, chart.GetXAxisData()[0], 3);

            object[] axes = chart.GetYAxisData();
            object[] series = chart.GetSeriesData();
            // Each data column except Time gets one y axis and one series.
            Assert.Equal(v.DataColumns.Length - 1, axes.Length);
            Assert.Equal(v.DataColumns.Length - 1, series.Length);
            Assert.True(chart.HasDepthData);

            // A column named twice in the job file
            v.DataColumns = v.DataColumns.Concat(new[] { "Pressure" }).ToArray();
            Assert.True(System.Threading.Tasks.Task.Run(() => chart.LoadData()).Wait(10000));
            v.Dispose(false);
        }

        [Fact]
        public void Items_charts_reports_and_tables_are_kept_in_the_job_file()
        {
            User user = TestEnvironment.LogIn("jobmaker");
            string path = CreateJob(user);
            VELLATRO v = Open(path, user);
            Assert.True(v.LoadMainData());
            // t3 is the fourth sample's time; each item below is placed relative to it.
            double t3 = (double)v.DataTable.Rows[3]["Time"];

            Assert.True(v.InsertInfo(null, "Operator", "J. Doe"));
            int info = Convert.ToInt32(v.InfoTable.Select("Caption = 'Operator'")[0]["Ind"]);
            // A tag 0.1 s after a sample snaps to that sample, storing its Ind as Index and t3 as
            // Time.
            Assert.True(v.InsertTag(null, t3 + 0.1, "Pressure", "Peak"));
            DataRow tag = v.TagTable.Rows[0];
            Assert.Equal(v.DataTable.Rows[3]["Ind"].ToString(), tag["Index"].ToString());
            Assert.Equal(t3, Convert.ToDouble(tag["Time"]), 3);
            Assert.True(v.InsertStep(null, t3, t3 + 1, "Hold", 120, "Static"));
            Assert.True(v.InsertRegion(null, t3, t3 + 2, "Flow", "#ff0000"));
            // The chart's MoreInfo "Tags|1" names the first tag, which GetChartInfo later resolves
            // back to the tag row.
            Assert.True(v.SaveChart(false, "c1", new Bitmap(20, 10), "Main view", t3, t3 + 2, "Tags|1", "Pressure"));
            Assert.True(v.SaveReport(false, "r1", "Daily", "Chart|c1"));
            v.Dispose(false);

            v = Open(path, user);
            // After reopening, every item is read from the file; the tag is found by its time t3.
            Assert.Equal("Operator", v.GetInfo(info)["Caption"].ToString());
            Assert.Equal("Peak", v.GetTag(null, t3)["Caption"].ToString());
            Assert.Equal("Hold", v.GetStep(1)["Caption"].ToString());
            Assert.Equal("#ff0000", v.GetRegion(1)["Color"].ToString());
            Assert.Equal("Main view", v.GetCharts().Rows[0]["Caption"].ToString());
            Assert.NotEmpty((byte[])v.GetChart("c1")["Picture"]);
            Assert.Equal("Chart|c1", v.GetReport("r1")["MoreInfo"].ToString());
            Assert.Equal("Peak", v.GetChartInfo("Tags", "1")["Caption"].ToString());

            // Each remove takes the id the insert produced; afterwards each table and list is
            // empty.
            Assert.True(v.RemoveInfo(info));
            Assert.True(v.RemoveTag(1));
            Assert.True(v.RemoveStep(1));
            Assert.True(v.RemoveRegion(1));
            Assert.True(v.RemoveChartUser("c1"));
            Assert.True(v.RemoveReportUser("r1"));
            Assert.Empty(v.InfoTable.Select("Caption = 'Operator'"));
            Assert.Empty(v.TagTable.Rows);
            Assert.Empty(v.StepTable.Rows);
            Assert.Empty(v.RegionTable.Rows);
            Assert.Empty(v.GetCharts().Rows);
            Assert.Empty(v.GetReports().Rows);
            v.Dispose(false);
        }

        [Fact]
        public void Chart_values_and_a_depth_entered_by_hand_are_in_the_display_units_and_stored_in_the_stored_ones()
        {
            User user = TestEnvironment.LogIn("jobmaker");
            // Without the log the job has no Depth column until a depth is entered by hand.
            VELLATRO v = Open(CreateJob(user, withWireline: false), user);
            Metrics stored = Utility.MetricInfo;
            // DisplayUnits supplies the display set; the finally puts the stored set back even
            // when an assertion fails.
            Utility.MetricInfo = TestEnvironment.DisplayUnits();
            try
            {
                // As ucChart loads it: the gauge's first 1000 psi and 25 ° C in bar and ° F.
                VELLATROChart chart = new VELLATROChart(ref v);
                chart.GetJobTitle();
                Assert.True(chart.LoadData());
                chart.GetYAxisData();
                JArray series = JArray.FromObject(chart.GetSeriesData());
                // Series values are converted for display: 1000 psi ÷ 14.504 ≈ 68.95 bar, and 25 °
                // C × 9/5 + 32 = 77 ° F.
                Assert.Equal(1000 / 14.504, (double)series.Single(s => (string)s["name"] == "Pressure")["data"][0]["y"], 6);
                Assert.Equal(77.0, (double)series.Single(s => (string)s["name"] == "Temperature")["data"][0]["y"], 6);

                Assert.DoesNotContain("Depth", v.DataColumns);
                double t2 = (double)v.DataTable.Rows[2]["Time"];
                // 1250 is entered in display units at sample time t2; this adds the Depth column
                // and turns on ManualDepth, and the manual-depth row keeps 1250 as entered.
                Assert.True(v.SaveDepth(null, t2, 1250));
                Assert.Contains("Depth", v.DataColumns);
                Assert.True(v.ManualDepth);
                DataRow depth = v.ManualDepthTable.Rows.Cast<DataRow>().Single();
                Assert.Equal(1250.0, Convert.ToDouble(depth["Depth"]), 6);
                // Clear, then the same call order ucChart uses: title, data, axes, series.
                chart.Clear();
                chart.GetJobTitle();
                Assert.True(chart.LoadData());
                chart.GetYAxisData();
                series = JArray.FromObject(chart.GetSeriesData());
                // The depth series has one point: x in milliseconds, t2 × 1000, and y the depth as
                // entered.
                Assert.Equal(new[] { t2 * 1000, 1250 }, series.Single(s => (string)s["name"] == "Depth")["data"].Single().ToObject<double[]>());
                Assert.Equal(1250.0, Convert.ToDouble(v.GetData(null, t2)["Depth"]), 6);

                // The job file keeps feet.
                Utility.MetricInfo = stored;
                Assert.True(v.LoadMainData());
                Assert.Equal(1250 / 0.3048, Convert.ToDouble(v.GetData(null, t2)["Depth"]), 6);

                Assert.True(v.RemoveDepth(Convert.ToInt32(depth["Ind"])));
                Assert.Empty(v.ManualDepthTable.Rows);
            }
            finally { Utility.MetricInfo = stored; }
            v.Dispose(false);
        }

        [Fact]
        public void A_saved_user_table_reads_back_in_the_chosen_units()
        {
            User user = TestEnvironment.LogIn("jobmaker");
            VELLATRO v = Open(CreateJob(user), user);
            Utility.MetricInfo = new Metrics();
            Assert.True(v.LoadMainData());

            DataTable dt = new DataTable();
            foreach (string col in new[] { "Ind", "Time", "Temperature", "Pressure", "Depth", "CorrectedDepth", "Speed", "Tension", "TableUserID" })
                dt.Columns.Add(col, col == "TableUserID" ? typeof(string) : typeof(double));
            // CorrectedDepth is null in the saved row; Pressure 1000 reads back as 1000 under the
            // Metrics just loaded.
            dt.Rows.Add(1, 1000, 25, 1000, 100, DBNull.Value, 1.5, 500, "t1");
            Assert.True(v.SaveTable(false, "t1", "Data", "Pressures", dt));
            Assert.Equal("Pressures", v.GetTables().Rows[0]["Caption"].ToString());

            string[] names = null;
            DataTable saved = v.GetTableData("t1", ref names);
            Assert.Contains("Pressure", names);
            Assert.Equal(1000.0, Convert.ToDouble(saved.Rows[0]["Pressure"]), 3);

            Assert.True(v.RemoveTableUser("t1"));
            Assert.Empty(v.GetTables().Rows);

            // A short duration is kept as typed.
            DataTable steps = new DataTable();
            foreach (string col in new[] { "StartTime", "Duration", "TableUserID" }) steps.Columns.Add(col);
            steps.Rows.Add(1000, "01:20:00", "t2");
            Assert.True(v.SaveTable(false, "t2", "Steps", "Holds", steps));
            Assert.Equal("01:20:00", v.GetTableData("t2", ref names).Rows[0]["Duration"].ToString());
            v.Dispose(false);
        }
    }
}
