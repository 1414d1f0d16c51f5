/*
 * Hosts the application shell: a full-screen, borderless window whose content is a set of panels
 * that slide in with swipe(true) and out with swipe(false). The constructor starts the splash
 * panel. When the splash ends, the menu is created on first start, or the session is restored
 * after a sign-out. Menu selections open the new-job, job or connection panels, and each panel's
 * CloseForm event removes it and clears its field. The header links drive exit, minimize,
 * settings, sign-out, user info and a shared back action forwarded to whichever panels are open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Class.Events;
using SelvoNo.Forms;

namespace SelvoNo
{
    public partial class MainForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Becomes true on the first sign-out and is not reset here, so every later end of the
        /// splash takes the restore path instead of creating another menu.
        /// </summary>
        bool LockApp = false;
        /// <summary>
        /// Each panel field is null while that panel is not on screen. Handlers test these nulls to
        /// decide what to close or forward to.
        /// </summary>
        pnlSplash _splash = null;
        pnlSetting _setting = null;
        pnlMenu _menu = null;
        pnlNewJob _newJob = null;
        pnlJob _job = null;
        pnlConnection _connection = null;
        public MainForm()
        {
            InitializeComponent();
            this.StyleManager = msmMain;
            this.Shown += new EventHandler(MainForm_Shown);
            Utility.CompanyInfo = new SelvoNo.Class.Company();
            ShowSplashForm();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ttButtons.SetToolTip(lnkClose, AppDictionary.MainForm.Tooltip.Exit);
            ttButtons.SetToolTip(lnkMinimize, AppDictionary.MainForm.Tooltip.Minimize);
        }
        private void ShowSplashForm()
        {
            pnlUserInfo.Visible = false;
            _splash = new pnlSplash(this);
            _splash.EndSplash += new EventHandler(_splash_EndSplash);
            _splash.swipe(true);
        }
        private void ShowSettingForm()
        {
            // Keeps a second settings panel from being stacked while one is already open.
            if (_setting != null) return;
            _setting = new pnlSetting(this);
            _setting.CloseForm += new EventHandler(_setting_CloseForm);
            _setting.swipe(true);
            lnkBack.Visible = true;
        }
        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.FormBorderStyle = FormBorderStyle.None;

            // Uses the screen's full bounds, including the taskbar area, rather than maximizing
            // the window.
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.Focus();
        }

        private void lnkClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void _splash_EndSplash(object sender, EventArgs e)
        {
            // After a sign-out the menu already exists. When newLogin is set, every open work
            // panel is closed (the job panel after DisposeJob) and the menu is refreshed.
            // Otherwise the earlier screens are kept and only the splash is removed.
            if (LockApp)
            {
                if (Utility.UserInfo.newLogin)
                {
                    if (_newJob != null)
                    {
                        _newJob.swipe(false);
                        _newJob = null;
                    }
                    if (_job != null)
                    {
                        _job.DisposeJob();
                        _job.swipe(false);
                        _job = null;
                    }
                    if (_setting != null)
                    {
                        _setting.swipe(false);
                        _setting = null;
                    }
                    if (_connection != null)
                    {
                        _connection.swipe(false);
                        _connection = null;
                    }
                    ShowUserInfo();
                    _menu.RefreshForm();
                }
                pnlUserInfo.Visible = true;
                _splash.swipe(false);
                _splash = null;
            }
            else
            {
                // On first start the splash is removed before the menu is created and subscribed,
                // so the menu takes its place.
                _splash.swipe(false);
                _splash = null;
                _menu = new pnlMenu(this);
                _menu.MenuSelected += new pnlMenu.MenuEventHandler(_menu_MenuSelected);
                _menu.swipe(true);
                ShowUserInfo();
            }
        }
        private void ShowUserInfo()
        {
            // Mono does not move a hidden anchored child when its parent resizes, so the links are
            // put back beside Minimize, where the designer places them, before they are shown.
            pnlUserInfo.Left = lnkMinimize.Left - 2 - pnlUserInfo.Width;
            Utility.ChangeVisibe(pnlUserInfo, true);
            ttButtons.SetToolTip(lnkSetting, AppDictionary.MainForm.Tooltip.Setting);
            ttButtons.SetToolTip(lnkSignOut, AppDictionary.MainForm.Tooltip.SignOut);
            ttButtons.SetToolTip(lnkUser, AppDictionary.MainForm.Tooltip.Welcome(Utility.UserInfo.Name));
            ttButtons.SetToolTip(lnkBack, AppDictionary.MainForm.Tooltip.Back);
        }
        private void _menu_MenuSelected(object sender, MenuEventArgs e)
        {
            // FormName is a name optionally followed by '*' and an argument. "Job*42" gives eName
            // "job" and jobNo "42". Names matching no case are ignored.
            string[] s1 = e.FormName.Split(new string[] { "*" }, StringSplitOptions.None);
            string eName = s1[0].ToLower();
            string jobNo;
            switch (eName)
            {
                case "newjob":
                    _newJob = new pnlNewJob(this);
                    _newJob.CloseForm += new EventHandler(_newJob_CloseForm);
                    _newJob.swipe(true);
                    lnkBack.Visible = true;
                    break;
                case "job":
                    jobNo = s1[1];
                    _job = new pnlJob(this, jobNo);
                    _job.CloseForm += new EventHandler(_job_CloseForm);
                    _job.swipe(true);
                    lnkBack.Visible = true;
                    break;
                case "connect":
                    _connection = new pnlConnection(this);
                    _connection.CloseForm += new EventHandler(_connection_CloseForm);
                    _connection.swipe(true);
                    lnkBack.Visible = true;
                    break;
            }
        }

        private void _setting_CloseForm(object sender, EventArgs e)
        {
            _setting.swipe(false);
            _setting = null;
        }

        private void _newJob_CloseForm(object sender, EventArgs e)
        {
            _newJob.swipe(false);
            _newJob = null;
        }

        private void _job_CloseForm(object sender, EventArgs e)
        {
            _job.swipe(false);
            _job = null;

            // Runs only after the job panel has been removed. Main also calls it once the window
            // loop ends.
            Utility.RemovingAsset();
        }

        private void lnkSignOut_Click(object sender, EventArgs e)
        {
            // Setting the flag before showing the splash makes its end event restore the session
            // instead of building a new menu.
            LockApp = true;

            ShowSplashForm();

        }

        private void lnkSetting_Click(object sender, EventArgs e)
        {
            ShowSettingForm();
        }

        /// <summary>
        /// Public hook for other code, and a no-op when no job panel is open.
        /// </summary>
        public void EnableRefreshJob()
        {
            if (_job == null) return;
            _job.EnableRefresh();
        }

        private void lnkMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void _connection_CloseForm(object sender, EventArgs e)
        {
            _connection.swipe(false);
            _connection = null;
        }

        private void lnkBack_Click(object sender, EventArgs e)
        {
            // An open settings panel takes the back action alone, and the link stays visible while
            // any work panel remains open beneath it. Otherwise the action goes to every open work
            // panel and the link is hidden.
            if (_setting != null)
            {
                _setting.lnkBack_Click();

                if (_newJob == null && _job == null && _connection == null)
                    lnkBack.Visible = false;

            }
            else
            {
                if (_newJob != null)
                    _newJob.lnkBack_Click();

                if (_job != null)
                    _job.lnkBack_Click();

                if (_connection != null)
                    _connection.lnkBack_Click();

                lnkBack.Visible = false;
            }
        }

        private void LnkUser_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the main window waits until the user-info dialog closes.
            Forms.frmUserInfo c = new Forms.frmUserInfo();
            c.ShowDialog();
        }


    }
}
