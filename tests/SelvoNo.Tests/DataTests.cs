/*
 * Exercises the data layer through the DBUtility singleton and the settings panel: licence
 * checking and activation, registering and logging in users, company and unit settings, sensor
 * blocks and gauge job rows. Every database call goes through the DB property, and several steps
 * log in through TestEnvironment.LogIn first, so Utility.UserInfo holds the current user. Login,
 * registration and the settings panel all read or change Utility's static UserInfo, CompanyInfo
 * and MetricInfo, so these tests share that state with each other and with the rest of the suite.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.Forms;
using Xunit;
using static SelvoNo.Tests.JobView;

namespace SelvoNo.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Reads TestEnvironment.Folder before fetching the singleton, so TestEnvironment's static
        /// initialisation, if it has any, runs before DBUtility.getInstance is first called; the
        /// value itself is discarded.
        /// </summary>
        private static DBUtility DB
        {
            get { string unused = TestEnvironment.Folder; return DBUtility.getInstance(); }
        }

        [Fact]
        public void Licence_check_asks_for_activation_and_refuses_a_wrong_code()
        {
            // Check and Activate report their reason through this ref string, which the assertions
            // compare with the AppDictionary messages.
            string msg = "";
            // A machine that has not been activated fails the check and is asked for activation.
            Assert.False(AppLicense.GetLicense().Check(ref msg));
            Assert.Equal(AppDictionary.pnlSplash.License.Message.NeedActive, msg);
            // The stored product serial must equal the one Hardware computes for this machine.
            string serial = Hardware.GetSerial();
            Assert.Equal(serial, DB.GetProductSerial()["Serial"].ToString());
            Assert.True(DB.UpdateLoginDate());

            // A code in the expected shape but not valid is refused with the invalid-licence
            // message; an empty code is refused too, and afterwards the check still asks for
            // activation.
            Assert.False(AppLicense.GetLicense().Activate("AAAA-BBBB-CCCC-DDDD-EEEE-FFFF-0000-1111", ref msg));
            Assert.Equal(AppDictionary.pnlSplash.License.Message.InvalidateLicense, msg);
            Assert.False(AppLicense.GetLicense().Activate("", ref msg));
            Assert.False(AppLicense.GetLicense().Check(ref msg));
            Assert.Equal(AppDictionary.pnlSplash.License.Message.NeedActive, msg);
        }

        [Fact]
        public void Users_register_once_and_log_in_with_their_password()
        {
            // ValidUserName is true while the name is free; once the user is saved, the lower-case
            // form counts as taken, so names compare without regard to case.
            Assert.True(DB.ValidUserName("Carol"));
            // An empty id makes SaveUser insert a new user rather than update one.
            Assert.True(DB.SaveUser("", "Carol King", "Engineer", "Carol", "pw1", "Admin"));
            Assert.False(DB.ValidUserName("carol"));

            // A wrong password fails; the right one logs in with the name in any case and fills
            // Utility.UserInfo with the stored name and the admin flag.
            Assert.False(DB.Login("carol", "wrong"));
            Assert.True(DB.Login("CAROL", "pw1"));
            Assert.Equal("Carol King", Utility.UserInfo.Name);
            Assert.True(Utility.UserInfo.IsAdmin);

            string id = Utility.UserInfo.UserID;
            // ChangeUserInfo returns a message rather than a bool: the old password must match
            // before anything is changed, and on success UserInfo shows the new position at once
            // and the new password is the one that logs in.
            Assert.Equal("Check old password !!!", DB.ChangeUserInfo(id, "Carol Q", "Lead", "bad", "pw2"));
            Assert.Equal("Change your info successfully", DB.ChangeUserInfo(id, "Carol Q", "Lead", "pw1", "pw2"));
            Assert.Equal("Lead", Utility.UserInfo.Position);
            Assert.True(DB.Login("carol", "pw2"));

            // Saving with the existing id and an empty password updates the user but keeps the
            // password, so pw2 still logs in and the new position is read back.
            Assert.True(DB.SaveUser(id, "Carol Q", "Chief", "carol", "", "Admin"));
            Assert.True(DB.Login("carol", "pw2"));
            Assert.Equal("Chief", Utility.UserInfo.Position);
        }

        [Fact]
        public void Company_name_logo_and_units_are_saved_and_read_back()
        {
            // Company reads its stored name and logo when constructed, so a fresh instance shows
            // what reached storage; the 8 × 6 bitmap comes back at the same size.
            Company company = new Company();
            Bitmap logo = new Bitmap(8, 6);
            Assert.True(company.SaveCompanyInfo("Acme Wireline", logo));
            company = new Company();
            Assert.Equal("Acme Wireline", company.CompanyName);
            Assert.Equal(new Size(8, 6), company.Logo.Size);

            Metrics metrics = new Metrics();
            // The five arguments are the depth, pressure, temperature, weight and speed units; a
            // fresh Metrics reads them back.
            Assert.True(metrics.Set("Meter", "Bar", "° F", "Kg", "Meter/Min"));
            metrics = new Metrics();
            Assert.Equal("m", metrics.Depth.Symbol);
            // CorrectedDepth converts with the depth unit: 100 ft in metres is 100 × 0.3048 =
            // 30.48, checked to six places; a column name Metrics does not know converts to 0.
            Assert.Equal(30.48, metrics.ConvertValue("CorrectedDepth", 100), 6);
            Assert.Equal(0, metrics.ConvertValue("Unknown", 100));
            // Puts the units back to feet, psi, ° C, lbs and feet per second before the panel part
            // runs.
            Assert.True(metrics.Set("Foot", "Psi", "° C", "Lbs", "Foot/Sec"));

            // The settings panel saves the company and the user with cross-thread calls checked.
            TestEnvironment.LogIn("settings");
            // The panel takes the company and units from Utility's static fields, so they are set
            // before it is built; an existing MetricInfo is left as it is.
            Utility.CompanyInfo = new Company();
            if (Utility.MetricInfo == null) Utility.MetricInfo = metrics;
            Form owner = new Form();
            owner.Show();
            pnlSetting panel = new pnlSetting(owner);
            // swipe(true) slides the panel in; Pump keeps the message loop turning until the
            // company text box has a window handle.
            panel.swipe(true);
            Pump(() => Field<Control>(panel, "txtCompanyName").IsHandleCreated);
            // With this check on, touching a control from a worker thread throws, so both saves
            // below fail if the panel updates its labels off the UI thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // The padding spaces are trimmed before saving, as the read-back without them
                // shows.
                Field<Control>(panel, "txtCompanyName").Text = " Acme Logging ";
                Click(panel, "btnSaveCompanyInfo_Click", "btnSaveCompanyInfo");
                // The save runs while Busy is set; pumping until it clears lets the result reach
                // the label.
                Pump(() => !Field<bool>(panel, "Busy"));
                Assert.Equal("Changes saved.", Field<Control>(panel, "lblMsgCompany").Text);
                Assert.Equal("Acme Logging", new Company().CompanyName);
                // The old password matches the one TestEnvironment.LogIn gave this user, and the
                // new one with a trailing space is accepted.
                Field<Control>(panel, "txtOldPassword").Text = "secret";
                Field<Control>(panel, "txtPassword").Text = "secret ";
                Click(panel, "btnSaveUserInfo_Click", "btnSaveUserInfo");
                Pump(() => !Field<bool>(panel, "Busy"));
                Assert.Equal("Change your info successfully", Field<Control>(panel, "lblMsgUser").Text);
            }
            finally
            {
                // The check is switched off again even after a failed assertion, and the owner
                // form is disposed.
                Control.CheckForIllegalCrossThreadCalls = false;
                owner.Dispose();
            }
        }

        [Fact]
        public void Sensor_blocks_and_device_jobs_are_kept()
        {
            string id = "";
            // An empty id inserts a sensor block; ReadSensorInfo returns its bytes and writes the
            // row id into id, which the second save uses to overwrite the block, and the serial
            // lookup ignores case.
            Assert.True(DB.SaveSensorInfo("", "SN-1", new byte[] { 1, 2, 3 }));
            Assert.Equal(new byte[] { 1, 2, 3 }, DB.ReadSensorInfo("SN-1", ref id));
            Assert.True(DB.SaveSensorInfo(id, "SN-1", new byte[] { 4 }));
            Assert.Equal(new byte[] { 4 }, DB.ReadSensorInfo("sn-1", ref id));

            User user = TestEnvironment.LogIn("gauger");
            // The job row is tied to the logged-in user's id, which CheckOwner compares to set
            // IsMyJob; a new row is not yet Finished.
            Assert.True(DB.InsertJob(user.UserID, 4242u, 16, 32, 31, 10, new byte[] { 9 }));
            MQG.Job job = new MQG.Job { OperationKey = 4242u };
            job.CheckOwner();
            Assert.True(job.IsMyJob);
            Assert.False(job.Finished);

            // Each call passes only some blocks and nulls for the rest; after the second call
            // InfoE3 holds 6, and CheckOwner then reports the job Finished.
            Assert.True(DB.UpdateJobInfo(4242u, new byte[] { 1 }, new byte[] { 2 }, null, null, null));
            Assert.True(DB.UpdateJobInfo(4242u, null, null, null, new byte[] { 5 }, new byte[] { 6 }));
            DataRow row = DB.GetJobInfo(4242u);
            Assert.Equal(new byte[] { 6 }, (byte[])row["InfoE3"]);
            job.CheckOwner();
            Assert.True(job.Finished);

            // CheckOwner on a key with no job row does not throw, and GetJobInfo gives null for
            // that key.
            new MQG.Job { OperationKey = 1u }.CheckOwner();
            Assert.Null(DB.GetJobInfo(1u));
        }
    }
}
