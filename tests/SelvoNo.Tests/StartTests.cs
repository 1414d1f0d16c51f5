/*
 * Drives the program's start-up screens in a real form on the test thread, calling their private
 * click and load handlers by reflection instead of through input. The licence test waits for the
 * licence control's own check. The other splash tests pass it by calling the licence-activated
 * handler, then read the controls' message labels, the shared Utility state and the user rows of
 * the application database. All tests share one working folder and database from TestEnvironment,
 * so user names are made unique per test, and the first-user test sets the existing users aside
 * and puts them back.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Forms;
using SelvoNo.UserControls;
using Xunit;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The start of the program: the licence screen, then (past the licence, by calling the
    /// splash's licence-activated step as a valid licence would) register, login and the user
    /// info dialog, driven through the controls' own handlers.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// NonPublic is included because the designer fields and event handlers reached below are
        /// private.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Get<T>(object owner, string field)
        {
            // GetField returns null for a name that doesn't exist, so a mistyped field name shows
            // up here as a NullReferenceException rather than a clear message.
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            // Exceptions thrown inside the handler arrive wrapped in a TargetInvocationException.
            owner.GetType().GetMethod(method, Members).Invoke(owner, args);
        }

        private static void Click(object owner, string handler)
        {
            // Passes the owning control as sender with empty event args, the pair a WinForms
            // handler receives.
            Call(owner, handler, owner, EventArgs.Empty);
        }

        private static void Type(object owner, string box, string text)
        {
            Get<MetroTextBox>(owner, box).Text = text;
        }

        private static string Shown(object owner)
        {
            return Get<MetroLabel>(owner, "lblMessage").Text;
        }

        /// <summary>
        /// Runs the message loop of this thread (timers, invokes) until the condition holds.
        /// </summary>
        private static bool Pump(Func<bool> condition, int milliseconds)
        {
            // Each round checks the condition, then pumps pending messages and sleeps 20 ms. A
            // false result means the deadline passed first, so a condition that never holds just
            // pumps for the full time.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        private static string NewUserName(string prefix)
        {
            // Eight hex characters of a fresh GUID keep names from clashing across tests that
            // share the one database.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static DataRow UserRow(string userName)
        {
            // Stored user names are compared in lower case; Single throws if no row, or more than
            // one row, matches.
            return DBUtility.getInstance().GetUsers().Rows.Cast<DataRow>()
                .Single(r => r["UserName"].ToString() == userName.ToLower());
        }

        /// <summary>
        /// The main window's splash at program start (no user yet), shown and past its licence
        /// step: the licence-activated handler is called as AppLicense's valid licence would
        /// have it called, with the expiry date such a licence sets.
        /// </summary>
        private static pnlSplash SplashPastLicence(Form owner)
        {
            // Reading Folder creates the shared working folder and its database before the splash
            // touches them.
            string unused = TestEnvironment.Folder;
            // Starts with no user logged in and an expiry date in the future, the state the splash
            // is in after a valid licence.
            Utility.UserInfo = null;
            Utility.ExpiredDate = DateTime.Today.AddDays(30);
            owner.Show();
            pnlSplash splash = new pnlSplash(owner);
            splash.swipe(true);
            splash.Inits();
            ucLicense licence = Get<ucLicense>(splash, "frmLicense");
            // Calls the handler directly with the licence control as sender, so no serial or code
            // check runs; the assert confirms the licence control is hidden afterwards.
            Call(splash, "FrmLicense_Activated", licence, EventArgs.Empty);
            Assert.False(licence.Visible);
            return splash;
        }

        [Fact]
        public void Licence_screen_shows_the_serial_and_refuses_an_empty_and_a_wrong_code()
        {
            string unused = TestEnvironment.Folder;
            using (Form owner = new Form())
            {
                ucLicense licence = new ucLicense();
                int activated = 0;
                licence.Activated += (s, e) => activated++;
                owner.Controls.Add(licence);
                owner.Show();

                MetroLabel serial = Get<MetroLabel>(licence, "lblSerial");
                // The test treats the serial label becoming visible as the end of the control's
                // licence check, and waits up to five seconds for it.
                Assert.True(Pump(() => serial.Visible, 5000), "the licence check did not finish");
                Assert.Equal(AppDictionary.pnlSplash.License.Message.NeedActive, Shown(licence));
                Assert.Equal(Hardware.GetSerial(), serial.Text);

                // The code box is still empty, so the click must ask for a code rather than test
                // one.
                Click(licence, "btnActivate_Click");
                Assert.Equal(AppDictionary.pnlSplash.License.Message.EnterLicense, Shown(licence));

                Type(licence, "txtLicense", "ABCD-EFGH-1234-5678-ABCD-EFGH-1234-5678");
                Click(licence, "btnActivate_Click");
                Assert.Equal(AppDictionary.pnlSplash.License.Message.InvalidateLicense, Shown(licence));

                // Pumps a further 300 ms so any timer or invoke queued by the failed clicks has
                // run before the Activated count is checked.
                Pump(() => false, 300);
                Assert.Equal(0, activated);
            }
        }

        [Fact]
        public void The_first_user_registers_as_Admin_and_is_sent_to_login()
        {
            string db = Path.Combine(TestEnvironment.Folder, "WRGdb.efdb");
            // No user yet, as on a fresh installation; the other tests' users come back after.
            TestEnvironment.ExecuteScript(db, "CREATE TABLE UsersAside AS SELECT * FROM Users; DELETE FROM Users;");
            try
            {
                using (Form owner = new Form())
                {
                    pnlSplash splash = SplashPastLicence(owner);
                    ucRegister register = Get<ucRegister>(splash, "frmRegister");
                    ucLogin login = Get<ucLogin>(splash, "frmLogin");
                    // With the Users table emptied, the splash is expected to show register and
                    // not login.
                    Assert.True(register.Visible);
                    Assert.False(login.Visible);

                    string userName = NewUserName("First");
                    Type(register, "txtName", "Ann Admin");
                    Type(register, "txtPosition", "Manager");
                    Type(register, "txtUserName", userName);
                    Type(register, "txtPassword", "pw");
                    Click(register, "btnRegister_Click");

                    // Role is read from the database row: the first registered user gets Admin.
                    Assert.Equal("Admin", UserRow(userName)["Role"].ToString());
                    Assert.True(login.Visible);
                    Assert.False(register.Visible);
                    Assert.Equal("Welcome to VELLATRO. Please login", Shown(login));
                }
            }
            finally
            {
                // Puts back each set-aside user whose ID is not already in Users, so an ID reused
                // by the user registered here is not inserted twice, then drops the copy.
                TestEnvironment.ExecuteScript(db, "INSERT INTO Users SELECT * FROM UsersAside WHERE ID NOT IN (SELECT ID FROM Users); DROP TABLE UsersAside;");
            }
        }

        [Fact]
        public void Register_refuses_each_empty_field_and_a_taken_user_name_and_makes_later_users_User()
        {
            string taken = NewUserName("Taken");
            TestEnvironment.LogIn(taken);
            ucRegister register = new ucRegister();
            int registered = 0;
            register.Registered += (s, e) => registered++;
            string userName = NewUserName("Second");

            string[][] fields =
            {
                new[] { "txtName", "Bob User", AppDictionary.pnlSplash.Register.Message.EnterName },
                new[] { "txtPosition", "Operator", AppDictionary.pnlSplash.Register.Message.EnterPosition },
                new[] { "txtUserName", taken.ToUpper(), AppDictionary.pnlSplash.Register.Message.EnterUserName },
                new[] { "txtPassword", "pw", AppDictionary.pnlSplash.Register.Message.EnterPassword },
            };
            // Each field in turn is blanked with spaces and must produce its own message. The
            // earlier fields have already been refilled, so the array order follows the order the
            // messages are expected in.
            foreach (string[] field in fields)
            {
                Type(register, field[0], "   ");
                Click(register, "btnRegister_Click");
                Assert.Equal(field[2], Shown(register));
                Type(register, field[0], field[1]);
            }

            // All four fields are now filled, with the user name set to the upper-cased taken
            // name, so the click must fail as a taken name, which shows the check ignores case.
            Click(register, "btnRegister_Click");
            Assert.Equal(AppDictionary.pnlSplash.Register.Message.InvalidUserName, Shown(register));
            Assert.Equal(0, registered);

            Type(register, "txtUserName", userName);
            Click(register, "btnRegister_Click");
            Assert.Equal(1, registered);
            // The taken user already exists, so this later registration gets the User role instead
            // of Admin.
            Assert.Equal("User", UserRow(userName)["Role"].ToString());
        }

        [Fact]
        public void Login_through_the_splash_ends_it_with_the_user_logged_in()
        {
            string userName = NewUserName("Login");
            TestEnvironment.LogIn(userName, "pw", "Lena Login");
            using (Form owner = new Form())
            {
                pnlSplash splash = SplashPastLicence(owner);
                int ended = 0;
                splash.EndSplash += (s, e) => ended++;
                ucLogin login = Get<ucLogin>(splash, "frmLogin");
                Assert.True(login.Visible);

                // The upper-cased name still logs in, matching the lower-case form in which names
                // are stored.
                Type(login, "txtUserName", userName.ToUpper());
                Type(login, "txtPassword", "pw");
                Click(login, "btnLogin_Click");

                Assert.Equal(1, ended);
                Assert.Equal("Lena Login", Utility.UserInfo.Name);
                // A successful login raises EndSplash once and records the splash size as the form
                // size.
                Assert.Equal(splash.Size, Utility.FormSize);
            }
        }

        [Fact]
        public void Login_refuses_empty_fields_and_a_wrong_password()
        {
            string userName = NewUserName("Wrong");
            TestEnvironment.LogIn(userName, "right");
            ucLogin login = new ucLogin();
            int logined = 0;
            login.Logined += (s, e) => logined++;

            Click(login, "btnLogin_Click");
            Assert.Equal(AppDictionary.pnlSplash.Login.Message.EnterUserName, Shown(login));
            Type(login, "txtUserName", userName);
            Click(login, "btnLogin_Click");
            Assert.Equal(AppDictionary.pnlSplash.Login.Message.EnterPassword, Shown(login));
            Type(login, "txtPassword", "wrong");
            Click(login, "btnLogin_Click");
            Assert.Equal(AppDictionary.pnlSplash.Login.Message.ErrorInLogin, Shown(login));
            Assert.Equal(0, logined);
        }

        [Fact]
        public void User_info_dialog_changes_name_position_and_password_after_the_old_password()
        {
            string userName = NewUserName("Info");
            TestEnvironment.LogIn(userName, "old", "Ian Info");
            using (frmUserInfo dialog = new frmUserInfo())
            {
                // The load handler is called directly because the dialog is never shown; it fills
                // the boxes from the logged-in user.
                Call(dialog, "frmUserInfo_Load", dialog, EventArgs.Empty);
                Assert.Equal(userName.ToLower(), Get<MetroTextBox>(dialog, "txtUserName").Text);
                Assert.Equal("Ian Info", Get<MetroTextBox>(dialog, "txtName").Text);

                Type(dialog, "txtName", "Ian Changed");
                Type(dialog, "txtPosition", "Supervisor");
                Type(dialog, "txtOldPassword", "bad");
                Type(dialog, "txtPassword", "new");
                Click(dialog, "btnSave_Click");
                // A wrong old password saves nothing: the logged-in user's name stays as it was.
                Assert.Equal("Check old password !!!", Shown(dialog));
                Assert.Equal("Ian Info", Utility.UserInfo.Name);

                Type(dialog, "txtOldPassword", "old");
                Type(dialog, "txtPassword", "new");
                Click(dialog, "btnSave_Click");
                Assert.Equal("Change your info successfully", Shown(dialog));
                Assert.Equal("Ian Changed", Utility.UserInfo.Name);
                Assert.Equal("Supervisor", Utility.UserInfo.Position);
                // Checking both logins against the database confirms that the password itself
                // changed, not only the cached user info.
                Assert.False(DBUtility.getInstance().Login(userName, "old"));
                Assert.True(DBUtility.getInstance().Login(userName, "new"));
            }
        }
    }
}
