/*
 * Shows one job inside a slider panel. The constructor opens a VELLATRO job from the given path.
 * The Load handler then either shows an unknown-job title, or attaches the logged-in user and
 * fills four side menus: users, charts, tables and reports. The first time an entry is chosen in
 * the chart, table or report menu, the matching view is created in pnlContainer; after that the
 * same view is pointed at the new entry. ReloadJob waits 500 ms on a timer, then rebuilds the job,
 * drops all three views and refills the menus, while lnkBack_Click disposes the job and raises
 * CloseForm.
 */
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.UserControls;

namespace SelvoNo.Forms
{
    public partial class pnlJob : SelvoNo.UserControls.pnlSlider
    {
        /// <summary>
        /// Kept so a reload can reopen the same job path.
        /// </summary>
        private string JobPath;
        /// <summary>
        /// Replaced on each reload; the views receive it by ref when they are created.
        /// </summary>
        private Class.VELLATRO _vellatro;

        private Form _owner = null;
        /// <summary>
        /// The three views stay null until their menu is first used, and go back to null on reload.
        /// </summary>
        private ucChart _chart = null;
        private ucTable _table = null;
        private ucReport _report = null;
        
        /// <summary>
        /// Non-null only while a reload is waiting for its tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrReload = null;
        
        /// <summary>
        /// Raised by lnkBack_Click after the job has already been disposed.
        /// </summary>
        public event EventHandler CloseForm;

        public pnlJob(Form owner, string jobPath):base(owner)
        {
            InitializeComponent();

            // Set custom menu names
            mnuUsers.Title = Class.AppDictionary.pnlJob.Labels.Users;
            mnuCharts.Title = Class.AppDictionary.pnlJob.Labels.Charts;
            mnuTables.Title = Class.AppDictionary.pnlJob.Labels.Tables;
            mnuReports.Title = Class.AppDictionary.pnlJob.Labels.Reports;

            // Replaces the designer size of 837x715; the anchored container and menu stretch to
            // fit it.
            this.Size = Class.Utility.FormSize;
            _owner = owner;

            JobPath = jobPath;
            // The job is opened here, but whether it is valid is only checked when the control
            // loads.
            _vellatro = new Class.VELLATRO("Load", jobPath);
        }


        private void pnlJob_Load(object sender, EventArgs e)
        {
            if (!_vellatro.isValidJob)
            {
                lblJobTitle.Text = Class.AppDictionary.pnlJob.Message.UnknownJob;
                // The menu handlers below are never attached in this branch, so clicking a menu of
                // an invalid job does nothing.
                _vellatro.Dispose(false);
            }
            else
            {
                lblJobTitle.Text = _vellatro.JobTitle;
                
                Task task = Task.Factory.StartNew(() => _vellatro.SetUser(Utility.UserInfo.UserID, Utility.UserInfo.Name, Utility.UserInfo.UserName, Utility.UserInfo.Password));
                // Blocks the UI thread until SetUser finishes, because FillJobMenu selects
                // _vellatro.UserID in the users menu right after.
                task.Wait();
                
                FillJobMenu();

                // Attached once, at load only; ReloadJob does not attach them again, so no handler
                // runs twice.
                this.mnuCharts.SelectMenu += MnuCharts_SelectMenu;
                this.mnuTables.SelectMenu += MnuTables_SelectMenu;
                this.mnuReports.SelectMenu += MnuReports_SelectMenu;
                
                Utility.ExtractAsset();
            }
        }

        public void ReloadJob()
        {
            // A reload asked for again before the last one ran takes its place.
            if (tmrReload != null) tmrReload.Stop();
            // Create the timer
            tmrReload = new System.Windows.Forms.Timer();
            // Wire-up the event handler
            tmrReload.Interval = 500;
            // A fresh timer and handler are made on each call, and only the newest one is kept in
            // the field.
            tmrReload.Tick += TmrReload_Tick;
            // Start the timer
            tmrReload.Start();
        }
        private void TmrReload_Tick(object sender, System.EventArgs e)
        {
            // Stop and destroy the timer
            tmrReload.Stop();
            // Clearing the field makes the timer one-shot and lets a later ReloadJob skip its Stop
            // call.
            tmrReload = null;

            // Reload the job. The views keep the job they were made with, so they are dropped and
            // made again from the reloaded one when their menu entry is chosen.
            _vellatro.Dispose(false);
            // Even if the reloaded job is invalid, FillJobMenu still runs, and each loader logs
            // its own failure.
            _vellatro = new Class.VELLATRO("Load", JobPath);
            // As at load, the menus list what belongs to the logged-in user.
            if (_vellatro.isValidJob)
                _vellatro.SetUser(Utility.UserInfo.UserID, Utility.UserInfo.Name, Utility.UserInfo.UserName, Utility.UserInfo.Password);
            foreach (Control view in new Control[] { _chart, _table, _report })
                if (view != null) view.Dispose();
            _chart = null;
            _table = null;
            _report = null;
            // No IDs are passed here, so no chart, table or report entry is reselected; only the
            // user menu reselects the current user.
            FillJobMenu();
        }

        public void lnkBack_Click()
        {
            // The handler is copied before the check, so a subscriber that leaves between the
            // check and the call cannot cause a null call.
            DisposeJob();
            EventHandler handler = CloseForm;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        public void DisposeJob()
        {
            _vellatro.Dispose(false);
        }

        public void EnableRefresh()
        {
        }
        private void ClearCointainer()
        {
            foreach (Control ctrl in pnlContainer.Controls) Utility.ChangeVisibe(ctrl, false);
        }
        private void FillJobMenu()
        {
            // The users menu keeps its height and the other three share the rest. Example: 655 −
            // 165 − 15 = 475, and 475 / 3 = 158 with integer division, so each of the three menus
            // gets 158.
            int ctrlSize = this.pnlMenu.Height - mnuUsers.Height - 15; 
            mnuTables.Height = mnuReports.Height = mnuCharts.Height = ctrlSize / 3;

            /***** USERS      ********/
            try
            {
                mnuUsers.ClearMenu();
                // Each row needs "Name" and "ID" columns. A failure here is logged, and the chart,
                // table and report menus still load, because each has its own try.
                DataTable dt = _vellatro.GetUsers();

                foreach (DataRow dr in dt.Rows)
                {
                    mnuUsers.AddMenu(dr["Name"].ToString(), dr["ID"].ToString(), false);
                }
                // Highlights the user that SetUser attached to the job.
                mnuUsers.SetMenu(_vellatro.UserID);
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Job - Get Users");
            }
            /***** USES END ***********/

            /***** Charts      ********/
            LoadCharts();
            /***** Charts END  ********/

            /***** Tables      ********/
            LoadTables();
            /***** Tables END  ********/

            /***** Reports     ********/
            LoadReports();
            /***** Reports END ********/

        }

        public void LoadCharts(string ID = null)
        {
            try
            {
                mnuCharts.ClearMenu();
                // A fixed "Main" entry with ID "0" always comes before the job's own charts.
                mnuCharts.AddMenu("Main", "0", true);

                DataTable dt = _vellatro.GetCharts();
                foreach (DataRow dr in dt.Rows)
                {
                    mnuCharts.AddMenu(dr["Caption"].ToString(), dr["ID"].ToString(), true);
                }
                // Given an ID, the rebuilt menu reselects that entry; with null or empty, SetMenu
                // is not called.
                if (!String.IsNullOrEmpty(ID)) mnuCharts.SetMenu(ID);
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Job - Get Charts");
            }
        }
        public void LoadTables(string ID = null)
        {
            try
            {
                mnuTables.ClearMenu();

                // Five fixed entries, each with an ID equal to its caption, come before the job's
                // own tables.
                mnuTables.AddMenu("Data", "Data", true);
                mnuTables.AddMenu("Info", "Info", true);
                mnuTables.AddMenu("Tags", "Tags", true);
                mnuTables.AddMenu("Steps", "Steps", true);
                mnuTables.AddMenu("Regions", "Regions", true);

                DataTable dt = _vellatro.GetTables();
                foreach (DataRow dr in dt.Rows)
                {
                    mnuTables.AddMenu(dr["Caption"].ToString(), dr["ID"].ToString(), true);
                }
                if (!String.IsNullOrEmpty(ID)) mnuTables.SetMenu(ID);
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Job - Get Tables");
            }
        }
        public void LoadReports(string ID = null)
        {
            try
            {
                mnuReports.ClearMenu();
                // The fixed "NewReport" entry comes first, ahead of the job's saved reports.
                mnuReports.AddMenu("New Report", "NewReport", true);

                System.Data.DataTable dt = _vellatro.GetReports();

                foreach (DataRow dr in dt.Rows)
                {
                    mnuReports.AddMenu(dr["Caption"].ToString(), dr["ID"].ToString(), true);
                }
                if (!String.IsNullOrEmpty(ID)) mnuReports.SetMenu(ID);
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Job - Get Reports");
            }
        }

        private void MnuCharts_SelectMenu(object sender, string menu)
        {
            // The container is cleared only when coming from another view (the chart is missing or
            // hidden). Choosing another chart while the chart view is showing just calls SetChart
            // on the same control.
            if (_chart == null || !_chart.Visible) ClearCointainer();

            if (_chart == null)
            {
                // Created with the chosen ID on first use, then docked to fill the container.
                _chart = new ucChart(this, ref _vellatro, menu);
                _chart.Dock = DockStyle.Fill;
                pnlContainer.Controls.Add(_chart);
            }
            else
            {
                _chart.SetChart(menu);
            }
              
            // Visible is set even on reuse, since ClearCointainer passes every container control
            // to Utility.ChangeVisibe with false. BringToFront puts the view above the other
            // docked views, and the sender menu then marks the chosen entry.
            _chart.Visible = true;
            _chart.BringToFront();

            (sender as ucJobMenu).SetMenu(menu);
        }
        
        private void MnuTables_SelectMenu(object sender, string menu)
        {
            // Same pattern as the charts: the container is cleared only when switching from
            // another view, and a table view that is already showing is reused.
            if (_table == null || !_table.Visible) ClearCointainer();
            if (_table == null)
            {
                _table = new ucTable(this, ref _vellatro, menu);
                _table.Dock = DockStyle.Fill;
                pnlContainer.Controls.Add(_table);
            }
            else
            {
                _table.SetTable(menu);
            }

            _table.Visible = true;
            _table.BringToFront();

            (sender as ucJobMenu).SetMenu(menu);
        }

        private void MnuReports_SelectMenu(object sender, string menu)
        {
            // Same pattern for reports, where the "NewReport" ID arrives here like any saved
            // report ID.
            if (_report == null || !_report.Visible) ClearCointainer();
            if (_report == null)
            {
                _report = new ucReport(this, ref _vellatro, menu);
                _report.Dock = DockStyle.Fill;
                pnlContainer.Controls.Add(_report);
            }
            else
            {
                _report.SetReport(menu); 
            }

            _report.Visible = true;
            _report.BringToFront();

            (sender as ucJobMenu).SetMenu(menu);
        }
    }
}
