/*
 * Runs MQG against the simulated gauge in the order the connection panel uses: connect, check the
 * tool, start a timed job, follow its status events, stop it, export its files, and upgrade the
 * tool in boot mode. Connect logs a user in first so the job row belongs to that user, then calls
 * Inits before Connect. The lists shared with the CheckedStatus handler are only touched under
 * their own lock, and WaitFor polls them with a deadline so a silent gauge fails instead of
 * hanging. The exported .inf file is then fed to the Info Test form through its file dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Class.Events;
using Xunit;
using static SelvoNo.Tests.JobView;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The gauge jobs through MQG, as the connection panel calls it, against the simulated gauge.
    /// </summary>
    public class GaugeTests
    {
        /// <summary>
        /// Returns a connected MQG, or fails the test with mqg.Message as the reason.
        /// </summary>
        private static MQG Connect()
        {
            TestEnvironment.LogIn("gauger");
            MQG mqg = new MQG();
            mqg.Inits();
            mqg.Connect();
            Assert.True(mqg.IsConnected, mqg.Message);
            return mqg;
        }

        /// <summary>
        /// Polls every 100 ms; returns false once the deadline has passed with the condition still
        /// false.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        [Fact]
        public void A_job_is_started_sampled_stopped_and_exported()
        {
            MQG mqg = Connect();
            Assert.False(mqg.IsBootMode());
            Assert.True(mqg.IsMQGDevice());
            Assert.Equal("", mqg.CheckSensorInfo());
            mqg.GetLastJob();

            List<MQG.DeviceState> states = new List<MQG.DeviceState>();
            List<double> pressures = new List<double>();
            bool finished = false;
            mqg.CheckedStatus += (sender, e) =>
            {
                lock (states) states.Add(e.State);
                double time = 0, pressure = 0, temperature = 0;
                string message = "";
                // Each status event also reads one sample; readings with a pressure of 0 are not
                // kept.
                if (mqg.ReadDeviceData(ref time, ref pressure, ref temperature, ref message) && pressure != 0)
                    lock (pressures) pressures.Add(pressure);
            };
            mqg.FinishedJob += () => finished = true;

            // Half a second of delay, a half-second period and four samples; starting also writes
            // a job row under CurrentOperationKey.
            Assert.True(mqg.StartJob(new MQG.Job { Delay = 0.5, Period = 0.5, Count = 4 }));
            Assert.NotNull(DBUtility.getInstance().GetJobInfo(mqg.CurrentOperationKey));
            // a second start while the job waits for its trigger is refused by the gauge's erase
            // and returns at once, leaving the job running
            Task<bool> again = Task.Run(() => mqg.StartJob(new MQG.Job { Delay = 0.5, Period = 0.5, Count = 4 }));
            // Wait(5000) bounds the refused start so that a blocked call fails the test.
            Assert.True(again.Wait(5000));
            Assert.False(again.Result);
            Assert.True(WaitFor(() => { lock (states) return states.Contains(MQG.DeviceState.MQG_STATE_STOPPED); }, 20));
            lock (states)
            {
                // The gauge must report WSTART before STARTED in the recorded order.
                Assert.True(states.IndexOf(MQG.DeviceState.MQG_STATE_WSTART) < states.IndexOf(MQG.DeviceState.MQG_STATE_STARTED));
            }
            // At least two samples arrived and the pressure changed between the first and the
            // last.
            lock (pressures) Assert.True(pressures.Count >= 2 && pressures[0] != pressures[pressures.Count - 1]);

            Assert.True(mqg.StopJob());
            Assert.True(WaitFor(() => finished, 20));
            lock (states) Assert.Contains(MQG.DeviceState.MQG_STATE_WSTOP, states);
            Assert.True(mqg.LastJob.Finished);
            Assert.True(mqg.LastJob.IsMyJob);
            // Once finished, the job row holds an InfoE3 block.
            Assert.NotNull(DBUtility.getInstance().GetJobInfo(mqg.LastJob.OperationKey)["InfoE3"] as byte[]);

            string path = TestEnvironment.NewPath(".cmp");
            Assert.Equal("Export job successfully", mqg.Export(path));
            // Export writes sibling files named from the path minus its four-character .cmp
            // extension.
            string name = path.Substring(0, path.Length - 4);
            // Expected sizes: a 256-byte .cal, an .inf of 150-byte records, six here, so 900
            // bytes, and a .cmp of 12 bytes per sample, 4 × 12 = 48.
            Assert.Equal(256, new FileInfo(name + ".cal").Length);
            Assert.Equal(0, new FileInfo(name + ".inf").Length % 150);
            Assert.Equal(6 * 150, new FileInfo(name + ".inf").Length);
            Assert.Equal(4 * 12, new FileInfo(name + ".cmp").Length);
            // A path without an extension is refused with a message other than the success one.
            Assert.NotEqual("Export job successfully", mqg.Export(Path.Combine(TestEnvironment.Folder, "noextension")));
            Assert.True(mqg.Shutdown());

            // The Info Test form reads the snapshots and names the fault of a file cut short.
            frmTest infoTest = new frmTest();
            infoTest.Show();
            string cut = TestEnvironment.NewPath(".inf");
            // A copy cut to 160 bytes holds one whole 150-byte record and a 10-byte tail; the form
            // shows no message box for the full file and exactly one for the cut copy.
            File.WriteAllBytes(cut, File.ReadAllBytes(name + ".inf").Take(160).ToArray());
            // read answers the form's open-file dialog with the given path while its button
            // handler runs, and returns the texts of the message boxes it shows.
            Func<string, List<string>> read = inf => Answer(() => AnswerFile(Field<OpenFileDialog>(infoTest, "openFileDialog1"), inf,
                () => Click(infoTest, "metroButton2_Click", "metroButton2")));
            Assert.Empty(read(name + ".inf"));
            Assert.Single(read(cut));
            infoTest.Dispose();
        }

        [Fact]
        public void The_tool_is_upgraded_in_boot_mode_and_comes_back()
        {
            MQG mqg = Connect();
            Assert.True(mqg.IsMQGDevice());
            // Erase, switch to boot mode, then a fresh Connect, after which the tool answers in
            // boot mode.
            mqg.Erase();
            mqg.GoAppToBootMode();
            mqg.Connect();
            Assert.True(mqg.IsBootMode());

            // A path with no file behind it does not upgrade.
            Assert.NotEqual("Finish", mqg.Upgrade(TestEnvironment.NewPath(".CRP")));

            string file = TestEnvironment.NewPath(".CRP");
            // A 1024-byte image upgrades; the last progress event reports 100, and the tool comes
            // back connected in application mode.
            File.WriteAllBytes(file, new byte[1024]);
            List<int> progress = new List<int>();
            mqg.UpgradingStatus += (sender, e) => progress.Add(e.ProgressPercent);
            Assert.True(mqg.IsBootMode());
            Assert.Equal("Finish", mqg.Upgrade(file));
            Assert.Equal(100, progress[progress.Count - 1]);
            Assert.True(mqg.IsConnected);
            Assert.False(mqg.IsBootMode());
            Assert.True(mqg.Shutdown());
        }
    }
}
