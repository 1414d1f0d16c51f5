/*
 * Drives the job and new-job panels as a user would, by reaching their private fields and handlers
 * through reflection and keeping the UI thread's message loop running. JobView holds the shared
 * steps: it builds the job file or the new-job input, opens a panel on a shown owner form, clicks
 * menu entries and dialog buttons, and answers message boxes and file dialogs from timers that
 * tick while the modal window waits. JobViewTests then adds, edits and deletes each kind of chart
 * item through its dialog and checks the menus, item lists and VELLATRO rows that follow. Each
 * opened panel is closed in a finally so its owner form does not outlive the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using Xunit;

namespace SelvoNo.Tests
{
    /// <summary>
    /// Drives the job panel as pnlMenu opens it: an owner form, pnlJob slid in, its menus and views
    /// clicked through their handlers. Dialogs are used without ShowDialog; message boxes are
    /// answered by JobView.Answer.
    /// </summary>
    public static class JobView
    {
        /// <summary>
        /// Flags that find public and non-public instance members alike, so private controls and
        /// handlers can be reached by name.
        /// </summary>
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object o, string name)
        {
            // GetField gives null for a name that does not exist, so a renamed field fails here
            // with a NullReferenceException.
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException when the name has several overloads, and
            // exceptions from the handler arrive wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>
        /// A handler taking (sender, EventArgs.Empty), sent by the named control of the same object.
        /// </summary>
        public static void Click(object o, string handler, string sender)
        {
            // The sender is the named control, so a handler shared by several buttons can tell
            // which one was pressed.
            Call(o, handler, Field<object>(o, sender), EventArgs.Empty);
        }

        /// <summary>
        /// Calls DoEvents every 10 ms until the condition holds; after timeoutMs it throws
        /// TimeoutException so a stuck view fails the test.
        /// </summary>
        public static void Pump(Func<bool> until, int timeoutMs = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and answers every message box it shows (Yes/No ones with yesNo);
        /// returns their texts.
        /// </summary>
        public static List<string> Answer(Action action, DialogResult yesNo = DialogResult.Yes)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on this thread's message loop, which a modal box keeps
            // running, so the tick can close the box while action is blocked inside it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Boxes are found by the type name MessageBoxForm and read through their private
                // fields; setting DialogResult closes a modal form.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    // YesNo boxes get the chosen answer; any other kind gets OK.
                    box.DialogResult = Field<MessageBoxButtons>(box, "msgbox_buttons") == MessageBoxButtons.YesNo ? yesNo : DialogResult.OK;
                }
            };
            timer.Start();
            // The timer is disposed even when action throws, so it cannot answer boxes from a
            // later step.
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// A job file made as pnlNewJob makes it, from a winch-pilot log and a gauge export.
        /// </summary>
        public static string MakeJob(string title, bool winchPilot = true)
        {
            // The same steps as JobFileTests.CreateJob, with 100 samples and a 60-entry log;
            // without winchPilot the job has no Depth column.
            User user = TestEnvironment.LogIn("jobview");
            if (Utility.MetricInfo == null) Utility.MetricInfo = new Metrics();
            string path = TestEnvironment.NewPath(".efjob");
            VELLATRO v = new VELLATRO("Read", null);
            if (winchPilot) v.ReadWinchPilotFile(TestEnvironment.WinchPilotFile(new DateTime(2024, 6, 10, 10, 0, 0), 60));
            v.ReadEFQGFile(TestEnvironment.SensorFiles(100));
            v.ReadData();
            v.CreateJobFile(path);
            v.SetJobInfo(user.UserID, title, v.DataColumns, user.Name, user.UserName, user.Password, v.BaseDate, v.NewDate);
            v.Dispose(true);
            return path;
        }

        /// <summary>
        /// The job panel on a shown owner form, loaded.
        /// </summary>
        public static pnlJob Open(string path)
        {
            // The owner keeps 80 pixels free at the top, Utility.FormSize gives the panel its
            // size, and the owner is shown before the panel is built on it.
            Form owner = new Form { Size = new Size(1280, 800), Padding = new Padding(0, 80, 0, 0) };
            Utility.FormSize = new Size(1280, 720);
            owner.Show();
            pnlJob panel = new pnlJob(owner, path);
            panel.swipe(true);
            // After the handle exists, one more DoEvents handles messages queued while the panel
            // was being created.
            Pump(() => panel.IsHandleCreated);
            Application.DoEvents();
            return panel;
        }

        public static void Close(pnlJob panel)
        {
            // The owner is read from the panel before DisposeJob releases the job, and disposed
            // last.
            Form owner = Field<Form>(panel, "_owner");
            panel.DisposeJob();
            owner.Dispose();
        }

        public static List<Control> Entries(pnlJob panel, string menu)
        {
            // Entries are the controls in the menu's private lstMenu flow panel, in the order it
            // holds them.
            return Field<FlowLayoutPanel>(Field<ucJobMenu>(panel, menu), "lstMenu").Controls.Cast<Control>().ToList();
        }

        public static List<string> Captions(pnlJob panel, string menu)
        {
            return Entries(panel, menu).Select(c => c.Text).ToList();
        }

        /// <summary>
        /// A click on the menu entry with this id.
        /// </summary>
        public static void ClickMenu(pnlJob panel, string menu, string id)
        {
            // Entries carry their id in Tag; First throws when no entry has the id.
            Control entry = Entries(panel, menu).First(c => (string)c.Tag == id);
            Call(Field<ucJobMenu>(panel, menu), "item_Click", entry, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// The main chart, shown and loaded.
        /// </summary>
        public static ucChart Chart(pnlJob panel)
        {
            // The main chart's id is "0"; it has loaded once its selected-item list exists and the
            // loading message is hidden.
            ClickMenu(panel, "mnuCharts", "0");
            ucChart chart = Field<ucChart>(panel, "_chart");
            Pump(() => Field<object>(chart, "lstSelectedShowInfoItem") != null && !Field<Control>(chart, "lblMessage").Visible);
            return chart;
        }

        /// <summary>
        /// Opens one of the chart's item lists as its button does and returns the rows.
        /// </summary>
        public static List<ucShowInfoItem> Items(ucChart chart, string button)
        {
            // Manual depths have their own handler; the other lists open through
            // lnkShowInfo_Click, which tells them apart by the sender, and the list rows are read
            // as ucShowInfoItem.
            if (button == "btnManualDepth") Click(chart, "btnManualDepth_Click", button);
            else Click(chart, "lnkShowInfo_Click", button);
            return Field<FlowLayoutPanel>(chart, "lstShowInfo").Controls.Cast<ucShowInfoItem>().ToList();
        }

        /// <summary>
        /// The page's answer to a pick on the chart, sent to the dialog the chart has open.
        /// </summary>
        public static void Pick(ucChart chart, Form dialog, double seconds, string series = "Pressure", string y = "1000")
        {
            // SelectPoint answers the dialog held in the chart's frm field, so the dialog is put
            // there first.
            SetField(chart, "frm", dialog);
            // The JSON the page would send: X in whole milliseconds, so 12.5 s gives 12500, Y the
            // given text and Category the series name; the invariant culture keeps the format
            // independent of the machine's settings.
            chart.SelectPoint(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{{\"X\":{0},\"Y\":{1},\"Category\":\"{2}\"}}", (long)(seconds * 1000), y, series));
        }

        /// <summary>
        /// Waits for the reload the chart starts 500 ms after a depth changes.
        /// </summary>
        public static void Reloaded(ucChart chart)
        {
            // The reload is over when tmrReload is null again and the loading message is hidden.
            Pump(() => Field<object>(chart, "tmrReload") == null && !Field<Control>(chart, "lblMessage").Visible);
        }

        /// <summary>
        /// Runs the action and answers the file dialog it opens with this text in the name box.
        /// </summary>
        public static void AnswerFile(FileDialog dialog, string text, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog's window, name box and open/save button are read from private fields;
                // ticks do nothing until that window is visible.
                Form form = (Form)typeof(FileDialog).GetField("form", Any).GetValue(dialog);
                if (form == null || !form.Visible) return;
                // The timer stops before the answer is filled in, so the dialog is answered once.
                timer.Stop();
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = text;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// The new-job panel on a shown owner form, with the gauge files (and a winch-pilot log)
        /// chosen through its file dialog.
        /// </summary>
        public static pnlNewJob NewJob(bool winchPilot)
        {
            TestEnvironment.LogIn("jobview");
            Form owner = new Form { Size = new Size(1280, 800), Padding = new Padding(0, 80, 0, 0) };
            Utility.FormSize = new Size(1280, 720);
            owner.Show();
            pnlNewJob panel = new pnlNewJob(owner);
            panel.swipe(true);
            Pump(() => panel.IsHandleCreated);
            Application.DoEvents();
            // One OpenFileDialog serves both the log and the gauge files.
            OpenFileDialog files = Field<OpenFileDialog>(panel, "dlgFilesSelect");
            Control message = Field<Control>(panel, "lblMessage");
            if (winchPilot)
            {
                string log = TestEnvironment.WinchPilotFile(new DateTime(2024, 6, 10, 10, 0, 0), 60);
                // Names go into the box in quotes, several separated by spaces; Pump waits for the
                // panel's end-of-load message before the next choice is made.
                AnswerFile(files, "\"" + log + "\"", () => Click(panel, "lnkWPFilesSelect_Click", "lnkWPFilesSelect"));
                Pump(() => message.Text == AppDictionary.pnlNewJob.Message.EndLoadWinch);
            }
            string[] gauge = TestEnvironment.SensorFiles(100);
            AnswerFile(files, string.Join(" ", gauge.Select(f => "\"" + f + "\"")), () => Click(panel, "lnkEFQGFilesSelect_Click", "lnkEFQGFilesSelect"));
            Pump(() => message.Text == AppDictionary.pnlNewJob.Message.EndLoadEFQG);
            return panel;
        }

        /// <summary>
        /// Save with the save dialog answered, doing whileSaving over and over until the save
        /// ends; returns the messages shown.
        /// </summary>
        public static List<string> SaveNewJob(pnlNewJob panel, string path, Action whileSaving = null)
        {
            Control button = Field<Control>(panel, "btnSave");
            // Answer collects the message boxes while AnswerFile fills in the save dialog the
            // click opens.
            return Answer(() => AnswerFile(Field<SaveFileDialog>(panel, "dlgSaveFile"), path, () =>
            {
                // The save turns the button off while it runs: the first Pump waits for that, the
                // second calls whileSaving on each pass until the button is on again.
                Click(panel, "btnSave_Click", "btnSave");
                Pump(() => !button.Enabled);
                Pump(() => { if (!button.Enabled) whileSaving?.Invoke(); return button.Enabled; });
            }));
        }

        public static double DataTime(pnlJob panel, int row)
        {
            VELLATRO v = Field<VELLATRO>(panel, "_vellatro");
            // Loads the samples if the panel has not yet done so, then returns that row's time in
            // Unix seconds.
            if (v.DataTable == null) v.LoadMainData();
            return Convert.ToDouble(v.DataTable.Rows[row]["Time"]);
        }
    }

    public class JobViewTests
    {
        [Fact]
        public void A_new_job_lists_the_chosen_files_refuses_an_empty_title_is_saved_and_reset()
        {
            pnlNewJob panel = JobView.NewJob(true);
            try
            {
                // With a log chosen its box names the data file, and the gauge box holds three
                // lines.
                Assert.StartsWith("Data File: ", JobView.Field<Control>(panel, "txtWPFiles").Text);
                Assert.Equal(3, JobView.Field<Control>(panel, "txtEFQGFiles").Text.Split('\n').Length);
                // Saving without a title shows only the fill-title message.
                Assert.Equal(new[] { AppDictionary.pnlNewJob.Message.FillTitle }, JobView.Answer(() => JobView.Click(panel, "btnSave_Click", "btnSave")));

                JobView.Field<Control>(panel, "txtTitle").Text = "North field";
                string path = TestEnvironment.NewPath(".job");
                // Reset is refused until the save has ended.
                Assert.Equal(new[] { AppDictionary.pnlNewJob.Message.SavedJob },
                    JobView.SaveNewJob(panel, path, () => JobView.Click(panel, "btnReset_Click", "btnReset")));
                // The resets tried during the save changed nothing, and with a log present no
                // start-time picker is shown.
                Assert.Equal("North field", JobView.Field<Control>(panel, "txtTitle").Text);
                Assert.False(JobView.Field<Control>(panel, "tpNewDate").Visible);
                // Loading the saved file shows that the title reached it.
                VELLATRO job = new VELLATRO("Load", path);
                Assert.Equal("North field", job.JobTitle);
                job.Dispose(false);

                // Once the save has ended, a reset clears the title and the calibration entry in
                // the gauge box.
                JobView.Click(panel, "btnReset_Click", "btnReset");
                Assert.Equal("", JobView.Field<Control>(panel, "txtTitle").Text);
                Assert.DoesNotContain("Calibration File", JobView.Field<Control>(panel, "txtEFQGFiles").Text);
            }
            finally
            {
                // The panel is left through its back link before the owner form is disposed.
                panel.lnkBack_Click();
                panel.FindForm().Dispose();
            }
        }

        [Fact]
        public void A_new_job_from_gauge_files_alone_asks_for_the_start_time_and_starts_there()
        {
            pnlNewJob panel = JobView.NewJob(false);
            try
            {
                JobView.Field<Control>(panel, "txtTitle").Text = "Gauge only";
                // With gauge files alone, the first save brings up the start-time picker.
                JobView.SaveNewJob(panel, TestEnvironment.NewPath(".job"));
                DateTimePicker start = JobView.Field<DateTimePicker>(panel, "tpNewDate");
                Assert.True(start.Visible);

                // Its text starts with the chosen time, and the job saved after that has its first
                // sample exactly at the chosen start.
                start.Value = new DateTime(2024, 1, 2, 20, 0, 0);
                Assert.StartsWith("20:00:00", start.Text);
                string path = TestEnvironment.NewPath(".job");
                JobView.SaveNewJob(panel, path);
                VELLATRO job = new VELLATRO("Load", path);
                job.LoadMainData();
                Assert.Equal(new DateTime(2024, 1, 2, 20, 0, 0), Utility.UnixTimeStampToDateTime((double)job.DataTable.Rows[0]["Time"]));
                job.Dispose(false);
            }
            finally
            {
                panel.lnkBack_Click();
                panel.FindForm().Dispose();
            }
        }

        [Fact]
        public void Opening_a_job_shows_its_title_fills_the_menus_and_each_entry_shows_its_view()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Well A-12"));
            try
            {
                Assert.Equal("Well A-12", JobView.Field<Control>(panel, "lblJobTitle").Text);
                // A new job lists one user, the Main chart, the five fixed tables and the New
                // Report entry.
                Assert.Equal(new[] { "Test User" }, JobView.Captions(panel, "mnuUsers"));
                Assert.Equal(new[] { "Main" }, JobView.Captions(panel, "mnuCharts"));
                Assert.Equal(new[] { "Data", "Info", "Tags", "Steps", "Regions" }, JobView.Captions(panel, "mnuTables"));
                Assert.Equal(new[] { "New Report" }, JobView.Captions(panel, "mnuReports"));

                Control container = JobView.Field<Control>(panel, "pnlContainer");
                // Each view replaces what pnlContainer shows first; showing a table hides the
                // chart.
                JobView.Chart(panel);
                Assert.IsType<ucChart>(container.Controls[0]);
                JobView.ClickMenu(panel, "mnuTables", "Info");
                Assert.IsType<ucTable>(container.Controls[0]);
                Assert.False(JobView.Field<Control>(panel, "_chart").Visible);
                JobView.ClickMenu(panel, "mnuReports", "NewReport");
                Assert.IsType<ucReport>(container.Controls[0]);
                // The chosen entry is the highlighted one.
                Control entry = JobView.Entries(panel, "mnuTables").Single(c => c.Font.Bold);
                Assert.Equal("Info", entry.Tag);

                // A reload shows what was saved to the file since, in the menus and in the views.
                JobView.Field<VELLATRO>(panel, "_vellatro").SaveReport(false, "r1", "Daily", "");
                panel.ReloadJob();
                // ReloadJob works through tmrReload; the reload is over once that field is null
                // again.
                JobView.Pump(() => JobView.Field<object>(panel, "tmrReload") == null);
                Assert.Equal(new[] { "New Report", "Daily" }, JobView.Captions(panel, "mnuReports"));
                JobView.ClickMenu(panel, "mnuTables", "Info");
                // After the reload, the table view works on the same VELLATRO instance as the
                // panel.
                Assert.Same(JobView.Field<VELLATRO>(panel, "_vellatro"), JobView.Field<VELLATRO>(JobView.Field<ucTable>(panel, "_table"), "vellatro"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void An_invalid_job_file_shows_the_unknown_job_message_and_no_menu()
        {
            string path = TestEnvironment.NewPath(".efjob");
            // A text file with the job extension is not a job.
            File.WriteAllText(path, "not a job");
            pnlJob panel = JobView.Open(path);
            try
            {
                Assert.Equal(AppDictionary.pnlJob.Message.UnknownJob, JobView.Field<Control>(panel, "lblJobTitle").Text);
                Assert.Empty(JobView.Captions(panel, "mnuCharts"));
                Assert.Empty(JobView.Captions(panel, "mnuTables"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void An_info_row_is_added_edited_and_deleted_through_its_dialog()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Info job"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                // before counts the info rows the job already holds, so the checks below look only
                // at the change.
                int before = JobView.Items(chart, "btnInfo").Count;

                // Built with only the chart the dialog adds; given an Ind it edits or deletes that
                // row.
                frmAddInfo add = new frmAddInfo(chart);
                JobView.Field<Control>(add, "txtCaption").Text = "Crew";
                JobView.Field<Control>(add, "txtData").Text = "Shift B";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Info.Message.Saved }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                ucShowInfoItem item = JobView.Items(chart, "btnInfo").Last();
                Assert.Equal(before + 1, JobView.Items(chart, "btnInfo").Count);
                Assert.Equal("Crew", item.Caption);
                Assert.True(item.Editable);

                frmAddInfo edit = new frmAddInfo(chart, item.Ind);
                // FillForm is called directly since the dialog is never shown.
                JobView.Call(edit, "FillForm");
                Assert.Equal("Shift B", JobView.Field<Control>(edit, "txtData").Text);
                JobView.Field<Control>(edit, "txtData").Text = "Shift C";
                JobView.Answer(() => JobView.Click(edit, "btnSave_Click", "btnSave"));
                Assert.Equal("Shift C", JobView.Items(chart, "btnInfo").Last().Data);
                // The edit is in the job's own info row as well as in the chart's list.
                Assert.Equal("Shift C", JobView.Field<VELLATRO>(panel, "_vellatro").GetInfo(item.Ind)["Data"]);

                frmAddInfo delete = new frmAddInfo(chart, item.Ind);
                // Delete asks first, answered Yes, then reports the removal.
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Info.Message.AreUDelete, AppDictionary.pnlJob.Chart.Info.Message.Removed },
                    JobView.Answer(() => JobView.Click(delete, "btnDelete_Click", "btnDelete")));
                Assert.Equal(before, JobView.Items(chart, "btnInfo").Count);
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void The_info_dialog_refuses_an_empty_caption_and_empty_data()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Info rules"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                int before = JobView.Items(chart, "btnInfo").Count;
                frmAddInfo add = new frmAddInfo(chart);
                // A missing caption and data of spaces only are each refused with their own
                // message, and the list keeps its count.
                JobView.Field<Control>(add, "txtData").Text = "Shift B";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Info.Message.EnterCaption }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                JobView.Field<Control>(add, "txtCaption").Text = "Crew";
                JobView.Field<Control>(add, "txtData").Text = "  ";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Info.Message.EnterData }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                Assert.Equal(before, JobView.Items(chart, "btnInfo").Count);
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void A_tag_is_placed_on_a_picked_point_shown_on_the_chart_edited_and_deleted()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Tag job"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                // The 21st sample's time; Pick sends it to the page's handler in milliseconds.
                double time = JobView.DataTime(panel, 20);
                frmAddAnnotation add = new frmAddAnnotation(chart);
                // The button puts the dialog in pick mode; Pick then plays the page's answer on
                // the Pressure series at 1200.
                JobView.Click(add, "btnSelectPoint_Click", "btnSelectPoint");
                JobView.Pick(chart, add, time, "Pressure", "1200");
                Assert.Equal("Pressure", JobView.Field<Control>(add, "txtFieldTitle").Text);
                JobView.Field<Control>(add, "txtCaption").Text = "Pump on";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Annotation.Message.Saved }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));

                ucShowInfoItem tag = JobView.Items(chart, "btnTags").Single();
                Assert.Equal("Pump on", tag.Caption);
                // The tag's time is the sample's own time, in the default double formatting.
                Assert.Equal(time.ToString(), tag.Time);
                Assert.Equal("Pre21", tag.ChartID);

                // A click draws it on the chart, a second click takes it off.
                JobView.Click(tag, "item_Click", "lblCaption");
                Assert.True(tag.Selected);
                // Items drawn on the chart are the ones held in lstSelectedShowInfoItem.
                Assert.Single(JobView.Field<System.Collections.IList>(chart, "lstSelectedShowInfoItem"));
                JobView.Click(tag, "item_Click", "lblCaption");
                Assert.False(tag.Selected);
                Assert.Empty(JobView.Field<System.Collections.IList>(chart, "lstSelectedShowInfoItem"));

                frmAddAnnotation edit = new frmAddAnnotation(chart, tag.Ind);
                JobView.Call(edit, "FillForm");
                Assert.Equal("Pump on", JobView.Field<Control>(edit, "txtCaption").Text);
                JobView.Field<Control>(edit, "txtCaption").Text = "Pump off";
                JobView.Answer(() => JobView.Click(edit, "btnSave_Click", "btnSave"));
                Assert.Equal("Pump off", JobView.Items(chart, "btnTags").Single().Caption);

                frmAddAnnotation delete = new frmAddAnnotation(chart, tag.Ind);
                JobView.Answer(() => JobView.Click(delete, "btnDelete_Click", "btnDelete"));
                Assert.Empty(JobView.Items(chart, "btnTags"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void The_tag_dialog_refuses_a_missing_point_and_an_empty_caption()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Tag rules"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                frmAddAnnotation add = new frmAddAnnotation(chart);
                JobView.Field<Control>(add, "txtCaption").Text = "Pump on";
                // A caption without a picked point is refused with EnterTime; once a point is
                // picked, a caption of one space is refused with EnterCaption.
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Annotation.Message.EnterTime }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                JobView.Pick(chart, add, JobView.DataTime(panel, 5));
                JobView.Field<Control>(add, "txtCaption").Text = " ";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Annotation.Message.EnterCaption }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                Assert.Empty(JobView.Items(chart, "btnTags"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void A_step_is_added_from_two_picked_points_edited_and_deleted()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Step job"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                // Rows 10 and 40 give the step's start and end.
                double start = JobView.DataTime(panel, 10), end = JobView.DataTime(panel, 40);
                frmAddPlotBandStep add = new frmAddPlotBandStep(chart, null);
                // One handler serves both buttons; the sender decides which end the next pick
                // fills.
                JobView.Click(add, "btnSelectPoint_Click", "btnSelectStartPoint");
                JobView.Pick(chart, add, start);
                JobView.Click(add, "btnSelectPoint_Click", "btnSelectEndPoint");
                JobView.Pick(chart, add, end);
                JobView.Field<Control>(add, "txtCaption").Text = "Static 1";
                JobView.Field<ComboBox>(add, "cbType").SelectedIndex = 0;
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Step.Message.Saved }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));

                ucShowInfoItem step = JobView.Items(chart, "btnSteps").Single();
                Assert.Equal("Static 1", step.Caption);
                // Steps get ChartID "S" followed by their Ind, and EndTime holds the picked end in
                // seconds as text.
                Assert.Equal("S" + step.Ind, step.ChartID);
                Assert.Equal(end, double.Parse(step.EndTime));

                frmAddPlotBandStep edit = new frmAddPlotBandStep(chart, step.Ind);
                JobView.Call(edit, "FillForm");
                JobView.Field<Control>(edit, "txtCaption").Text = "Static 2";
                JobView.Answer(() => JobView.Click(edit, "btnSave_Click", "btnSave"));
                Assert.Equal("Static 2", JobView.Items(chart, "btnSteps").Single().Caption);

                // A dialog given the step's Ind deletes it; Answer handles whatever boxes the
                // delete shows.
                JobView.Answer(() => JobView.Click(new frmAddPlotBandStep(chart, step.Ind), "btnDelete_Click", "btnDelete"));
                Assert.Empty(JobView.Items(chart, "btnSteps"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void A_region_is_added_edited_and_deleted_and_refused_without_its_end()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Region job"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                frmAddPlotBandRegion add = new frmAddPlotBandRegion(chart, null);
                JobView.Click(add, "btnSelectPoint_Click", "btnSelectStartPoint");
                JobView.Pick(chart, add, JobView.DataTime(panel, 10));
                JobView.Field<Control>(add, "txtCaption").Text = "Flow";
                // The colour goes into the private field the colour picker would fill.
                JobView.SetField(add, "_Color", "#FF8080");
                // With only the start picked, saving is refused with EnterEnd.
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Region.Message.EnterEnd }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                JobView.Click(add, "btnSelectPoint_Click", "btnSelectEndPoint");
                JobView.Pick(chart, add, JobView.DataTime(panel, 30));
                JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave"));

                ucShowInfoItem region = JobView.Items(chart, "btnRegion").Single();
                Assert.Equal("Flow", region.Caption);
                Assert.Equal("#FF8080", region.Color);

                frmAddPlotBandRegion edit = new frmAddPlotBandRegion(chart, region.Ind);
                JobView.Call(edit, "FillForm");
                JobView.Field<Control>(edit, "txtCaption").Text = "Flow 2";
                JobView.Answer(() => JobView.Click(edit, "btnSave_Click", "btnSave"));
                Assert.Equal("Flow 2", JobView.Items(chart, "btnRegion").Single().Caption);

                JobView.Answer(() => JobView.Click(new frmAddPlotBandRegion(chart, region.Ind), "btnDelete_Click", "btnDelete"));
                Assert.Empty(JobView.Items(chart, "btnRegion"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void A_manual_depth_is_added_edited_and_deleted_on_a_job_without_depths()
        {
            // The job is made without the log so it has no depths of its own.
            pnlJob panel = JobView.Open(JobView.MakeJob("Depth job", false));
            try
            {
                ucChart chart = JobView.Chart(panel);
                frmAddDepth add = new frmAddDepth(chart, null);
                JobView.Click(add, "btnSelectPoint_Click", "btnSelectPoint");
                JobView.Pick(chart, add, JobView.DataTime(panel, 15));
                // The depth is typed in the display unit; each change starts a chart reload, so
                // Reloaded waits before the list is read.
                JobView.Field<Control>(add, "txtDepth").Text = "321.5";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Depth.Message.Saved }, JobView.Answer(() => JobView.Click(add, "btnSave_Click", "btnSave")));
                JobView.Reloaded(chart);

                ucShowInfoItem depth = JobView.Items(chart, "btnManualDepth").Single();
                // The caption is the depth as typed, a space and the depth unit's symbol.
                Assert.Equal("321.5 " + Utility.MetricInfo.GetSymbol("Depth"), depth.Caption);
                // The pick on row 15 gives the item Ind 16.
                Assert.Equal(16, depth.Ind);

                frmAddDepth edit = new frmAddDepth(chart, depth.Ind);
                JobView.Field<Control>(edit, "txtDepth").Text = "300";
                JobView.Answer(() => JobView.Click(edit, "btnSave_Click", "btnSave"));
                JobView.Reloaded(chart);
                Assert.Equal("300 " + Utility.MetricInfo.GetSymbol("Depth"), JobView.Items(chart, "btnManualDepth").Single().Caption);

                JobView.Answer(() => JobView.Click(new frmAddDepth(chart, depth.Ind), "btnDelete_Click", "btnDelete"));
                JobView.Reloaded(chart);
                Assert.Empty(JobView.Items(chart, "btnManualDepth"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void Save_As_stores_the_chart_with_its_picture_range_and_items_Save_overwrites_it_and_Delete_removes_it()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Chart job"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                VELLATRO v = JobView.Field<VELLATRO>(panel, "_vellatro");
                double start = JobView.DataTime(panel, 10);
                // The step is inserted through the chart and then selected, so the saved chart
                // records it.
                chart.InsertStep(null, start, start + 5, "Static", 100, "Static");
                ucShowInfoItem step = JobView.Items(chart, "btnSteps").Single();
                JobView.Click(step, "item_Click", "lblCaption");

                JobView.Field<Control>(chart, "txtCaption").Text = "Overview";
                // btnSaveChart_Click serves both buttons; sent by btnSaveAsChart it makes a new
                // chart. RunCaptureChart then plays the page's reply, whose Min and Max in
                // milliseconds become StartTime and EndTime in seconds: 1000 gives 1.0, 5000 gives
                // 5.0.
                JobView.Click(chart, "btnSaveChart_Click", "btnSaveAsChart");
                // Cross-thread calls checked, as under a debugger: the capture is not left waiting for the UI thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                try { chart.RunCaptureChart("{\"Min\":1000,\"Max\":5000,\"Legend\":\"Pressure\"}"); }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
                Assert.Equal(new[] { "Main", "Overview" }, JobView.Captions(panel, "mnuCharts"));
                // The new chart's id is the Tag of the second menu entry.
                string id = (string)JobView.Entries(panel, "mnuCharts")[1].Tag;
                DataRow saved = v.GetChart(id);
                Assert.NotEmpty((byte[])saved["Picture"]);
                Assert.Equal(1.0, Convert.ToDouble(saved["StartTime"]));
                Assert.Equal(5.0, Convert.ToDouble(saved["EndTime"]));
                // MoreInfo lists each selected item as its table name, a bar and its Ind.
                Assert.Equal("Steps|" + step.Ind, saved["MoreInfo"]);

                JobView.Field<Control>(chart, "txtCaption").Text = "Overview 2";
                // Sent by btnSaveChart the click overwrites the open chart: same id, the new
                // caption, and an end of 6000 ms read as 6.0.
                JobView.Click(chart, "btnSaveChart_Click", "btnSaveChart");
                chart.RunCaptureChart("{\"Min\":2000,\"Max\":6000,\"Legend\":\"\"}");
                Assert.Equal(new[] { "Main", "Overview 2" }, JobView.Captions(panel, "mnuCharts"));
                Assert.Equal(6.0, Convert.ToDouble(v.GetChart(id)["EndTime"]));

                // The saved chart is opened from the menu so that Delete removes it from the file
                // and the menu.
                JobView.ClickMenu(panel, "mnuCharts", id);
                JobView.Answer(() => JobView.Click(chart, "btnDelete_Click", "btnDeleteChart"));
                Assert.Equal(new[] { "Main" }, JobView.Captions(panel, "mnuCharts"));
            }
            finally { JobView.Close(panel); }
        }

        [Fact]
        public void Saving_a_chart_refuses_an_empty_caption()
        {
            pnlJob panel = JobView.Open(JobView.MakeJob("Chart rules"));
            try
            {
                ucChart chart = JobView.Chart(panel);
                JobView.Field<Control>(chart, "txtCaption").Text = " ";
                Assert.Equal(new[] { AppDictionary.pnlJob.Chart.Message.EnterCaption },
                    JobView.Answer(() => JobView.Click(chart, "btnSaveChart_Click", "btnSaveAsChart")));
                // Busy is still false after the refusal, so no capture was left running.
                Assert.False(JobView.Field<bool>(chart, "Busy"));
            }
            finally { JobView.Close(panel); }
        }
    }
}
