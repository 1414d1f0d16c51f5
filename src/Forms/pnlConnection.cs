/*
 * Connects to a device through MQG and switches this panel between layouts that follow the state
 * the device reports. The user toggles the connect-status control, and a background task connects.
 * By the device's mode, the task then shows either the upgrade panel (boot mode) or the job
 * settings panel (app mode). MQG status, upgrade-progress and job-finished events are turned into
 * panel and button visibility by ChangeMode and the handlers, while the Busy flag keeps the button
 * handlers from overlapping. When a job starts, a WebBrowser page draws a chart, and a thread-pool
 * timer reads one pressure and temperature sample per period and pushes it to the page script. The
 * panel also drops mouse wheel messages for the whole application once it has loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Class.Events;
using Newtonsoft.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;

namespace SelvoNo.Forms
{
    public partial class pnlConnection : UserControls.pnlSlider, IMessageFilter
    {
        /// <summary>
        /// Device object that every handler goes through; it is null until the Load handler creates
        /// it and subscribes to its events.
        /// </summary>
        MQG _mqg = null;
        /// <summary>
        /// Owning form; its InvokeRequired and Invoke tell whether the current thread is the UI
        /// thread and move UI work onto it.
        /// </summary>
        Form _owner = null;
        /// <summary>
        /// Set while a start, stop, export or mode-switch call runs; each of those handlers returns
        /// at once while it is set, so a second click during a long device call does nothing.
        /// </summary>
        bool Busy = false;

        /// <summary>
        /// Win32 message id of a mouse wheel turn, matched in PreFilterMessage.
        /// </summary>
        const int WM_MOUSEWHEEL = 0x020A;

        // Swallow mouse wheel messages
        public bool PreFilterMessage(ref Message m)
        {
            // Returning true consumes the message before any control sees it; because the filter
            // is registered with Application.AddMessageFilter, this applies to the application's
            // whole message loop, not only this panel.
            if (m.Msg == WM_MOUSEWHEEL)
                return true;
            else
                return false;
        }

        #region "----- Signal Monitoring -----"

        #region ScriptManager
        /// <summary>
        /// WebBrowser.ObjectForScripting accepts only a COM-visible object, so this attribute is
        /// what lets the chart page's script reach this class through window.external.
        /// </summary>
        [ComVisibleAttribute(true)]
        public class ScriptManager
        {
            /// <summary>
            /// Panel handed in when the browser is set up in the Load handler.
            /// </summary>
            pnlConnection mForm;
            public ScriptManager(pnlConnection form)
            {
                mForm = form;
            }
        }
        #endregion

        /// <summary>
        /// Hosts the chart page; the Load handler recreates it and docks it inside pnlMonitoring.
        /// </summary>
        public WebBrowser wbChart;
        /// <summary>
        /// JSON passed to the page's ShowChart function; built by InitsMonitor.
        /// </summary>
        string ChartParam = "";
        /// <summary>
        /// Chart width and height in pixels, taken in InitsMonitor from the browser size minus
        /// margins.
        /// </summary>
        int ChartWidth = 0;
        int ChartHeight = 0;
        /// <summary>
        /// Axis names in the order their axes were built, so a column's position here is its axis
        /// index on the chart; filled by GetYAxisData, read by GetYAxisIndex.
        /// </summary>
        List<string> YAxis;
        /// <summary>
        /// Sampling timer; null means no monitor is running, which both StartMonitorTimer and
        /// StopMonitorTimer rely on.
        /// </summary>
        System.Threading.Timer tmr;

        /// <summary>
        /// Charted quantities in axis and series order: Pressure gets index 0, Temperature index 1.
        /// </summary>
        string[] Columns = new[] { "Pressure", "Temperature" };

        /// <summary>
        /// Poll interval in milliseconds; StartMonitorTimer overwrites it from the job period
        /// before each use.
        /// </summary>
        int Interval = 10000;

        /// <summary>
        /// True while the chart panel is shown; the STARTED status checks it so the chart is built
        /// only when not already showing.
        /// </summary>
        private bool ActiveMonitoting
        {
            get { return pnlMonitoring.Visible; }
        }

        /// <summary>
        /// Delay in seconds, or null when the text is not a number or is under 0.5; a null makes
        /// btnStartJob_Click do nothing. "0.3" gives null, "2" gives 2.
        /// </summary>
        private double? Delay
        {
            get
            {
                try
                {
                    // Double.Parse follows the current culture, so which decimal separator is
                    // accepted depends on system settings.
                    Double val = Double.Parse(txtDelay.Text);
                    if (val < (0.5))
                        return null;

                    return val;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike Delay, a value under 0.5 is raised to 0.5 instead of rejected: "0.2" gives 0.5,
        /// and only unparseable text gives null.
        /// </summary>
        private double? Period
        {
            get
            {
                try
                {
                    Double val = Double.Parse(txtPeriod.Text);
                    if (val < (0.5))
                        return 0.5;
                    else
                        return val;
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Negative or unparseable text gives null; zero is accepted and passed on to the job.
        /// </summary>
        private int? Count
        {
            get
            {
                try
                {
                    // Text that int.Parse rejects, including values beyond int range, falls to the
                    // catch and gives null.
                    int val = int.Parse(txtCount.Text);
                    if (val < 0)
                        return null;

                    return val;
                }
                catch
                {
                    return null;
                }
            }
        }

        #endregion

        /// <summary>
        /// The owner is passed to the slider base and also kept for cross-thread Invoke.
        /// </summary>
        public pnlConnection(Form owner)
            : base(owner)
        {
            // Controls must exist before the dictionary texts below replace their designer
            // captions.
            InitializeComponent();

            #region "----- Label -----"

            // Captions come from AppDictionary, so the designer texts are only placeholders.
            lblUpgradeDesc.Text = AppDictionary.pnlConnection.Labels.UpgradeDesc;
            titDeviceName.Text = AppDictionary.pnlConnection.Labels.DeviceName;
            titVersion.Text = AppDictionary.pnlConnection.Labels.Version;
            btnUpgrade.Text = AppDictionary.pnlConnection.Buttons.Upgrade;
            btnGoToApp.Text = AppDictionary.pnlConnection.Buttons.GoToApp;

            lblSettingDesc.Text = AppDictionary.pnlConnection.Labels.SettingDesc;
            titDelay.Text = AppDictionary.pnlConnection.Labels.Delay;
            titPriod.Text = AppDictionary.pnlConnection.Labels.Period;
            titCount.Text = AppDictionary.pnlConnection.Labels.Count;
            btnStartJob.Text = AppDictionary.pnlConnection.Buttons.Start;
            btnStopJob.Text = AppDictionary.pnlConnection.Buttons.Stop;
            // Both stop buttons share one caption, as they share one click handler.
            btnStopJobMonitor.Text = AppDictionary.pnlConnection.Buttons.Stop;
            btnExportJob.Text = AppDictionary.pnlConnection.Buttons.ExportJob;
            btnGoToBoot.Text = AppDictionary.pnlConnection.Buttons.GoToBoot;
            #endregion
            _owner = owner;

        }

        /// <summary>
        /// Order matters: the layout starts disconnected, the device object is created before any
        /// connect click can use it, and the chart browser and wheel filter are set up last.
        /// </summary>
        private void pnlConnection_Load(object sender, EventArgs e)
        {
            Utility.SetTransparentPanel(ref panelConnect);
            Utility.SetTransparentPanel(ref pnlSetting);
            Utility.SetTransparentPanel(ref pnlUpgrade);
            // The Disconnect layout touches no MQG member, so it is valid before _mqg exists.
            ChangeMode("Disconnect");
            // Puts the setting panel in the upgrade panel's place; ChangeMode shows only one of
            // them at a time, Boot the upgrade panel and App the setting panel.
            pnlSetting.Location = new Point(pnlSetting.Location.X, pnlUpgrade.Location.Y);

            // Assign event of TextBox control
            txtDelay.KeyPress += new KeyPressEventHandler(TextBoxUtility.TextBox_KeyPress);
            txtPeriod.KeyPress += new KeyPressEventHandler(TextBoxUtility.TextBox_KeyPress);
            txtCount.KeyPress += new KeyPressEventHandler(TextBoxUtility.TextBox_KeyPress);

            // Initial class
            try
            {
                // If creation or Inits throws, the error text is shown and the connect control is
                // locked, so no connection can start.
                _mqg = new MQG();
                _mqg.Inits();
                // Assign Events of MQG class
                _mqg.CheckedStatus += new MQG.CheckStatusEventHandler(_mqg_CheckedStatus);
                _mqg.UpgradingStatus += new MQG.UpgradeStatusEventHandler(_mqg_UpgradingStatus);
                // FinishedJob leads to an automatic export prompt; see _mqg_FinishedJob.
                _mqg.FinishedJob += new MQG.FinishJobEventHandler(_mqg_FinishedJob);
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
                // Set after the earlier ChangeMode call, which clears any lock when it ends.
                this.btnConnectStatus.Lock = true;
            }
            // Runs whether or not the device setup above succeeded.
            Utility.ExtractAsset();

            #region "----- Setup monitoring -----"

            // Drops a browser left from an earlier load, so the panel holds a single chart
            // browser.
            if (pnlMonitoring.Controls.Count == 1)
                pnlMonitoring.Controls.RemoveAt(0);
            wbChart = null;
            wbChart = new WebBrowser();
            pnlMonitoring.Controls.Add(wbChart);
            wbChart.Dock = DockStyle.Fill;
            // Script error dialogs, the context menu and drag-drop are turned off, so the page
            // acts only as a chart surface.
            wbChart.ScriptErrorsSuppressed = true;
            wbChart.IsWebBrowserContextMenuEnabled = false;
            wbChart.AllowWebBrowserDrop = false;
            wbChart.Url = new Uri(Utility.MonitorUrl);
            // Makes ScriptManager reachable from page script as window.external.
            wbChart.ObjectForScripting = new ScriptManager(this);
            // When loading finishes, the panel is hidden again until monitoring begins.
            wbChart.DocumentCompleted += WbChart_DocumentCompleted;
            #endregion

            // From here wheel messages are filtered; see PreFilterMessage.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Only a finished job that MQG marks as this application's own leads to an export.
        /// </summary>
        void _mqg_FinishedJob()
        {
            if (_mqg.LastJob.Finished && _mqg.LastJob.IsMyJob)
            {
                // Runs on a pool thread and waits one second before the export; btnExportJob_Click
                // moves the dialog back to the owner's thread.
                Task.Factory.StartNew(() =>
                {
                    Task.Delay(1000).Wait();
                    ExportingJob();
                });
            }
        }

        /// <summary>
        /// Takes the same path as a click on Export Job, including the Busy check, so an export
        /// already running makes this call do nothing.
        /// </summary>
        void ExportingJob()
        {
            btnExportJob_Click(btnExportJob, EventArgs.Empty);
        }

        /// <summary>
        /// Enabled or Disable User interface
        /// </summary>
        /// <param name="State"></param>
        void ChangeMode(string State)
        {
            // Each case sets only the controls it names, and the others keep their last state, so
            // the result depends on the previous mode; "Boot", for instance, leaves pnlMonitoring
            // as it was.
            switch (State)
            {
                // Full reset: all panels hidden, connected flag cleared, labels blanked and the
                // sampling timer stopped.
                case "Disconnect":
                    Utility.ChangeVisibe(pnlUpgrade, false);
                    Utility.ChangeVisibe(pnlSetting, false);
                    Utility.ChangeVisibe(pnlMonitoring, false);
                    Utility.ChangeVisibe(btnStopJobMonitor, false);
                    this.btnConnectStatus.Connected = false;
                    Utility.SetText(lblDeviceState, "");
                    Utility.SetText(lblTimer, "");
                    StopMonitorTimer();
                    break;
                case "Boot":
                    Utility.ChangeVisibe(pnlUpgrade, true);
                    Utility.ChangeVisibe(pnlSetting, false);
                    Utility.SetText(lblTimer, "");
                    break;
                // Job buttons keep whatever visibility they had before.
                case "App":
                    Utility.ChangeVisibe(pnlUpgrade, false);
                    Utility.ChangeVisibe(pnlSetting, true);
                    Utility.ChangeVisibe(btnGoToBoot, true);
                    break;
                case "Active":
                    // The idle layout brings the job settings back in place of the monitor.
                    Utility.ChangeVisibe(pnlMonitoring, false);
                    Utility.ChangeVisibe(pnlSetting, true);
                    Utility.ChangeVisibe(btnStartJob, true);
                    Utility.ChangeVisibe(btnStopJob, false);
                    // Export is shown only when a last job exists; with none, it keeps its
                    // previous visibility.
                    if (_mqg.LastJob != null)
                    {
                        Utility.ChangeVisibe(btnExportJob, true);
                    }
                    Utility.ChangeVisibe(btnGoToBoot, true);
                    break;
                // Waiting for the device's start trigger, so no job button is offered.
                case "StartTrigger":
                    Utility.ChangeVisibe(btnStartJob, false);
                    Utility.ChangeVisibe(btnStopJob, false);
                    Utility.ChangeVisibe(btnExportJob, false);
                    Utility.ChangeVisibe(btnGoToBoot, false);
                    break;
                // Job running: Stop is the only job button shown.
                case "Sampling":
                    Utility.ChangeVisibe(btnStartJob, false);
                    Utility.ChangeVisibe(btnStopJob, true);
                    Utility.ChangeVisibe(btnExportJob, false);
                    Utility.ChangeVisibe(btnGoToBoot, false);
                    break;
                // Waiting for the stop trigger: both stop buttons are hidden and polling ends.
                case "StopTrigger":
                    Utility.ChangeVisibe(btnStartJob, false);
                    Utility.ChangeVisibe(btnStopJob, false);
                    Utility.ChangeVisibe(btnExportJob, false);
                    Utility.ChangeVisibe(btnGoToBoot, false);
                    Utility.ChangeVisibe(btnStopJobMonitor, false);
                    StopMonitorTimer();
                    break;
            }
            // Every mode change releases a locked connect control, so a lock set during Connect
            // lasts only until the next ChangeMode.
            if (this.btnConnectStatus.Lock)
                this.btnConnectStatus.Lock = false;

            // Pumping messages lets the visibility changes paint before the caller continues. Only
            // the UI thread pumps; the connect task and the timers call this too.
            if (!_owner.InvokeRequired)
                Application.DoEvents();
        }


        #region "----- MQG events -----"

        /// <summary>
        /// The upgrade button stays disabled until a report reaches 100: 40 disables it, 100
        /// enables it.
        /// </summary>
        void _mqg_UpgradingStatus(object sender, UpgradeArgs e)
        {
            prgUpgrade.Visible = true;
            prgUpgrade.Value = e.ProgressPercent;
            if (e.ProgressPercent == 100)
                btnUpgrade.Enabled = true;
            else
                btnUpgrade.Enabled = false;

            // Pumps messages so the progress bar repaints during the upgrade.
            Application.DoEvents();
        }

        /// <summary>
        /// Raised by the status timer that Connect starts. Each reported state is mapped to labels
        /// and button visibility, then the state text and time are shown.
        /// </summary>
        void _mqg_CheckedStatus(object sender, DeviceStateArgs e)
        {
            try
            {
                switch (e.State)
                {
                    // Idle reuses the "Active" layout.
                    case MQG.DeviceState.MQG_STATE_IDLE:
                        Utility.SetText(lblMsgState, "");
                        ChangeMode("Active");
                        break;
                    case MQG.DeviceState.MQG_STATE_WSTART:
                        Utility.SetText(lblMsgState, AppDictionary.pnlConnection.Message.PushStartTrigger);
                        Utility.ChangeVisibe(btnStartJob, false);
                        Utility.ChangeVisibe(btnStopJob, false);
                        Utility.ChangeVisibe(btnExportJob, false);
                        Utility.ChangeVisibe(btnGoToBoot, false);
                        break;
                    // The setting panel gives way to the chart and its stop button; InitsMonitor
                    // runs only if the chart is not already visible.
                    case MQG.DeviceState.MQG_STATE_STARTED:
                        Utility.SetText(lblMsgState, "");
                        Utility.ChangeVisibe(pnlSetting, false);
                        Utility.ChangeVisibe(btnStopJobMonitor, true);
                        if (!ActiveMonitoting)
                            InitsMonitor();
                        break;
                    // Shows the finished message and keeps Stop offered, while polling ends.
                    case MQG.DeviceState.MQG_STATE_STOPPED:
                        Utility.SetText(lblMsgState, AppDictionary.pnlConnection.Message.FinishJob);
                        Utility.ChangeVisibe(btnStartJob, false);
                        Utility.ChangeVisibe(btnStopJob, true);
                        Utility.ChangeVisibe(btnExportJob, false);
                        Utility.ChangeVisibe(btnStopJobMonitor, true);
                        StopMonitorTimer();
                        break;
                    case MQG.DeviceState.MQG_STATE_WSTOP:
                        Utility.SetText(lblMsgState, AppDictionary.pnlConnection.Message.PushStopTrigger);
                        Utility.ChangeVisibe(btnStartJob, false);
                        Utility.ChangeVisibe(btnStopJob, false);
                        Utility.ChangeVisibe(btnExportJob, false);
                        StopMonitorTimer();
                        Utility.ChangeVisibe(btnStopJobMonitor, false);
                        break;
                }
                // Runs for every state, including those the switch does not name.
                Utility.SetText(lblDeviceState, e.StateText);
                // A time of zero clears the label; 42 shows "Time : 42".
                Utility.SetText(lblTimer, e.Time != 0 ? String.Format("Time : {0}", e.Time) : "");
                // A lost connection resets the layout even after a state case above has run.
                if (!e.Connected)
                {
                    ChangeMode("Disconnect");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown here instead of being raised back into MQG.
                Logger.GetLogger().WriteLog(ex, "Checked Status");
                Utility.SetText(lblMessage, ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Assign device information
        /// </summary>
        void SetDeviceInfo()
        {
            // Read from the device after a connect in boot mode or after an upgrade.
            Utility.SetText(lblDeviceName, _mqg.DeviceName);
            Utility.SetText(lblVersion, _mqg.Version);
        }

        /// <summary>
        /// Close this form
        /// </summary>
        public event EventHandler CloseForm;
        /// <summary>
        /// Shuts the device down if it was created, then raises CloseForm for the host.
        /// </summary>
        public void lnkBack_Click()
        {
            if (_mqg != null)
                _mqg.Shutdown();
            if (CloseForm != null)
            {
                CloseForm(this, new EventArgs());
            }
        }

        #region "----- Connecting -----"

        // When click button Start and Stop on Panel connect status
        void btnConnectStatus_Changed(object sender, DeviceStateArgs e)
        {
            // Connected true means the user asked to connect; false means disconnect.
            lblMessage.Text = "";
            // Start connecting
            if (e.Connected)
            {
                Utility.SetText(lblDeviceState, AppDictionary.pnlConnection.Message.Connecting);
                // Lets the "Connecting" text paint before Connect starts its task.
                Application.DoEvents();
                Connect();
            }
            else
            {
                Disconnect();
            }
        }

        // When start connecting
        void Connect()
        {
            // Task to do work async
            Task.Factory.StartNew(() =>
            {
                // This body runs on a pool thread; every UI change goes through Utility helpers or
                // _owner.Invoke.
                Utility.ChangeVisibe(pnlMonitoring, false);
                // Set connect status is start
                this.btnConnectStatus.Lock = true;
                // Start connect device
                _mqg.Connect();
                if (_mqg.IsConnected)
                {
                    // Once connected, the connect panel moves to y 21 so the mode panels fit below
                    // it.
                    _owner.Invoke(new Action(() =>
                    {
                        panelConnect.Anchor = AnchorStyles.Top;
                        panelConnect.Location = new Point(panelConnect.Location.X, 21);
                    }));
                    // In boot mode the upgrade panel and device info are shown, and the status
                    // timer is not started.
                    if (_mqg.IsBootMode())
                    {
                        ChangeMode("Boot");
                        SetDeviceInfo();
                    }
                    else
                    {
                        // In app mode, only an MQG device is accepted: a sensor check, then the
                        // last job, then the status timer. Any other device is rejected and
                        // disconnected.
                        if (_mqg.IsMQGDevice())
                        {
                            // A non-empty message means the sensor check failed; it is shown and
                            // the connection dropped before any job state is read.
                            string msg = _mqg.CheckSensorInfo();
                            if (!string.IsNullOrEmpty(msg))
                            {
                                Utility.SetText(lblMessage, msg);
                                Disconnect();
                                return;
                            }
                            // The last job's delay, period and count refill the three text boxes,
                            // so a new job starts from the previous settings.
                            _mqg.GetLastJob();
                            // Hidden first, so that it shows below only when a last job exists.
                            Utility.ChangeVisibe(btnExportJob, false);
                            if (_mqg.LastJob != null)
                            {
                                Utility.SetText(txtDelay, _mqg.LastJob.Delay.ToString());
                                Utility.SetText(txtPeriod, _mqg.LastJob.Period.ToString());
                                Utility.SetText(txtCount, _mqg.LastJob.Count.ToString());
                                if (_mqg.LastJob != null)
                                {
                                    Utility.ChangeVisibe(this.btnExportJob, true);
                                }
                            }
                            // From here on, device state changes arrive through
                            // _mqg_CheckedStatus.
                            _mqg.StartCheckStatusTimer();
                        }
                        else
                        {
                            Utility.SetText(lblMessage, AppDictionary.pnlConnection.Message.NotMQG);
                            Disconnect();
                            return;
                        }
                        // Reached only for an accepted MQG device; the early returns skip it.
                        ChangeMode("App");
                    }
                    // Shown after both the boot and the app path.
                    Utility.SetText(lblDeviceState, AppDictionary.pnlConnection.Labels.Connected);
                }
                else
                {
                    // Connect failed without throwing: the control is reset and MQG's own message
                    // is shown.
                    this.btnConnectStatus.Connected = false;
                    this.btnConnectStatus.Lock = false;
                    Utility.SetText(lblMessage, _mqg.Message);
                    ChangeMode("Disconnect");
                }
            }).ContinueWith(t =>
            {
                // A connect that throws is shown and ends as a failed connection.
                Utility.SetText(lblMessage, t.Exception.InnerException.Message);
                // Disconnect also writes MQG's collected messages to the log.
                Disconnect();
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        // When disconnected
        void Disconnect()
        {
            // Called from the UI thread and from pool threads (Connect's task, the sampling
            // timer), so messages are pumped only on the UI thread.
            Utility.SetText(lblDeviceState, "Disonnecting ...");
            if (!_owner.InvokeRequired)
                Application.DoEvents();
            // Releases the device; ChangeMode then resets the layout and stops the sampling timer.
            _mqg.Shutdown();
            this.btnConnectStatus.Connected = false;
            this.btnConnectStatus.Lock = false;
            ChangeMode("Disconnect");
            Utility.SetText(lblDeviceState, "");
            // The collected MQG messages are wrapped in an Exception to go through WriteLog under
            // "Logs".
            Logger.GetLogger().WriteLog(new Exception("\n" + _mqg.GetMessages() + "\n"), "Logs");
        }

        #endregion

        #region "----- Upgrading -----"

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // Tag "1" marks an upgrade in progress and blocks a second one. Its result, "Finish" or
            // another, sets it back to "0".
            if (btnUpgrade.Tag.ToString() == "1")
                return;

            // Cancelling the dialog leaves the tag at "0".
            if (dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fn = dlgOpenFile.FileName;
                btnUpgrade.Tag = "1";
                // Returns "Finish" on success or a message otherwise, which the label shows as is.
                string s = _mqg.Upgrade(fn);
                if (s == "Finish")
                {
                    // On success, the settings layout returns and name and version are read again.
                    ChangeMode("App");
                    Utility.SetText(lblMsgUpgrade, AppDictionary.pnlConnection.Message.Upgraded);
                    SetDeviceInfo();
                    btnUpgrade.Tag = "0";
                    Application.DoEvents();
                }
                else
                {
                    lblMsgUpgrade.Text = s;
                    btnUpgrade.Tag = "0";
                }
            }
        }

        /// <summary>
        /// Asks the device to leave boot mode, then reconnects so Connect picks the layout from the
        /// device's new mode.
        /// </summary>
        private void btnGoToApp_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            Utility.AddWaiting(btnGoToApp);
            Busy = true;
            Utility.SetText(lblDeviceState, AppDictionary.pnlConnection.Message.ExitingBoot);
            Application.DoEvents();
            _mqg.GoBootToAppMode(false);
            // Busy is cleared before Connect, which returns as soon as its task starts, so the
            // waiting mark is removed right away.
            Busy = false;
            Connect();
            Utility.RemoveWaiting(btnGoToApp);
        }

        #endregion

        #region "----- Setting -----"

        /// <summary>
        /// Switching to boot mode first needs the user to accept erasing the stored last job;
        /// answering No leaves everything unchanged.
        /// </summary>
        private void btnGoToBoot_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            Utility.AddWaiting(btnGoToBoot);
            if (_mqg.LastJob != null)
            {
                if (MessageBox.Show(AppDictionary.pnlConnection.Message.AreUDeleteJob, AppDictionary.Public.Message.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    Utility.RemoveWaiting(btnGoToBoot);
                    return;
                }
                _mqg.Erase();
                // After Erase, Export stays visible only if LastJob still exists.
                Utility.ChangeVisibe(btnExportJob, _mqg.LastJob != null);
            }

            Busy = true;
            Utility.SetText(lblDeviceState, AppDictionary.pnlConnection.Message.ExitingApp);
            Application.DoEvents();
            // Reconnects afterwards, as btnGoToApp_Click does.
            _mqg.GoAppToBootMode();
            Busy = false;
            Connect();
            Utility.RemoveWaiting(btnGoToBoot);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
        }

        private void btnStartJob_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            // Any invalid input makes the click do nothing, with no message; a delay of "0.4"
            // reads as null and returns here.
            if (Delay == null || Period == null || Count == null)
                return;

            Utility.AddWaiting(btnStartJob);
            Busy = true;
            MQG.Job job = new MQG.Job();
            job.Delay = (double)Delay;
            job.Period = (double)Period;
            job.Count = (int)Count;
            // A successful start offers Stop; a failed one returns to the idle layout.
            bool b = _mqg.StartJob(job);
            Utility.RemoveWaiting(btnStartJob);
            Busy = false;
            if (b)
            {
                ChangeMode("Sampling");
            }
            else
            {
                ChangeMode("Active");
            }
        }

        /// <summary>
        /// Handles both stop buttons. Polling stops before the device is asked to stop, whatever
        /// the result.
        /// </summary>
        private void btnStopJob_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            StopMonitorTimer();

            Utility.AddWaiting(btnStopJob);
            Busy = true;
            bool b = _mqg.StopJob();
            Utility.RemoveWaiting(btnStopJob);
            Busy = false;
            // Success returns to the idle layout; failure keeps the running-job layout.
            if (b)
            {
                ChangeMode("Active");
            }
            else
            {
                ChangeMode("Sampling");
            }
        }

        /// <summary>
        /// Also reached from a pool thread through ExportingJob, so the dialog and export run
        /// inside _owner.Invoke on the UI thread.
        /// </summary>
        private void btnExportJob_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;

            _owner.Invoke(new Action(() =>
            {
                if (dlgSaveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Utility.AddWaiting(btnExportJob);
                    Busy = true;
                    string s = _mqg.Export(dlgSaveFile.FileName);
                    MessageBox.Show(s);
                    Utility.RemoveWaiting(btnExportJob);
                    Busy = false;
                }
            }));
        }

        #endregion

        #region "----- Monitor -----"

        /// <summary>
        /// Shows the panel, sends the axis and series setup to the page's ShowChart, then starts
        /// polling.
        /// </summary>
        void InitsMonitor()
        {
            Utility.ChangeVisibe(pnlMonitoring, true);
            // Anonymous-object members are evaluated in written order, so GetYAxisData fills YAxis
            // before GetSeriesData looks up indexes in it.
            ChartParam = JsonConvert.SerializeObject(new
            {
                height = string.Format("{0}px", "@ChartHeight"),
                width = string.Format("{0}px", "@ChartWidth"),
                title = "EFQG and WP Integrated Report",
                dragger = "Click and drag in the plot area to zoom in",
                XAxis = "x",
                YAxes = GetYAxisData(),
                legend = new { align = "center", verticalAlign = "bottom", x = 0, y = 0 },
                Series = GetSeriesData(),
                Unit = new { Depth = Utility.MetricInfo.Depth.Symbol, Pressure = Utility.MetricInfo.Pressure.Symbol, Temperature = Utility.MetricInfo.Temperature.Symbol, Tension = Utility.MetricInfo.Tension.Symbol, Speed = Utility.MetricInfo.Speed.Symbol, Element = Utility.MetricInfo.Depth.Symbol }
            });

            ChartWidth = wbChart.Width - 40;
            ChartHeight = wbChart.Height - 30;
            // The size is known only after serializing, so placeholders are swapped in: a browser
            // of 819 by 478 gives "779px" and "448px".
            ChartParam = ChartParam.Replace("@ChartWidth", ChartWidth.ToString()).Replace("@ChartHeight", ChartHeight.ToString());
            Utility.InvokeScript(wbChart, "ShowChart", new object[] { ChartParam });

            // The timer's first tick runs immediately.
            StartMonitorTimer();
        }

        void WbChart_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Utility.ChangeVisibe(pnlMonitoring, false);
        }

        #region "----- Create Axis and Graphic -----"

        /// <summary>
        /// One axis per column, titled with its unit and coloured like its series; Pressure or
        /// Tension goes to the opposite side and Depth is reversed.
        /// </summary>
        private object[] GetYAxisData()
        {
            List<object> Sources = new List<object>();
            // Rebuilt on each call, so its indexes match the axes just returned.
            YAxis = new List<string>();

            for (int i = 0; i < Columns.Length; i++)
            {
                string axisColor = Chart.getAxisColor(Columns[i]);
                string axisMetric = Chart.getAxisMetric(Columns[i]);

                var title = new { text = String.Format("{0} ({1})", Columns[i], axisMetric), style = new { color = axisColor } };
                var labels = new { style = new { color = axisColor } };
                // With the current columns, Pressure gets true and Temperature false.
                var secondary = (Columns[i] == "Pressure") || Columns[i] == "Tension" ? true : false;
                var Reversed = Columns[i] == "Depth" ? true : false;

                var yAxis = new
                {
                    title = title,
                    labels = labels,
                    opposite = secondary,
                    reversed = Reversed,
                };

                Sources.Add(yAxis);

                // Same order as Sources, so a name's position equals its axis index.
                YAxis.Add(Columns[i]);
            }

            return Sources.ToArray();
        }

        private object[] GetSeriesData()
        {
            string Msg = "";
            double Time = 0;
            double Pressure = 0;
            double Temperature = 0;
            // Reads one sample to give each series its first point; if the read fails, the zeros
            // set above are used.
            GetPoint(ref Time, ref Pressure, ref Temperature, ref Msg);

            List<object> Data = new List<object>();
            Int32 YAxisIndex = 0;
            for (int i = 0; i < Columns.Length; i++)
            {
                // Pressure gives 0, Temperature gives 1.
                YAxisIndex = GetYAxisIndex(Columns[i]);

                // Time and period are sent in milliseconds: 3.5 s and 2 s give 3500 and 2000.
                var param = new
                {
                    x = Time * 1000,
                    period = _mqg.LastJob.Period * 1000,
                    xAxis = YAxisIndex,
                    name = Columns[i],
                    color = Chart.getAxisColor(Columns[i]),
                    type = "line",
                    data = new object[] { new { y = Utility.MetricInfo.ConvertValue(Columns[i], Columns[i] == "Pressure" ? Pressure : Columns[i] == "Temperature" ? Temperature : 0), } },
                    requestFields = new[] { "x", "y", "id" }
                };


                Data.Add(param);
            }

            return Data.ToArray();
        }

        private Int32 GetYAxisIndex(string Field)
        {
            // Spaces are removed and "CorrectedDepth" maps to Depth, so "Corrected Depth" shares
            // Depth's axis; a name not in YAxis gives -1.
            Field = Field.Replace(" ", "");
            return YAxis.IndexOf(Field == "CorrectedDepth" ? "Depth" : Field);
        }

        #endregion

        #region "------- Timer event -------"

        public void StartMonitorTimer()
        {
            // Does nothing while a timer exists, so repeated STARTED statuses do not stack timers.
            if (tmr != null)
                return;

            // A period of 2.7 s gives 2700 ms.
            Interval = (int)(_mqg.LastJob.Period * 1000);
            // Any interval under one second, including the 500 from a 0.5 s period, becomes a
            // five-second poll.
            Interval = Interval < 1000 ? 5000 : Interval;

            // A new monitor starts with no failed samples counted.
            NumFail = 0;
            TimerCallback tmrDelegate = new TimerCallback(AddPoint);
            // Due time 0: the first sample is read at once, then one every Interval ms on a
            // thread-pool thread.
            tmr = new System.Threading.Timer(tmrDelegate, null, 0, Interval);
        }

        public void StopMonitorTimer()
        {
            if (tmr != null)
            {
                // Disposing and clearing lets the next StartMonitorTimer build a timer with the
                // current period.
                tmr.Dispose();
                tmr = null;
            }
        }

        private bool GetPoint(ref double Time, ref double Pressure, ref double Temperature, ref string Msg)
        {
            // True means a sample was read; Msg can carry the device's error text.
            bool Result = _mqg.ReadDeviceData(ref Time, ref Pressure, ref Temperature, ref Msg);
            return Result;
        }

        /// <summary>
        /// A tick that arrives while the previous one is still reading returns at once, since
        /// System.Threading.Timer can run callbacks in parallel.
        /// </summary>
        bool BusyPoint = false;
        /// <summary>
        /// Run of consecutive failed or all-zero samples; a good sample and StartMonitorTimer both
        /// reset it.
        /// </summary>
        int NumFail = 0;

        private void AddPoint(object state)
        {

            if (BusyPoint)
                return;

            BusyPoint = true;
            string Msg = "";
            double Time = 0;
            double Pressure = 0;
            double Temperature = 0;
            bool Success = GetPoint(ref Time, ref Pressure, ref Temperature, ref Msg);

            if (!Success)
            {
                // Shows the device's message if any, otherwise the generic monitoring error.
                Utility.SetText(lblDeviceState, string.IsNullOrEmpty(Msg) ? AppDictionary.pnlConnection.Message.ErrorMonitoring : Msg);
                BusyPoint = false;
                NumFail++;
                // The eleventh failure in a row stops polling and disconnects; at 2000 ms that
                // tick comes 20 s after the first.
                if (NumFail > 10)
                {
                    StopMonitorTimer();
                    Disconnect();
                }
            }
            else if ((Pressure == 0) && (Temperature == 0))
            {
                // Pressure and temperature both exactly zero count as a failed sample, like a
                // failed read.
                Utility.SetText(lblDeviceState, AppDictionary.pnlConnection.Message.ErrorMonitoring);
                BusyPoint = false;
                NumFail++;
                if (NumFail > 10)
                {
                    StopMonitorTimer();
                    Disconnect();
                }
            }
            else
            {
                NumFail = 0;
                // Both values share the sample time in milliseconds and go through unit
                // conversion; 12.5 s gives x 12500.
                var s = new
                {
                    DataSource = new object[] 
                    {
                        new { Data = "Pressure", x = Time *1000, y = Utility.MetricInfo.ConvertValue("Pressure", Pressure) },
                        new { Data = "Temperature", x = Time *1000, y = Utility.MetricInfo.ConvertValue("Temperature", Temperature) }                        
                    }
                };

                // The page's AddPoint script receives the JSON text.
                Utility.InvokeScript(wbChart, "AddPoint", new object[] { JsonConvert.SerializeObject(s) });

                BusyPoint = false;
            }
        }

        #endregion

        #endregion


    }
}
