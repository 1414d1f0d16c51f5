/*
 * Puts the connection panel on a shown owner form and drives it against the simulated gauge by
 * calling its click handlers directly, then waits on visible controls and the gauge's state. The
 * panel tests share one setup and one teardown: OpenAndConnect logs in, resets the unit settings,
 * opens the owner, slides the panel in and clicks connect. Close goes back, slides the panel out
 * and closes the owner. Close also restores the static cross-thread check and the unit settings,
 * so no test leaks them into the next one. The last test works on the status button alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SelvoNo.Class;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using Xunit;
using static SelvoNo.Tests.JobView;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The connection panel on an owner form against the simulated gauge, driven through its own
    /// handlers as clicks would drive them.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Gives the current Text of the panel's control that is stored under that name.
        /// </summary>
        private static string Text(pnlConnection panel, string label)
        {
            return Field<Control>(panel, label).Text;
        }

        /// <summary>
        /// Control.Visible is also false while any parent is hidden, so a control on a hidden page
        /// reads as not shown.
        /// </summary>
        private static bool Shown(pnlConnection panel, string control)
        {
            return Field<Control>(panel, control).Visible;
        }

        /// <summary>
        /// Order matters: the units and form size are set before the panel is built, and the
        /// connect click comes only after the panel has a window handle.
        /// </summary>
        private static pnlConnection OpenAndConnect()
        {
            TestEnvironment.LogIn("connector");
            Utility.MetricInfo = new Metrics();
            Utility.FormSize = new Size(1000, 700);
            Form owner = new Form { Size = new Size(1000, 780), Padding = new Padding(0, 80, 0, 0) };
            owner.Show();
            pnlConnection panel = new pnlConnection(owner);
            panel.swipe(true);
            // Waits here because the connect click below needs the panel to have a window handle
            // first.
            Pump(() => panel.IsHandleCreated);

            // the connect task leaves the controls to their own thread; Close turns the check off
            Control.CheckForIllegalCrossThreadCalls = true;
            // Connecting ends on either the settings page or the upgrade page. The second wait
            // holds until the button unlocks, because a locked status button ignores clicks (see
            // the last test), and a test's next click would then do nothing.
            Call(Field<ucConnectStatus>(panel, "btnConnectStatus"), "ucConnectStatus_Click", null, EventArgs.Empty);
            Pump(() => Shown(panel, "pnlSetting") || Shown(panel, "pnlUpgrade"));
            Pump(() => !Field<ucConnectStatus>(panel, "btnConnectStatus").Lock);
            return panel;
        }

        /// <summary>
        /// Back is clicked while the owner form is still open. The cross-thread check and
        /// MetricInfo are static, so they are reset here, or a later test would inherit the check
        /// and the bar/°F units set in the first test.
        /// </summary>
        private static void Close(pnlConnection panel)
        {
            Form owner = (Form)panel.Parent;
            panel.lnkBack_Click();
            panel.swipe(false);
            owner.Close();
            Control.CheckForIllegalCrossThreadCalls = false;
            Utility.MetricInfo = new Metrics();
        }

        /// <summary>
        /// Fills the three job boxes as text, so bad input such as "-1" or "" can be typed in just
        /// as a user would.
        /// </summary>
        private static void SetJob(pnlConnection panel, string delay, string period, string count)
        {
            Field<Control>(panel, "txtDelay").Text = delay;
            Field<Control>(panel, "txtPeriod").Text = period;
            Field<Control>(panel, "txtCount").Text = count;
        }

        [Fact]
        public void A_job_is_started_watched_stopped_exported_and_erased_by_going_to_upgrade()
        {
            pnlConnection panel = OpenAndConnect();
            MQG mqg = Field<MQG>(panel, "_mqg");
            try
            {
                Assert.True(mqg.IsConnected);
                Pump(() => Text(panel, "lblTimer").StartsWith("Time : "));

                // A count of -1, and then an empty count, must both be refused; the start button
                // still showing means no job began.
                SetJob(panel, "0.5", "0.5", "-1");
                Click(panel, "btnStartJob_Click", "btnStartJob");
                Assert.True(Shown(panel, "btnStartJob"));
                SetJob(panel, "0.5", "0.5", "");
                Click(panel, "btnStartJob_Click", "btnStartJob");
                Assert.True(Shown(panel, "btnStartJob"));

                // the monitor shows bar and ° F; the delay keeps the gauge on one reading until
                // its first sample
                Utility.MetricInfo = TestEnvironment.DisplayUnits();
                // With a count of 3, the gauge's last job is expected to hold 3 samples; the
                // 3-second delay sets the start of sampling.
                SetJob(panel, "3", "0.5", "3");
                Click(panel, "btnStartJob_Click", "btnStartJob");
                Assert.Equal(3, mqg.LastJob.Count);
                Pump(() => Text(panel, "lblMsgState") == AppDictionary.pnlConnection.Message.PushStartTrigger);
                Pump(() => Shown(panel, "pnlMonitoring"));
                // the monitor's first poll decodes live values and hands them to the page
                Pump(() => Field<System.Threading.Timer>(panel, "tmr") != null && !Field<bool>(panel, "BusyPoint"));
                // NumFail still at 0 means the first poll read the gauge without a failure.
                Assert.Equal(0, Field<int>(panel, "NumFail"));
                double time = 0, pressure = 0, temperature = 0;
                string message = "";
                // ReadDeviceData fills the three values by ref; the pressure and temperature are
                // kept for the unit check made after the job.
                Assert.True(mqg.ReadDeviceData(ref time, ref pressure, ref temperature, ref message));
                // The chart is expected to be 40 px narrower and 30 px lower than the browser
                // control; a browser 800 wide gives "760px".
                JObject chart = JObject.Parse(Field<string>(panel, "ChartParam"));
                Assert.Equal((panel.wbChart.Width - 40) + "px", (string)chart["width"]);
                Assert.Equal((panel.wbChart.Height - 30) + "px", (string)chart["height"]);
                // The series is taken now, during monitoring, so the later check sees the first
                // polled point.
                JToken series = chart["Series"];
                Pump(() => Text(panel, "lblMsgState") == AppDictionary.pnlConnection.Message.FinishJob);

                // stopping ends the job; the finished job is exported on its own, its save dialog answered
                string auto = TestEnvironment.NewPath(".cmp");
                // Answer collects the messages shown while the block runs, and AnswerFile answers
                // the save dialog with the given path. Stopping the job exports it unasked, so the
                // wait gets a longer 30-second limit for the .cmp file to appear and the panel to
                // go idle.
                List<string> shown = Answer(() => AnswerFile(Field<SaveFileDialog>(panel, "dlgSaveFile"), auto, () =>
                {
                    Click(panel, "btnStopJob_Click", "btnStopJob");
                    Pump(() => Text(panel, "lblMsgState") == AppDictionary.pnlConnection.Message.PushStopTrigger);
                    Pump(() => File.Exists(Path.ChangeExtension(auto, ".cmp")) && !Field<bool>(panel, "Busy"), 30000);
                }));
                Assert.Contains("Export job successfully", shown);
                // The expected size is the job's count of 3 times 12, which is 36 bytes.
                Assert.Equal(3 * 12, new FileInfo(auto).Length);

                // the idle layout brings the settings back with the export button
                Pump(() => Shown(panel, "pnlSetting") && Shown(panel, "btnExportJob") && !Shown(panel, "pnlMonitoring"));
                // the monitor's first point was the gauge's reading in bar and ° F
                Assert.Equal(Utility.MetricInfo.ConvertValue("Pressure", pressure), (double)series[0]["data"][0]["y"], 6);
                Assert.Equal(Utility.MetricInfo.ConvertValue("Temperature", temperature), (double)series[1]["data"][0]["y"], 6);
                // An export by the button must show exactly one message and write the .cal, .inf
                // and .cmp files next to the chosen path.
                string byButton = TestEnvironment.NewPath(".cmp");
                shown = Answer(() => AnswerFile(Field<SaveFileDialog>(panel, "dlgSaveFile"), byButton,
                    () => Click(panel, "btnExportJob_Click", "btnExportJob")));
                Assert.Equal(new[] { "Export job successfully" }, shown);
                foreach (string extension in new[] { ".cal", ".inf", ".cmp" })
                    Assert.True(File.Exists(Path.ChangeExtension(byButton, extension)));

                // Go to Upgrade erases the finished job once the user agrees; after the upgrade the
                // panel holds no last job and offers no export.
                Assert.Equal(new[] { AppDictionary.pnlConnection.Message.AreUDeleteJob },
                    Answer(() => Click(panel, "btnGoToBoot_Click", "btnGoToBoot")));
                // The job is gone as soon as the delete is confirmed, before the upgrade page
                // shows.
                Assert.Null(mqg.LastJob);
                Pump(() => Shown(panel, "pnlUpgrade"));
                // A 512-byte firmware file is accepted; the panel returns to settings with no
                // export button, since no job is left.
                string firmware = TestEnvironment.NewPath(".CRP");
                File.WriteAllBytes(firmware, new byte[512]);
                AnswerFile(Field<OpenFileDialog>(panel, "dlgOpenFile"), firmware, () => Click(panel, "btnUpgrade_Click", "btnUpgrade"));
                Pump(() => Shown(panel, "pnlSetting"));
                Assert.False(Shown(panel, "btnExportJob"));
                Assert.Null(mqg.LastJob);
            }
            finally
            {
                Close(panel);
            }
        }

        [Fact]
        public void The_tool_goes_to_upgrade_comes_back_and_is_upgraded()
        {
            pnlConnection panel = OpenAndConnect();
            MQG mqg = Field<MQG>(panel, "_mqg");
            try
            {
                // No last job exists here, so the messages shown on going to boot are answered but
                // not checked.
                Answer(() => Click(panel, "btnGoToBoot_Click", "btnGoToBoot"));
                Pump(() => Shown(panel, "pnlUpgrade"));
                Assert.Equal("MQG", Text(panel, "lblDeviceName"));

                Click(panel, "btnGoToApp_Click", "btnGoToApp");
                Pump(() => Shown(panel, "pnlSetting"));
                Assert.False(mqg.IsBootMode());

                Answer(() => Click(panel, "btnGoToBoot_Click", "btnGoToBoot"));
                Pump(() => Shown(panel, "pnlUpgrade"));
                // a refused firmware file leaves the upgrade open to another try
                string empty = TestEnvironment.NewPath(".CRP");
                // A zero-length firmware file is refused with a message, and the upgrade stays
                // open. A 512-byte file then succeeds with the progress bar full, which shows the
                // first refusal left nothing behind.
                File.WriteAllBytes(empty, new byte[0]);
                AnswerFile(Field<OpenFileDialog>(panel, "dlgOpenFile"), empty, () => Click(panel, "btnUpgrade_Click", "btnUpgrade"));
                Assert.Equal("Firmware file is empty", Text(panel, "lblMsgUpgrade"));
                string file = TestEnvironment.NewPath(".CRP");
                File.WriteAllBytes(file, new byte[512]);
                AnswerFile(Field<OpenFileDialog>(panel, "dlgOpenFile"), file, () => Click(panel, "btnUpgrade_Click", "btnUpgrade"));
                Assert.Equal(AppDictionary.pnlConnection.Message.Upgraded, Text(panel, "lblMsgUpgrade"));
                Assert.Equal(100, Field<ProgressBar>(panel, "prgUpgrade").Value);
                Pump(() => Shown(panel, "pnlSetting"));
            }
            finally
            {
                Close(panel);
            }
        }

        [Fact]
        public void Disconnect_and_back_shut_the_tool_down_and_log_its_messages()
        {
            pnlConnection panel = OpenAndConnect();
            MQG mqg = Field<MQG>(panel, "_mqg");
            ucConnectStatus button = Field<ucConnectStatus>(panel, "btnConnectStatus");
            // A second click on the status button disconnects; the test waits until both the gauge
            // is disconnected and the settings page is gone.
            Call(button, "ucConnectStatus_Click", null, EventArgs.Empty);
            Pump(() => !mqg.IsConnected && !Shown(panel, "pnlSetting"));
            Assert.False(button.Connected);

            bool closed = false;
            // CloseForm must be raised at some point during Close.
            panel.CloseForm += (s, e) => closed = true;
            Close(panel);
            Assert.True(closed);

            // The writer is flushed so that buffered lines reach the file. The log is opened with
            // FileShare.ReadWrite because the logger's writer still holds the file open.
            Field<StreamWriter>(Logger.GetLogger(), "logWriter").Flush();
            using (StreamReader log = new StreamReader(new FileStream(Path.Combine(TestEnvironment.Folder, "ES.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("Found COM Port", log.ReadToEnd());
        }

        [Fact]
        public void A_locked_status_button_ignores_clicks()
        {
            using (Form owner = new Form())
            {
                ucConnectStatus button = new ucConnectStatus();
                owner.Controls.Add(button);
                owner.Show();
                int changed = 0;
                button.Changed += (s, e) => changed++;

                // Lock is set from a worker thread, as the connect task does. Connected staying
                // false shows that the locked click did nothing. Changed counting only 1 after the
                // unlocked click confirms that the locked click raised no event.
                Task.Run(() => button.Lock = true).Wait();
                Call(button, "ucConnectStatus_Click", null, EventArgs.Empty);
                Assert.False(button.Connected);
                Task.Run(() => button.Lock = false).Wait();
                Call(button, "ucConnectStatus_Click", null, EventArgs.Empty);
                Assert.True(button.Connected);
                Assert.Equal(1, changed);
            }
        }
    }
}
