/*
 * Reads and edits one job file, a password-protected database whose path is given to the
 * constructor. Each instance owns its own DBBase; most methods build a query through
 * QueryBuilder.Job and run it. Many queries are limited to the public UserID field, which SetUser
 * fills, so SetUser should run before per-user reads and writes. CreateJobFile writes a fresh file
 * from an embedded template and bulk-loads the Info, Data, Tags, Steps and Regions tables into it.
 * InsertUsersInApp copies the job file's users and access rights into the application database
 * through DBUtility. After Dispose, DB is null and any further call throws NullReferenceException.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Data.OleDb;
using System.Collections.Generic;
using SelvoNo.Properties;
using System.Drawing;

namespace SelvoNo.Class
{
    public class JobDBUtility
    {
        /// <summary>
        /// Set once by the constructor and reused for existence checks, copies, deletes and bulk
        /// transfers.
        /// </summary>
        private string PathDB;
        private string PassDB
        {
            // Built by formatting basePassDB. The constructor, every transfer and the password
            // change in CreateJobFile all use this value.
            get { return String.Format("{0}{1}{2}", "", basePassDB, ""); }
        }
        private DBBase DB = null;
        private string basePassDB = "<JOB_DB_PASSWORD>";

        /// <summary>
        /// Public and changed by SetUser; the Get*, Insert* and Save* methods pass it to
        /// QueryBuilder to limit rows to one user.
        /// </summary>
        public string UserID;

        public JobDBUtility(string JobPath)
        {
            // A null JobPath throws NullReferenceException here, before DBBase is created.
            PathDB = JobPath.ToString();
            DB = new DBBase(PathDB, PassDB);
        }

        public void Dispose()
        {
            // GC.SuppressFinalize is called on the DBBase object, so its finalizer does not run
            // after this explicit release.
            DB.Dispose();
            GC.SuppressFinalize(DB);
            DB = null;
        }

        /// <summary>
        /// Checks in two steps: the file must exist, and GetJobInfo must return a row. Msg is
        /// written only when a check fails.
        /// </summary>
        public bool ValidJobFile(string JobPath, ref string Msg)
        {
            if (!ExistDataBase())
            {
                Msg = "Not exists file";
                return false;
            }
            else
            {
                DataRow drInfo = GetJobInfo();
                if (drInfo == null)
                {
                    Msg = "Not valid job file";
                    return false;
                }
            }
            return true;
        }

        public bool ExistDataBase()
        {
            return File.Exists(PathDB);
        }

        #region Methods

        /// <summary>
        /// Rebuilds the file from scratch. Any failure is logged, the partly built file is deleted,
        /// and false is returned.
        /// </summary>
        public bool CreateJobFile(VELLATRO _vellatro)
        {
            try
            {
                if (File.Exists(PathDB))
                    File.Delete(PathDB);
                // After the delete, a pause of 300 ms comes before the file is checked again.
                Thread.Sleep(300);
                // If the old file is still there, the template write and password change are
                // skipped and the tables go into the existing file.
                if (!File.Exists(PathDB))
                {
                    if (!new FileInfo(PathDB).Directory.Exists)
                        Directory.CreateDirectory(new FileInfo(PathDB).Directory.FullName);

                    // The file was just found missing, so OpenOrCreate creates it and receives the
                    // embedded template bytes from Resources.JobDB.
                    using (FileStream oFileStream = new FileStream(PathDB, FileMode.OpenOrCreate))
                        oFileStream.Write(Resources.JobDB, 0, Resources.JobDB.Length);
                    // Moves the new file from basePassDB to PassDB, which every later transfer
                    // uses to open it.
                    DB.ChangePassword(basePassDB, PassDB);
                }
                // The connection is released before the bulk transfers. Later queries on DB in
                // this method rely on DBBase still working after Dispose.
                DB.Dispose();
                Thread.Sleep(100);
                // Each failed transfer throws, so the catch block runs and the file is deleted; a
                // failure in Data means Tags, Steps and Regions are never loaded.
                bool isSuccess = DB.TransferToAccess(_vellatro.InfoTable, "Info", PathDB, PassDB);
                if (!isSuccess)
                    throw new Exception("Transfer Info Table");

                Thread.Sleep(100);
                isSuccess = DB.TransferToAccess(_vellatro.DataTable, "Data", PathDB, PassDB);
                if (!isSuccess)
                    throw new Exception("Transfer Data Table");

                Thread.Sleep(100);
                isSuccess = DB.TransferToAccess(_vellatro.TagTable, "Tags", PathDB, PassDB);
                if (!isSuccess)
                    throw new Exception("Transfer Tag Table");

                // Needs both Data and Tags already loaded: each tag takes Data.Time from the Data
                // row whose Ind equals the tag's Index.
                Thread.Sleep(100);
                //Set time
                isSuccess = DB.RunQueryReturnBool("UPDATE Tags INNER JOIN Data ON Tags.[Index] = Data.Ind SET Tags.Time = Data.Time");
                // With no tags the update changes no row, which is no failure.
                if (!isSuccess && _vellatro.TagTable != null && _vellatro.TagTable.Rows.Count > 0)
                    throw new Exception("Set Tag Time");

                // The connection is released again before the Steps and Regions transfers.
                DB.Dispose();
                Thread.Sleep(100);
                isSuccess = DB.TransferToAccess(_vellatro.StepTable, "Steps", PathDB, PassDB);
                if (!isSuccess)
                    throw new Exception("Transfer Step Table");

                Thread.Sleep(100);
                isSuccess = DB.TransferToAccess(_vellatro.RegionTable, "Regions", PathDB, PassDB);
                if (!isSuccess)
                    throw new Exception("Transfer Region Table");
                return true;
            }
            catch (Exception ex)
            {
                // Deleting the partial file is best effort; any error from the delete is swallowed
                // so the method still returns false.
                Logger.GetLogger().WriteLog(ex, "Create Job File");
                try
                {
                    File.Delete(PathDB);
                }
                catch { }
                return false;
            }
        }

        public bool AttachFile(string FilePath, string Category)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.AttachFile(FilePath, Category);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// Also the validity test in ValidJobFile: a file without this row counts as no job file.
        /// </summary>
        public DataRow GetJobInfo()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetJobInfo();
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        /// <summary>
        /// Columns is passed on to QueryBuilder to choose which data columns are read.
        /// </summary>
        public DataTable GetDataTable(string Columns)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetData(Columns);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataTable GetDataTableUser(string TableUserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetDataUser(TableUserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// Without arguments the Info, Tag, Step and Region readers return only the rows for the
        /// current UserID.
        /// </summary>
        public DataTable GetInfoTable()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetInfo(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// An empty array returns null without a query, so callers must tell this apart from a
        /// failed query; a null array throws NullReferenceException.
        /// </summary>
        public DataTable GetInfoTable(string[] Inds)
        {
            if (Inds.Length == 0)
                return null;
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetInfo(Inds);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataTable GetInfoTableUser(string TableUserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetInfoUser(TableUserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// The Insert* methods for info, tags, steps and regions pass the current UserID along with
        /// the row values.
        /// </summary>
        public bool InsertInfo(int? Ind, string Caption, string Data)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.InsertInfo(Ind, Caption, Data, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool DeleteInfo(int Ind)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteInfo(Ind);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public DataTable GetTagTable()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetTag(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// Same empty-array rule as GetInfoTable(string[]).
        /// </summary>
        public DataTable GetTagTable(string[] Inds)
        {
            if (Inds.Length == 0)
                return null;
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetTag(Inds);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataTable GetTagTableUser(string TableUserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetTagUser(TableUserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public bool InsertTag(int? Ind, int Index, double Time, string Field, string Caption)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.InsertTag(Ind, Index, Time, Field, Caption, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool DeleteTag(int Ind)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteTag(Ind);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public DataTable GetStepTable()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetStep(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// Same empty-array rule as GetInfoTable(string[]).
        /// </summary>
        public DataTable GetStepTable(string[] Inds)
        {
            if (Inds.Length == 0)
                return null;
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetStep(Inds);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataTable GetStepTableUser(string TableUserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetStepUser(TableUserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public bool InsertStep(int? Ind, double StartTime, double EndTime, string Caption, double Depth, string Type)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.InsertStep(Ind, StartTime, EndTime, Caption, Depth, Type, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool DeleteStep(int Ind)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteStep(Ind);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public DataTable GetRegionTable()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetRegion(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        /// <summary>
        /// Same empty-array rule as GetInfoTable(string[]).
        /// </summary>
        public DataTable GetRegionTable(string[] Inds)
        {
            if (Inds.Length == 0)
                return null;
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetRegion(Inds);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataTable GetRegionTableUser(string TableUserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetRegionUser(TableUserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public bool InsertRegion(int? Ind, double StartTime, double EndTime, string Caption, string Color)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.InsertRegion(Ind, StartTime, EndTime, Caption, Color, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool DeleteRegion(int Ind)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteRegion(Ind);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// A null Depth is passed through to QueryBuilder as it is; the current UserID goes with
        /// it.
        /// </summary>
        public bool SaveDepth(int Ind, double? Depth)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.SaveDepth(Ind, Depth, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool SetManualDepth(string DataColumns)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.SetManualDepth(DataColumns, UserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public DataTable GetUsers()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetUsers();
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataTable GetCharts()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetCharts(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataRow GetChart(string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetChart(ID);
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        public DataTable GetTables()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetTables(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataRow GetTable(string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetTable(ID);
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        /// <summary>
        /// isUpdate chooses between update and insert inside QueryBuilder; UpdateChart below,
        /// unlike this method and InsertChart, passes no UserID.
        /// </summary>
        public bool SaveChart(bool isUpdate, string ID, Image Picture, string Caption, double StartTime, double EndTime, string MoreInfo, string Legend)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.SaveChart(
                UserID, isUpdate, ID, Picture, Caption, StartTime, EndTime, MoreInfo, Legend);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool InsertChart(string ID, Image Picture, string Caption, double StartTime, double EndTime, string MoreInfo, string Legend)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.InsertChart(
                UserID, ID, Picture, Caption, StartTime, EndTime, MoreInfo, Legend);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool UpdateChart(string ID, Image Picture, double StartTime, double EndTime, string MoreInfo, string Legend)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.UpdateChart(
                ID, Picture, StartTime, EndTime, MoreInfo, Legend);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// Runs in order: save the table record, clear its old content, bulk-load dt, then clean
        /// up. It returns false at once only if the first step fails.
        /// </summary>
        public bool SaveTable(bool isUpdate, string ID, string Table, string Caption, DataTable dt)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.SaveTableUser(
                                            UserID, isUpdate, ID, Table, Caption);
            bool isSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
            if (!isSuccess)
                return false;

            string CaptionNew = "";
            // QueryBuilder returns through CaptionNew the name of the table that receives the
            // rows; that name is then used for both the transfer and the cleanup.
            info = QueryBuilder.Job.ClearTableUserContent(ID, Table, ref CaptionNew);
            isSuccess = DB.RunQueryReturnBool(info.Query, info.Params);

            // The connection is released before the bulk transfer, as in CreateJobFile.
            DB.Dispose();
            isSuccess = DB.TransferToAccess(dt, CaptionNew, PathDB, PassDB);

            info = QueryBuilder.Job.CleanTableUserContent(ID, CaptionNew);
            DB.RunQueryReturnBool(info.Query, info.Params);
            // The result reports the transfer; the result of the cleanup query is not checked.
            return isSuccess;
        }

        public bool SaveReport(bool isUpdate, string ID, string Caption, string MoreInfo)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.SaveReport(
                UserID, isUpdate, ID, Caption, MoreInfo);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool InsertReport(string Ind, string Title, string Description, int PictureInd, List<string> lstInfo, List<string> lstTag, List<string> lstStep, List<string> lstRegion, List<string> lstData)
        {
            bool isNew = String.IsNullOrEmpty(Ind);
            QueryBuilder.QueryInfo info = QueryBuilder.Job.InsertReport(ref Ind, Title, Description, PictureInd, lstInfo, lstTag, lstStep, lstRegion, lstData, UserID);
            bool IsSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
            return false;
        }

        public DataTable GetReports()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetReports(UserID);
            return DB.RunQueryReturnTable(info.Query, info.Params);
        }

        public DataRow GetReport(string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetReport(ID);
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        public void InsertUser(string ID, string Name, string UserName, string Password, string[] DataColumns, string OwnerID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.ExistUser(UserName, Password);
            DataRow drUser = DB.RunQueryReturnRow(info.Query, info.Params);
        }

        /// <summary>
        /// Walks the job file's users and mirrors them into the application database, then returns
        /// the job's data column list, which is empty when the file has no users.
        /// </summary>
        public string InsertUsersInApp(string JobID, ref string OwnerID)
        {
            string DataColumns = "";
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetUsers();
            DataTable dt = DB.RunQueryReturnTable(info.Query, info.Params);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Takes the first non-empty DataColumns value found, row by row.
                    if (DataColumns == "")
                        DataColumns = dr["DataColumns"].ToString();
                    // bool.Parse accepts only "True" or "False" text (case-insensitive) and throws
                    // FormatException on anything else. The owner's ID goes to OwnerID, and every
                    // other user is granted access to JobID.
                    if (bool.Parse(dr["Owner"].ToString()))
                        OwnerID = dr["ID"].ToString();
                    else
                        DBUtility.getInstance().InsertJobAccess(JobID, dr["ID"].ToString());

                    // A user counts as present only when both user name and password match;
                    // otherwise the user is inserted under the job file's ID.
                    bool isExist = DBUtility.getInstance().ExistsUser(dr["UserName"].ToString(), dr["Password"].ToString());
                    if (!isExist)
                    {
                        DBUtility.getInstance().InsertUser(dr["ID"].ToString(), dr["Name"].ToString(), dr["UserName"].ToString(), dr["Password"].ToString());
                    }
                }
            }
            // The logged-in application user always gets access, so Utility.UserInfo must be set.
            DBUtility.getInstance().InsertJobAccess(JobID, Utility.UserInfo.UserID);
            return DataColumns;
        }

        /// <summary>
        /// Replaces any file already at FilePath with a plain copy of the job file and returns a
        /// message for display; on error it logs and returns the exception message.
        /// </summary>
        public string Export(string FilePath)
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
                File.Copy(PathDB, FilePath);

                return "Create export successfully";
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Export Job File");
                return ex.Message;
            }
        }

        public string Import(string FilePath, string Title)
        {
            try
            {
                // File.Copy without overwrite throws IOException when PathDB already exists; the
                // catch logs the error and returns its message.
                File.Copy(FilePath, PathDB);

                string ID = "";
                string DataColumns = "";
                bool isSuccess = false;
                if (!isSuccess)
                    return "Error in import job";

                return "Import job successfully";
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Import Job File");
                return ex.Message;
            }
        }

        /// <summary>
        /// Makes sure the schema is current before writing. The UserID parameter hides the field,
        /// so the value passed in is used, not this.UserID.
        /// </summary>
        public bool SetJobInfo(string UserID, string Title, string[] DataColumn, DateTime BaseDate, DateTime? NewDate)
        {
            AlterJobInfo();
            QueryBuilder.QueryInfo info = QueryBuilder.Job.SetJobInfo(Title, DataColumn, UserID, BaseDate, NewDate);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// A null row from the column check is taken to mean the job info table needs altering;
        /// only then is the alter query run.
        /// </summary>
        private void AlterJobInfo()
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.CheckExistColumnInJobInfo();
            DataRow drCheck = DB.RunQueryReturnRow(info.Query, info.Params);
            if (drCheck == null)
            {
                info = QueryBuilder.Job.AlterJobInfo();
                bool isSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
            }
        }

        /// <summary>
        /// Finds the user by user name and password. A new user is inserted with the given ID, and
        /// the field is set only if the insert succeeds; no user log is written for them.
        /// </summary>
        public void SetUser(string UserID, string Name, string UserName, string Password)
        {
            bool IsSuccess = false;
            QueryBuilder.QueryInfo info = QueryBuilder.Job.CheckUser(UserName, Password);
            DataRow drCheck = DB.RunQueryReturnRow(info.Query, info.Params);
            if (drCheck == null)
            {
                info = QueryBuilder.Job.InsertUser(UserID, Name, UserName, Password);
                IsSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
                if (IsSuccess)
                    this.UserID = UserID;
                return;
            }
            // An existing user's stored ID replaces the field, even if it differs from the UserID
            // argument, and a user log entry is then written.
            this.UserID = drCheck["ID"].ToString();
            info = QueryBuilder.Job.SetUserLog(this.UserID);
            IsSuccess = DB.RunQueryReturnBool(info.Query, info.Params);
        }

        /// <summary>
        /// Type, Ind and DataColumns are passed on to QueryBuilder to choose which chart settings
        /// row is read.
        /// </summary>
        public DataRow GetChartInfo(string Type, string Ind, string DataColumns)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.GetChartInfo(Type, Ind, DataColumns);
            return DB.RunQueryReturnRow(info.Query, info.Params);
        }

        /// <summary>
        /// The Delete*User methods remove a user's saved chart, table or report by its ID.
        /// </summary>
        public bool DeleteChartUser(string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteChartUser(ID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }


        public bool DeleteTableUser(string TableUserID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteTableUser(TableUserID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }

        public bool DeleteReportUser(string ID)
        {
            QueryBuilder.QueryInfo info = QueryBuilder.Job.DeleteReportUser(ID);
            return DB.RunQueryReturnBool(info.Query, info.Params);
        }
        #endregion
    }
}
