/*
 * Drives the main window through its private fields and handlers, reached by name with the JobView
 * helpers: it logs in through the splash, opens a job from the menu, goes back, starts a new job
 * and signs out twice. LogInThroughSplash repeats the same splash steps for each login and waits
 * until the main form drops its splash. The test checks that a panel built for one user survives
 * sign-out and sign-in by that same user but not by another, while the menu instance is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using Xunit;
using static SelvoNo.Tests.JobView;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The main window as Program.Main runs it, past the licence by calling the splash's
    /// licence-activated step as a valid licence would.
    /// </summary>
    public class MainFormTests
    {
        private static void LogInThroughSplash(MainForm main, string userName)
        {
            pnlSplash splash = Field<pnlSplash>(main, "_splash");
            // The expiry date is set 30 days ahead before the activation handler runs, so the
            // licence counts as current.
            Utility.ExpiredDate = DateTime.Today.AddDays(30);
            Call(splash, "FrmLicense_Activated", Field<ucLicense>(splash, "frmLicense"), EventArgs.Empty);
            ucLogin login = Field<ucLogin>(splash, "frmLogin");
            Field<MetroTextBox>(login, "txtUserName").Text = userName;
            Field<MetroTextBox>(login, "txtPassword").Text = "secret";
            Click(login, "btnLogin_Click", "btnLogin");
            // Login is finished once the main form has cleared its splash reference.
            Pump(() => Field<pnlSplash>(main, "_splash") == null);
        }

        [Fact]
        public void The_menu_opens_panels_back_closes_them_and_sign_out_keeps_them_for_the_same_user_only()
        {
            TestEnvironment.LogIn("second");
            TestEnvironment.LogIn("first");
            string job = MakeJob("Main Form Job");
            // Clears the current user left by the two logins above, so the form must go through
            // the splash.
            Utility.UserInfo = null;
            MainForm main = new MainForm();
            main.Show();
            try
            {
                LogInThroughSplash(main, "first");
                pnlMenu menu = Field<pnlMenu>(main, "_menu");
                Assert.NotNull(menu);
                // The clock label must no longer show this fixed text, which means the menu has
                // set the time.
                Assert.NotEqual("12:23 AM", Field<Control>(menu, "lblTime").Text);

                // Answer collects the messages shown while the dialog returns a file that is not a
                // job file. Exactly one message must appear, and no job panel is made.
                List<string> shown = Answer(() => AnswerFile(Field<OpenFileDialog>(menu, "dlgOpenJob"),
                    TestEnvironment.WinchPilotFile(DateTime.Now, 2), () => Click(menu, "btnOpenJob_Click", "btnOpenJob")));
                Assert.Equal(new[] { "Not valid job file" }, shown);
                Assert.Null(Field<pnlJob>(main, "_job"));

                AnswerFile(Field<OpenFileDialog>(menu, "dlgOpenJob"), job, () => Click(menu, "btnOpenJob_Click", "btnOpenJob"));
                pnlJob jobPanel = Field<pnlJob>(main, "_job");
                Pump(() => Field<Control>(jobPanel, "lblJobTitle").Text == "Main Form Job");
                // the open job has its chart pages with Highcharts and the report template written out
                string[] assets = { new Uri(Utility.ChartUrl).LocalPath, new Uri(Utility.MonitorUrl).LocalPath, Utility.ReportTemplate,
                    Path.Combine(Path.GetDirectoryName(Utility.ReportTemplate), "highcharts.js") };
                Assert.All(assets, asset => Assert.True(File.Exists(asset)));
                Click(main, "lnkBack_Click", "lnkBack");
                Assert.Null(Field<pnlJob>(main, "_job"));
                Assert.True(jobPanel.IsDisposed);
                // Going back disposes the job panel and deletes every asset that was written for
                // it.
                Assert.All(assets, asset => Assert.False(File.Exists(asset)));

                Click(menu, "btnNewJob_Click", "btnNewJob");
                Assert.NotNull(Field<pnlNewJob>(main, "_newJob"));
                Click(main, "lnkSignOut_Click", "lnkSignOut");
                Pump(() => Field<pnlSplash>(main, "_splash") != null);
                LogInThroughSplash(main, "first");
                // Signing in again as the same user keeps the new-job panel.
                Assert.NotNull(Field<pnlNewJob>(main, "_newJob"));

                Click(main, "lnkSignOut_Click", "lnkSignOut");
                LogInThroughSplash(main, "second");
                // A different user loses the panel, but the same menu object is reused.
                Assert.Null(Field<pnlNewJob>(main, "_newJob"));
                Assert.Same(menu, Field<pnlMenu>(main, "_menu"));
            }
            finally
            {
                main.Close();
            }
        }
    }
}
