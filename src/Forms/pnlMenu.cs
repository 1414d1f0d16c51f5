/*
 * Shows a menu of three picture buttons and a clock, and turns each button click into a
 * MenuSelected event whose MenuEventArgs carries a command string. Opening a job first lets the
 * user pick a .job file and checks it with VELLATRO.ValidJob; only a valid file is reported, as
 * "JOB*" followed by its path. On load the clock label is filled, a timer keeps it current, and
 * RefreshForm replaces the shared Utility.MetricInfo.
 */
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.UserControls;

namespace SelvoNo.Forms
{
    public partial class pnlMenu : pnlSlider
    {
        #region Events
        public delegate void MenuEventHandler(object sender, Class.Events.MenuEventArgs e);
        /// <summary>
        /// Subscribers tell commands apart by the string in MenuEventArgs; with no subscriber a
        /// click raises nothing.
        /// </summary>
        public event MenuEventHandler MenuSelected;
        #endregion

        #region Methods

        public void RefreshForm()
        {
            Utility.MetricInfo = new Class.Metrics();
        }

        #endregion

        #region Form Hooks
        private Form _owner = null;
        public pnlMenu(Form owner):base(owner)
        {
            InitializeComponent();
            ttButtons.SetToolTip(btnNewJob, Class.AppDictionary.pnlMenu.Tooltip.NewJob);
            ttButtons.SetToolTip(btnOpenJob, Class.AppDictionary.pnlMenu.Tooltip.OpenJob);
            ttButtons.SetToolTip(btnConnect, Class.AppDictionary.pnlMenu.Tooltip.Connect);
            // Set after InitializeComponent, so Utility.FormSize overrides the designer's 803 by
            // 535 size.
            Size = Utility.FormSize;

            _owner = owner;
            
        }
        private void pnlMenu_Load(object sender, EventArgs e)
        {
            lblTime.Text = DateTime.Now.ToString("ddd, dd MMM yyyy h:mm tt");
            // 15000 ms replaces the designer's 60000, so the shown minute lags the clock by at
            // most about 15 seconds.
            tmrClock.Interval = 15000;
            tmrClock.Enabled = true;
            RefreshForm();
        }
        #endregion

        #region Button Event

        private void btnNewJob_Click(object sender, EventArgs e)
        {
            MenuSelected?.Invoke(this, new Class.Events.MenuEventArgs("NewJob"));
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            lblTime.Text = DateTime.Now.ToString("ddd, dd MMM yyyy h:mm tt");
        }

        private void btnOpenJob_Click(object sender, EventArgs e)
        {
            if (dlgOpenJob.ShowDialog() == DialogResult.OK)
            {
                var strFile = dlgOpenJob.FileName;
                var strMessage = "";
                // On failure ValidJob fills strMessage with the text shown in the error box, and
                // no event is raised.
                bool blnValid = VELLATRO.ValidJob(strFile, ref strMessage);
                if (!blnValid)
                {
                    System.Windows.Forms.MessageBox.Show(strMessage, "Error in open job", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {

                    MenuSelected?.Invoke(this, new Class.Events.MenuEventArgs("JOB*" + strFile));
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            MenuSelected?.Invoke(this, new Class.Events.MenuEventArgs("Connect"));
        }

        private void btnMonitoring_Click(object sender, EventArgs e)
        {
            MenuSelected?.Invoke(this, new Class.Events.MenuEventArgs("Monitor"));

        }
        #endregion
    }
}
