/*
 * Gives the rest of the program one shared entry point to the application database, a
 * password-protected file in the process's current directory that holds the product serial and
 * license, users and logins, company name and logo, metric settings, jobs, sensor info, reports
 * and job access. Almost every method asks QueryBuilder.App for a query with its parameters, runs
 * it through the single DBBase kept in a static field, and returns its table, row or bool. Login
 * fills Utility.UserInfo, and ChangeUserInfo and InsertReport then read it, so those two need a
 * successful login first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Drawing;

namespace SelvoNo.Class
{
    public sealed class DBUtility
    {
        /// <summary>
        /// The instance is created eagerly, and its constructor opens DB, so the first use of the
        /// class fixes which file is opened.
        /// </summary>
        private static readonly DBUtility instance = new DBUtility();
        /// <summary>
        /// Static yet assigned by the private instance constructor; it is set once, when the single
        /// instance is built.
        /// </summary>
        private static DBBase DB;
        private string PathDB
        {
            // Rebuilt from Environment.CurrentDirectory on every read, but only read in the
            // constructor, so later changes of the current directory do not move DB.
            get { return Environment.CurrentDirectory + @"\WRGdb.efdb"; }
        }
        /// <summary>
        /// An explicit static constructor, even an empty one, keeps the type from being marked
        /// beforefieldinit, so instance is built at first use of the class rather than at an
        /// earlier point the runtime picks.
        /// </summary>
        static DBUtility()
        {
        }

        /// <summary>
        /// Field initializers run before the constructor body, so PassDB is already set when the
        /// constructor passes it to DBBase.
        /// </summary>
        private string PassDB = "<APP_DB_PASSWORD>";

        private DBUtility()
        {
            DB = new DBBase(PathDB, PassDB);
        }

        public static DBUtility getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Runs the product serial query only to see whether the database answers: a null table
        /// gives false, while an empty table still gives true.
        /// </summary>
        public bool CheckAppDB()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetProductSerial();
            DataTable dt = DB.RunQueryReturnTable(info.Query, info.Params);
            if (dt == null)
                return false;
            return true;
        }

        /// <summary>
        /// Callers in this class treat a null row from RunQueryReturnRow as no match.
        /// </summary>
        public DataRow GetProductSerial()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetProductSerial();
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        public bool AddProductSerial(string ProductSerial)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.InsertProductSerial(ProductSerial);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool UpdateProductSerial(string ProductSerial)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.UpdateProductSerial(ProductSerial);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool UpdateLoginDate()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.UpdateLoginDate();
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool ActivateProduct(string License, DateTime StartDate, DateTime EndDate)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.ActivateLicense(License, StartDate, EndDate);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// A null row means the user name and password matched nothing; then no login log is
        /// written and Utility.UserInfo keeps its old value.
        /// </summary>
        public bool Login(string UserName, string Password)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.Login(UserName, Password);
            DataRow dr = DB.RunQueryReturnRow(info.Query, info.Params);
            if (dr == null)
                return false;

            // The result of writing the login log is not checked, so a failed log write does not
            // block the login.
            info = QueryBuilder.App.LoginLog(dr["ID"].ToString());
            DB.RunQueryReturnBool(info.Query, info.Params);

            // Requires the query to return the ID, UserName, Password, Name, Position and Role
            // columns.
            Utility.UserInfo = new User(dr["ID"].ToString(), dr["UserName"].ToString(), dr["Password"].ToString(), dr["Name"].ToString(), dr["Position"].ToString(), dr["Role"].ToString());

            return true;
        }

        /// <summary>
        /// The name is saved before the logo; if the name fails the logo is not tried, and if the
        /// logo fails the name stays saved while the method returns false.
        /// </summary>
        public bool SaveCompanyInfo(int? CompanyNameID, string CompanyName, int? LogoID, Image Logo)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.SaveCompanyName(CompanyNameID, CompanyName);
            bool isSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
            if (!isSuccess)
                return false;

            info = QueryBuilder.App.SaveCompanyLogo(LogoID, Logo);
            isSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
            return isSuccess;
        }

        /// <summary>
        /// Resets all four outputs first, so fields whose rows are missing come back null or empty.
        /// Returns false only when the query fails or gives no rows; it returns true even when
        /// neither titled row is present.
        /// </summary>
        public bool GetCompanyInfo(ref int? CompanyNameID, ref string CompanyName, ref int? LogoID, ref Image Logo)
        {
            CompanyNameID = null;
            CompanyName = "";
            LogoID = null;
            Logo = null;
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetCompanyInfo();
            DataTable dt = DB.RunQueryReturnTable(info.Query, info.Params);
            if (dt == null || dt.Rows.Count == 0)
                return false;

            // Rows are told apart by Title; the Content column holds bytes, UTF-8 text for the
            // name and image data for the logo. Only the first matching row is used.
            DataView dv = dt.DefaultView;
            dv.RowFilter = string.Format("[Title] = '{0}'", "CompanyName");
            DataTable dtTmp = dv.ToTable();
            if (dtTmp.Rows.Count != 0)
            {
                CompanyNameID = int.Parse(dtTmp.Rows[0]["ID"].ToString());
                CompanyName = Encoding.UTF8.GetString((Byte[])dtTmp.Rows[0]["Content"]);
            }

            // The same DefaultView is reused, and setting RowFilter again replaces the earlier
            // filter; ToTable copies the filtered rows into a new table.
            dv = dt.DefaultView;
            dv.RowFilter = string.Format("[Title] = '{0}'", "Logo");
            dtTmp = dv.ToTable();
            if (dtTmp.Rows.Count != 0)
            {
                LogoID = int.Parse(dtTmp.Rows[0]["ID"].ToString());
                // A logo that cannot be decoded is ignored: LogoID stays set, Logo stays null and
                // the method still returns true.
                try
                {
                    MemoryStream bt = new MemoryStream((Byte[])dtTmp.Rows[0]["Content"]);
                    Logo = Image.FromStream(bt);
                }
                catch (Exception) { }
            }
            return true;
        }

        /// <summary>
        /// Returns a message for display instead of a bool. The old password must match before
        /// anything changes.
        /// </summary>
        public string ChangeUserInfo(string ID, string Name, string Position, string OldPassword, string Password)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.CheckOldPassword(ID, OldPassword);
            DataRow dr = DB.RunQueryReturnRow(info.Query, info.Params);
            if (dr == null)
                return "Check old password !!!";

            info = QueryBuilder.App.ChangeUserInfo(ID, Name, Position, Password);
            bool IsSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
            if (IsSuccess)
            {
                // Only Name and Position are copied into Utility.UserInfo, and only after the
                // database update succeeds; this needs a logged-in user.
                Utility.UserInfo.Update(Name, Position);
            }
            return IsSuccess ? "Change your info successfully" : "error in Update your info";
        }

        public DataTable GetUsers()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetUsers();
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataRow GetUser(string UserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetUser(UserID);
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        /// <summary>
        /// True when the user table has at least one row; false on a null or empty result.
        /// </summary>
        public bool ExistsUser()
        {
            DataTable dt = GetUsers();
            if (dt == null || dt.Rows.Count == 0)
                return false;
            return true;
        }

        public bool ExistsUser(string UserName, string Password)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.ExistsUser(UserName, Password);
            DataRow dr = DB.RunQueryReturnRow(info.Query, info.Params);
            if (dr == null)
                return false;
            return true;
        }

        public bool InsertUser(string ID, string Name, string UserName, string Password)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.InserUser(ID, Name, UserName, Password);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool SaveUser(string ID, string Name, string Position, string UserName, string Password, string Role)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.SaveUser(ID, Name, Position, UserName, Password, Role);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// Reads inverted: true means no user has this name, so the name is free to use.
        /// </summary>
        public bool ValidUserName(string UserName)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetUserByUserName(UserName);
            DataRow dr = DB.RunQueryReturnRow(info.Query, info.Params);
            if (dr == null)
                return true;
            return false;
        }

        public bool DeleteUser(string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.DeleteUser(ID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public DataRow GetMetric()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetMetricInfo();
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        public bool SetMetric(int? ID, string MetricInfo)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.SetMetricInfo(ID, MetricInfo);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// A new GUID becomes the job ID; the uint values are passed as decimal strings.
        /// </summary>
        public bool InsertJob(string UserID, uint OperationKey, uint Delay, uint Period, uint GateTime, uint Count, byte[] InfoStart1)
        {
            string ID = Guid.NewGuid().ToString();
            QueryBuilder.QueryInfo info = QueryBuilder.App.InserJob(ID, UserID, OperationKey.ToString(), Delay.ToString(), Period.ToString(), GateTime.ToString(), Count.ToString(), InfoStart1);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// Matches the job by the decimal string of OperationKey, the same form InsertJob stores.
        /// </summary>
        public bool UpdateJobInfo(uint OperationKey, Byte[] InfoStart2, Byte[] InfoStart3, Byte[] InfoEnd1, Byte[] InfoEnd2, Byte[] InfoEnd3)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.UpdateJobInfo(OperationKey.ToString(), InfoStart2, InfoStart3, InfoEnd1, InfoEnd2, InfoEnd3);
            bool IsOK = DB.RunQueryReturnBool(info.Query, info.Params);
            return IsOK;
        }

        public DataRow GetJobInfo(uint OperationKey)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetJobInfo(OperationKey.ToString());
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        public DataTable SelectJobs()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetJobs();
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// With no matching row it returns null and leaves ID unchanged; otherwise it sets ID and
        /// casts SensorInfo, which needs that column to hold a byte array.
        /// </summary>
        public byte[] ReadSensorInfo(string SerialNo, ref string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetSensorInfo(SerialNo);
            DataRow dr = DB.RunQueryReturnRow(info.Query, info.Params);
            if (dr == null)
            {
                return null;
            }
            ID = dr["ID"].ToString();
            return (byte[])dr["SensorInfo"];
        }

        public bool SaveSensorInfo(string ID, string SerialNo, byte[] SensorInfo)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.SetSensorInfo(ID, SerialNo, SensorInfo);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// OleDb binds ? placeholders by position, not by parameter name, so parameter order must
        /// follow the placeholders.
        /// </summary>
        public DataRow SelectJob(string JobID)
        {
            string Query = "SELECT ID, Title, DataColumns, UserID, CreateDate" +
                           " FROM Jobs" +
                           " WHERE ID = ?";

            return DB.RunQueryReturnRow(Query, new OleDbParameter("ID", JobID));
        }

        /// <summary>
        /// Looks up the ID first, then inserts a new report or changes only the Title of the
        /// existing one.
        /// </summary>
        public bool InsertReport(string JobID, string ID, string Title, bool isNew)
        {
            String Query = "SELECT [ID] FROM [Reports]" +
                           "WHERE [ID] = ?";
            DataRow dr = DB.RunQueryReturnRow(Query, new OleDbParameter("ID", ID));
            isNew = dr == null;
            if (isNew)
            {
                Query = "INSERT INTO Reports ([ID], [JobID], [Title], [UserID], [CreateDate])" +
                        " VALUES (?, ?, ?, ?, ?)";
                // The insert stamps the report with the logged-in user's ID and the text of
                // Utility.GetDateTime(), so Utility.UserInfo must be set.
                return DB.RunQueryReturnBool(Query, new OleDbParameter("ID", ID),
                                                     new OleDbParameter("JobID", JobID),
                                                     new OleDbParameter("Title", Title),
                                                     new OleDbParameter("UserID", Utility.UserInfo.UserID),
                                                     new OleDbParameter("CreateDate", Utility.GetDateTime().ToString()));
            }
            else
            {
                Query = "UPDATE Reports SET [Title] = ?" +
                        " WHERE [ID] = ?";
                // Title comes before ID here because the SET placeholder appears before the WHERE
                // placeholder.
                return DB.RunQueryReturnBool(Query, new OleDbParameter("Title", Title),
                                                    new OleDbParameter("ID", ID));
            }
        }

        public DataTable SelectReports()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.GetReports();
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public bool InsertJobAccess(string JobID, string UserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.App.InsertJobAccess(JobID, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }
    }
}
