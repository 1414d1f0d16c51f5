/*
 * Wraps one job in one of two modes, picked by the constructor. In read mode the processing
 * library registers the winch-pilot and sensor files, ReadData turns its results into tables and
 * moves their times to a picked start, and CreateJobFile followed by SetJobInfo writes the new job
 * file and closes it. In load mode an existing job file is opened and checked, and the Load and
 * Get methods read its tables through the job file helper. Measured columns are converted to
 * display units on the way out and back to stored units on the way in, and each successful info,
 * tag, step, region or depth change reloads the matching cached table.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

namespace SelvoNo.Class
{
    /// <summary>
    /// One job. In "Read" mode it reads the winch-pilot and TOOL files through the processing
    /// library and creates a job file from them; in "Load" mode it works on an existing job file.
    /// </summary>
    public class VELLATRO
    {
        #region Fields

        /// <summary>
        /// Null in read mode until CreateJobFile opens the new file, and null again after Dispose;
        /// the load-mode methods use it without checking, so they need a job opened by the
        /// constructor.
        /// </summary>
        private JobDBUtility jobDB;
        /// <summary>
        /// Becomes true once any winch-pilot file registers and stays true even if a later one
        /// fails, until ReInits clears it; ReadData uses it to decide NeedNewTime.
        /// </summary>
        private bool hasWireline = false;

        #endregion

        #region Properties

        /// <summary>
        /// The last status text: the library's answer after Initialize or a registration or read,
        /// the validation text of the job file, or the message of a caught exception.
        /// </summary>
        public string Message;
        /// <summary>
        /// Stays false in read mode, because the constructor returns before validation there.
        /// </summary>
        public bool isValidJob = false;
        public string JobTitle;
        /// <summary>
        /// In load mode this is the comma list stored in the job file; after ReadData it is the
        /// data table's column names, in order. Many load-mode queries pass it back joined with
        /// commas.
        /// </summary>
        public string[] DataColumns { get; set; }

        /// <summary>
        /// Set only after the library accepts the whole set, so a failed ReadEFQGFile keeps the
        /// previous paths.
        /// </summary>
        public string CalibrationFile { get; private set; }
        public string InfoFile { get; private set; }
        public string DataFile { get; private set; }

        /// <summary>
        /// True when the files give no start time, so the user has to pick one (NewDate).
        /// </summary>
        public bool NeedNewTime { get; private set; }
        /// <summary>
        /// The time of the first sample as the files give it.
        /// </summary>
        public DateTime BaseDate { get; private set; }
        /// <summary>
        /// The start time the user picked; all times move by NewDate - BaseDate.
        /// </summary>
        public DateTime? NewDate { get; set; }

        /// <summary>
        /// True when the depths were entered by hand: only the rows that hold one are drawn.
        /// </summary>
        public bool ManualDepth { get; private set; }

        /// <summary>
        /// In read mode these hold the library's results; in load mode they are caches that the
        /// Load methods refill from the job file.
        /// </summary>
        public DataTable DataTable { get; private set; }
        public DataTable InfoTable { get; private set; }
        public DataTable TagTable { get; private set; }
        public DataTable StepTable { get; private set; }
        public DataTable RegionTable { get; private set; }
        public DataTable ManualDepthTable { get; private set; }

        /// <summary>
        /// Null while no job file is open.
        /// </summary>
        public string UserID
        {
            get { return jobDB == null ? null : jobDB.UserID; }
        }

        #endregion

        /// <summary>
        /// Any Mode other than "Read" is treated as load mode and JobPath must name an existing job
        /// file.
        /// </summary>
        public VELLATRO(string Mode, string JobPath)
        {
            try
            {
                if (Mode == "Read")
                {
                    // Read mode only starts the library; the job file is created later by
                    // CreateJobFile.
                    Message = Backend.Initialize();
                    return;
                }

                jobDB = new JobDBUtility(JobPath);
                isValidJob = jobDB.ValidJobFile(JobPath, ref Message);
                if (!isValidJob) return;

                DataRow dr = jobDB.GetJobInfo();
                JobTitle = dr["Title"].ToString();
                // Example: a stored "Time,Pressure,Depth" gives three data columns.
                DataColumns = dr["DataColumns"].ToString().Split(',');
                BaseDate = Utility.GetDateTime(dr["BaseDate"].ToString());
                // An empty NewDate leaves the property null, meaning the original times are kept.
                if (!string.IsNullOrEmpty(dr["NewDate"].ToString()))
                    NewDate = Utility.GetDateTime(dr["NewDate"].ToString());
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading the job info leaves the object marked
                // invalid, with the exception text in Message.
                Logger.GetLogger().WriteLog(ex, "VELLATRO " + Mode);
                Message = ex.Message;
                isValidJob = false;
            }
        }

        /// <summary>
        /// The job file is opened exclusively, so the check closes it again.
        /// </summary>
        public static bool ValidJob(string JobPath, ref string Message)
        {
            JobDBUtility db = new JobDBUtility(JobPath);
            bool isValid = db.ValidJobFile(JobPath, ref Message);
            db.Dispose();
            return isValid;
        }

        /// <summary>
        /// Pass true only for an object built in read mode, so that the library is released once;
        /// the job file is closed and its reference cleared either way, so a second call leaves it
        /// alone.
        /// </summary>
        public void Dispose(bool ReadMode)
        {
            if (ReadMode)
                Backend.Release();
            if (jobDB != null)
            {
                jobDB.Dispose();
                jobDB = null;
            }
        }

        #region Read

        /// <summary>
        /// A null result returns false and leaves Message as it was; otherwise Message takes the
        /// library's description, and only code 0 counts as success.
        /// </summary>
        private bool IsSuccess(Backend.DataResult Result)
        {
            if (Result == null) return false;
            Message = Result.MessageDescription;
            return Result.MessageCode == 0;
        }

        public bool ReadWinchPilotFile(string FilePath)
        {
            bool isSuccess = IsSuccess(Backend.RegisterWireline(FilePath));
            hasWireline |= isSuccess;
            return isSuccess;
        }

        /// <summary>
        /// The set must hold one calibration (.cal), one information (.inf) and one data (.cmp)
        /// file.
        /// </summary>
        public bool ReadEFQGFile(string[] Files)
        {
            // Extensions are compared in lower case, so ".CAL" matches too; only the first file of
            // each kind is used and any others are ignored.
            string cal = Files.FirstOrDefault(f => Path.GetExtension(f).ToLower() == ".cal");
            string inf = Files.FirstOrDefault(f => Path.GetExtension(f).ToLower() == ".inf");
            string cmp = Files.FirstOrDefault(f => Path.GetExtension(f).ToLower() == ".cmp");
            if (cal == null || inf == null || cmp == null)
            {
                Message = AppDictionary.pnlNewJob.Message.ErrorReadFile;
                return false;
            }

            // The library takes the files in information, data, calibration order.
            if (!IsSuccess(Backend.RegisterSensor(inf, cmp, cal)))
                return false;

            CalibrationFile = cal;
            InfoFile = inf;
            DataFile = cmp;
            return true;
        }

        /// <summary>
        /// Fills the five tables from the registered files. Their column captions are the field
        /// names of the job file.
        /// </summary>
        private DataTable ToTable(Backend.DataResult Result, params string[] NumberColumns)
        {
            // A failed read, or one that returns no table, gives null, which ReadData treats as
            // failure.
            if (!IsSuccess(Result) || Result.ReturnValue == null)
                return null;

            DataTable dt = new DataTable();
            // Only the named columns are typed as double; all other columns hold text.
            foreach (string col in Result.ReturnValue.ColumnDefs)
                dt.Columns.Add(col, NumberColumns.Contains(col) ? typeof(double) : typeof(string));

            foreach (string[] values in Result.ReturnValue.Data)
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < values.Length; i++)
                {
                    // Values are matched to columns by position. An empty value becomes DBNull,
                    // and numbers are parsed in the current culture, so a row of "12.5" and ""
                    // under Time and Caption gives 12.5 and DBNull.
                    if (values[i] == "") dr[i] = DBNull.Value;
                    else if (dt.Columns[i].DataType == typeof(double)) dr[i] = double.Parse(values[i]);
                    else dr[i] = values[i];
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Adds the seconds to every non-null value of the named columns; a column the table lacks
        /// is skipped, so the same call suits tables with and without end times.
        /// </summary>
        private void ShiftTime(DataTable dt, double Seconds, params string[] Columns)
        {
            foreach (DataRow dr in dt.Rows)
                foreach (string col in Columns)
                    if (dt.Columns.Contains(col) && dr[col] != DBNull.Value)
                        dr[col] = (double)dr[col] + Seconds;
        }

        public bool ReadData()
        {
            DataTable data = ToTable(Backend.ReadData(),
                "Time", "Temperature", "Pressure", "Depth", "CorrectedDepth", "Speed", "Tension");
            // The data table must hold at least one row, because BaseDate is read from its first
            // row; the other tables may be empty but must have been read.
            if (data == null || data.Rows.Count == 0) return false;
            DataTable info = ToTable(Backend.ReadInfo());
            DataTable tags = ToTable(Backend.ReadTags(), "Index");
            DataTable steps = ToTable(Backend.ReadSteps(), "StartTime", "EndTime", "Depth");
            DataTable regions = ToTable(Backend.ReadRegions(), "StartTime", "EndTime");
            if (info == null || tags == null || steps == null || regions == null) return false;

            // Without a winch-pilot file the sensor times carry no real start, so the user has to
            // pick one.
            NeedNewTime = !hasWireline;
            BaseDate = Utility.UnixTimeStampToDateTime((double)data.Rows[0]["Time"]);
            if (NewDate.HasValue)
            {
                // The shift is NewDate minus BaseDate in seconds. Example: a NewDate 3600 s after
                // BaseDate moves a sample at 1000 s to 4600 s, and a step running from 1200 to
                // 1500 s to 4800 to 5100 s. Tags and info rows keep their times.
                double shift = Utility.DateTimeToUnixTimeStamp(NewDate.Value) - Utility.DateTimeToUnixTimeStamp(BaseDate);
                ShiftTime(data, shift, "Time");
                ShiftTime(steps, shift, "StartTime", "EndTime");
                ShiftTime(regions, shift, "StartTime", "EndTime");
            }

            // The properties are set only after every read has succeeded, so a failed ReadData
            // keeps the previous tables.
            DataColumns = data.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            DataTable = data;
            InfoTable = info;
            TagTable = tags;
            StepTable = steps;
            RegionTable = regions;
            return true;
        }

        public bool CreateJobFile(string JobPath)
        {
            jobDB = new JobDBUtility(JobPath);
            // Hands this whole object to the job file writer, so ReadData should have filled the
            // tables first. On failure the file is closed, but the library stays open.
            bool isSuccess = jobDB.CreateJobFile(this);
            if (!isSuccess) Dispose(false);
            return isSuccess;
        }

        /// <summary>
        /// Writes the job's facts and its owner into the new job file, then closes it.
        /// </summary>
        public bool SetJobInfo(string UserID, string Title, string[] DataColumns, string Name, string UserName, string Password, DateTime BaseDate, DateTime? NewDate)
        {
            // False when no job file is open, as after a failed CreateJobFile or an earlier
            // SetJobInfo call.
            if (jobDB == null) return false;
            jobDB.SetUser(UserID, Name, UserName, Password);
            // The result reflects the job info write only; the user is written first, and the file
            // is closed whatever the outcome.
            bool isSuccess = jobDB.SetJobInfo(UserID, Title, DataColumns, BaseDate, NewDate);
            Dispose(false);
            return isSuccess;
        }

        /// <summary>
        /// Restarts the library and clears everything the read steps set, so a new set of files can
        /// be read; BaseDate stays as it was until ReadData sets it again.
        /// </summary>
        public void ReInits()
        {
            Backend.Release();
            Message = Backend.Initialize();
            hasWireline = false;
            CalibrationFile = InfoFile = DataFile = null;
            DataColumns = null;
            NeedNewTime = false;
            NewDate = null;
            DataTable = InfoTable = TagTable = StepTable = RegionTable = null;
        }

        #endregion

        #region Load

        public void SetUser(string UserID, string Name, string UserName, string Password)
        {
            jobDB.SetUser(UserID, Name, UserName, Password);
        }

        public DataTable GetUsers()
        {
            return jobDB.GetUsers();
        }

        public DataTable GetCharts()
        {
            return jobDB.GetCharts();
        }

        public DataRow GetChart(string ID)
        {
            return jobDB.GetChart(ID);
        }

        public DataTable GetTables()
        {
            return jobDB.GetTables();
        }

        public DataRow GetTable(string ID)
        {
            return jobDB.GetTable(ID);
        }

        public DataTable GetReports()
        {
            return jobDB.GetReports();
        }

        public DataRow GetReport(string ID)
        {
            return jobDB.GetReport(ID);
        }

        public DataRow GetChartInfo(string Type, string Ind)
        {
            // The whole table that holds the returned row is converted to display units, not only
            // that row.
            DataRow dr = jobDB.GetChartInfo(Type, Ind, string.Join(",", DataColumns));
            if (dr != null) InUnits(dr.Table, Utility.MetricInfo.ConvertValue);
            return dr;
        }

        /// <summary>
        /// Column 0 is Ind, then the data columns in their stored order, in the display units.
        /// </summary>
        public bool LoadMainData()
        {
            DataTable = InUnits(jobDB.GetDataTable(string.Join(",", DataColumns)), Utility.MetricInfo.ConvertValue);
            if (DataTable == null) return false;
            // A Depth column with at least one empty row marks hand-entered depths. Example: three
            // rows with one null depth give true, while depths present in every row give false.
            ManualDepth = DataTable.Columns.Contains("Depth") && DataTable.Rows.Cast<DataRow>().Any(dr => dr["Depth"] == DBNull.Value);
            return true;
        }

        /// <summary>
        /// A failed read gives an empty table; TimeEn holds the date and time of the Time column.
        /// </summary>
        private DataTable WithTimeText(DataTable dt, string TimeColumn, string TextColumn, string Format = "yyyy/MM/dd HH:mm:ss")
        {
            // Returning an empty table instead of null lets callers bind the result without a
            // check.
            if (dt == null) return new DataTable();
            // A table without the time column comes back unchanged, with no text column added.
            if (!dt.Columns.Contains(TimeColumn)) return dt;
            dt.Columns.Add(TextColumn, typeof(string));
            foreach (DataRow dr in dt.Rows)
                if (dr[TimeColumn] != DBNull.Value)
                    dr[TextColumn] = Utility.UnixTimeStampToDateTime(Convert.ToDouble(dr[TimeColumn])).ToString(Format);
            return dt;
        }

        /// <summary>
        /// The measured columns of a table (depth, pressure, temperature, tension, speed) converted
        /// in place: Metrics.ConvertValue gives the display units, Metrics.GetValue the stored ones.
        /// </summary>
        private static DataTable InUnits(DataTable dt, Func<string, double, double> Conversion)
        {
            // Only columns for which Metrics knows a unit symbol are changed. The table is changed
            // in place and returned, so the caller's own table is altered as well.
            if (dt == null) return null;
            foreach (DataColumn col in dt.Columns)
                if (Utility.MetricInfo.GetSymbol(col.ColumnName) != "")
                    foreach (DataRow dr in dt.Rows)
                        if (dr[col] != DBNull.Value) dr[col] = Conversion(col.ColumnName, Convert.ToDouble(dr[col]));
            return dt;
        }

        public void LoadInfo()
        {
            // Info and tag tables hold no measured columns, so they are not converted.
            InfoTable = WithTimeText(jobDB.GetInfoTable(), "Time", "TimeEn");
        }

        public void LoadTag()
        {
            TagTable = WithTimeText(jobDB.GetTagTable(), "Time", "TimeEn");
        }

        public void LoadStep()
        {
            StepTable = WithTimeText(InUnits(jobDB.GetStepTable(), Utility.MetricInfo.ConvertValue), "StartTime", "StartTimeEn");
        }

        public void LoadRegion()
        {
            RegionTable = WithTimeText(jobDB.GetRegionTable(), "StartTime", "StartTimeEn");
        }

        /// <summary>
        /// The data rows that hold a depth entered by hand.
        /// </summary>
        public void LoadManualDepth()
        {
            // Reads only Time and Depth, and only when the job has a Depth column; otherwise the
            // result is an empty table.
            DataTable dt = DataColumns.Contains("Depth") ? InUnits(jobDB.GetDataTable("Time,Depth"), Utility.MetricInfo.ConvertValue) : null;
            if (dt != null)
            {
                foreach (DataRow dr in dt.Select("Depth IS NULL"))
                    dt.Rows.Remove(dr);
                // When every row has a depth, all depths came from the files, so nothing counts as
                // hand-entered. This reads ManualDepth, so LoadMainData must have run first.
                if (!ManualDepth) dt.Clear();
            }
            ManualDepthTable = WithTimeText(dt, "Time", "TimeEn");
        }

        private DataRow FirstRow(DataTable dt)
        {
            return dt == null || dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        public DataRow GetInfo(int Ind)
        {
            return FirstRow(jobDB.GetInfoTable(new[] { Ind.ToString() }));
        }

        public DataRow GetStep(int Ind)
        {
            return FirstRow(InUnits(jobDB.GetStepTable(new[] { Ind.ToString() }), Utility.MetricInfo.ConvertValue));
        }

        public DataRow GetRegion(int Ind)
        {
            return FirstRow(jobDB.GetRegionTable(new[] { Ind.ToString() }));
        }

        /// <summary>
        /// The tag with that Ind, else the tag at that time.
        /// </summary>
        public DataRow GetTag(int? Ind, double? Time)
        {
            // A given Ind is looked up in the job file; otherwise the cached tags are searched for
            // an exact time match, and a null Time matches nothing.
            if (Ind != null)
                return FirstRow(jobDB.GetTagTable(new[] { Ind.Value.ToString() }));
            if (TagTable == null) LoadTag();
            return TagTable.Rows.Cast<DataRow>().FirstOrDefault(dr => Time != null && Convert.ToDouble(dr["Time"]) == Time.Value);
        }

        /// <summary>
        /// The data row with that Ind, else the one nearest to the time (seconds).
        /// </summary>
        public DataRow GetData(int? Ind, double? Time)
        {
            // Loads the data on first use; a failed load gives null.
            if (DataTable == null && !LoadMainData()) return null;
            if (Ind != null)
                return DataTable.Rows.Cast<DataRow>().FirstOrDefault(dr => Convert.ToInt32(dr["Ind"]) == Ind.Value);
            if (Time == null) return null;
            // Picks the smallest distance, keeping table order on ties. Example: for rows at 10,
            // 12 and 15 s and a Time of 13, the distances are 3, 1 and 2, so the 12 s row is
            // returned.
            return DataTable.Rows.Cast<DataRow>().OrderBy(dr => Math.Abs(Convert.ToDouble(dr["Time"]) - Time.Value)).FirstOrDefault();
        }

        /// <summary>
        /// The data row nearest to a chart position in milliseconds.
        /// </summary>
        public DataRow GetTimeInfo(double Time, int? Ind)
        {
            // The chart gives milliseconds, so 12500 becomes 12.5 s before the nearest row is
            // found.
            return GetData(Ind, Time / 1000);
        }

        public string GetValueByIndexField(string Time, string Field)
        {
            // The time is parsed as seconds in the current culture.
            DataRow dr = GetData(null, double.Parse(Time));
            // Spaces are dropped from the field name, so "Corrected Depth" matches the
            // CorrectedDepth column. A missing row or column gives "".
            Field = Field.Replace(" ", "");
            return dr == null || !dr.Table.Columns.Contains(Field) ? "" : dr[Field].ToString();
        }

        public bool InsertInfo(int? Ind, string Caption, string Data)
        {
            bool isSuccess = jobDB.InsertInfo(Ind, Caption, Data);
            if (isSuccess) LoadInfo();
            return isSuccess;
        }

        public bool RemoveInfo(int Ind)
        {
            bool isSuccess = jobDB.DeleteInfo(Ind);
            if (isSuccess) LoadInfo();
            return isSuccess;
        }

        /// <summary>
        /// The tag points at the data row nearest to the time.
        /// </summary>
        public bool InsertTag(int? Ind, double Time, string Field, string Caption)
        {
            DataRow dr = GetData(null, Time);
            if (dr == null) return false;
            // The tag is stored with the Ind and time of the nearest data row, not the time given;
            // a tag placed at 13 s lands on the 12 s row.
            bool isSuccess = jobDB.InsertTag(Ind, Convert.ToInt32(dr["Ind"]), Convert.ToDouble(dr["Time"]), Field, Caption);
            if (isSuccess) LoadTag();
            return isSuccess;
        }

        public bool RemoveTag(int Ind)
        {
            bool isSuccess = jobDB.DeleteTag(Ind);
            if (isSuccess) LoadTag();
            return isSuccess;
        }

        /// <summary>
        /// The depth is given in the display units.
        /// </summary>
        public bool InsertStep(int? Ind, double StartTime, double EndTime, string Caption, double Depth, string Type)
        {
            // Only the depth is turned back into stored units; the times are stored as given.
            bool isSuccess = jobDB.InsertStep(Ind, StartTime, EndTime, Caption, Utility.MetricInfo.GetValue("Depth", Depth), Type);
            if (isSuccess) LoadStep();
            return isSuccess;
        }

        public bool RemoveStep(int Ind)
        {
            bool isSuccess = jobDB.DeleteStep(Ind);
            if (isSuccess) LoadStep();
            return isSuccess;
        }

        public bool InsertRegion(int? Ind, double StartTime, double EndTime, string Caption, string Color)
        {
            bool isSuccess = jobDB.InsertRegion(Ind, StartTime, EndTime, Caption, Color);
            if (isSuccess) LoadRegion();
            return isSuccess;
        }

        public bool RemoveRegion(int Ind)
        {
            bool isSuccess = jobDB.DeleteRegion(Ind);
            if (isSuccess) LoadRegion();
            return isSuccess;
        }

        /// <summary>
        /// A depth entered by hand is kept in the Depth column of the data row nearest to the time;
        /// a job without depths gets that column. The depth is given in the display units.
        /// </summary>
        public bool SaveDepth(int? Ind, double Time, double Depth)
        {
            if (Ind == null)
            {
                // Without an Ind, the depth goes to the data row nearest the time.
                DataRow dr = GetData(null, Time);
                if (dr == null) return false;
                Ind = Convert.ToInt32(dr["Ind"]);
            }
            if (!DataColumns.Contains("Depth"))
            {
                // A job that had no depths gets the Depth column both in DataColumns and in the
                // job file before the value is written.
                DataColumns = DataColumns.Concat(new[] { "Depth" }).ToArray();
                jobDB.SetManualDepth(string.Join(",", DataColumns));
            }
            return ChangeDepth(Ind.Value, Utility.MetricInfo.GetValue("Depth", Depth));
        }

        public bool RemoveDepth(int Ind)
        {
            return ChangeDepth(Ind, null);
        }

        /// <summary>
        /// A null depth clears the value. The main data is reloaded before the manual depths,
        /// because LoadManualDepth depends on the ManualDepth flag that LoadMainData sets.
        /// </summary>
        private bool ChangeDepth(int Ind, double? Depth)
        {
            bool isSuccess = jobDB.SaveDepth(Ind, Depth);
            if (isSuccess)
            {
                LoadMainData();
                LoadManualDepth();
            }
            return isSuccess;
        }

        public bool SaveChart(bool isUpdate, string ID, Image Picture, string Caption, double StartTime, double EndTime, string MoreInfo, string Legend)
        {
            return jobDB.SaveChart(isUpdate, ID, Picture, Caption, StartTime, EndTime, MoreInfo, Legend);
        }

        public bool RemoveChartUser(string ID)
        {
            return jobDB.DeleteChartUser(ID);
        }

        public bool SaveReport(bool isUpdate, string ID, string Caption, string MoreInfo)
        {
            return jobDB.SaveReport(isUpdate, ID, Caption, MoreInfo);
        }

        public bool RemoveReportUser(string ID)
        {
            return jobDB.DeleteReportUser(ID);
        }

        /// <summary>
        /// The rows come in the display units and are stored in the stored ones.
        /// </summary>
        public bool SaveTable(bool isUpdate, string ID, string Table, string Caption, DataTable dt)
        {
            // The caller's table is converted in place to stored units before it is saved.
            return jobDB.SaveTable(isUpdate, ID, Table, Caption, InUnits(dt, Utility.MetricInfo.GetValue));
        }

        public bool RemoveTableUser(string ID)
        {
            return jobDB.DeleteTableUser(ID);
        }

        /// <summary>
        /// The rows of a saved table and the names of its shown columns, as the table view shows
        /// them: measured values in the display units and times as text. The stored values keep
        /// their column, named with a trailing 0.
        /// </summary>
        public DataTable GetTableData(string ID, ref string[] ColNames)
        {
            DataRow dr = jobDB.GetTable(ID);
            if (dr == null) return null;

            DataTable dt = null;
            // The stored table name picks the source; an unknown name gives null.
            switch (dr["TableName"].ToString())
            {
                case "Data":
                    dt = jobDB.GetDataTableUser(ID);
                    break;
                case "Info":
                    dt = jobDB.GetInfoTableUser(ID);
                    break;
                case "Tags":
                    dt = jobDB.GetTagTableUser(ID);
                    break;
                case "Steps":
                    dt = jobDB.GetStepTableUser(ID);
                    break;
                case "Regions":
                    dt = jobDB.GetRegionTableUser(ID);
                    break;
            }
            if (dt == null) return null;

            foreach (string col in new[] { "Ind", "TableUserID" })
                if (dt.Columns.Contains(col)) dt.Columns.Remove(col);
            // Data rows show milliseconds; the other tables show whole seconds.
            string format = dr["TableName"].ToString() == "Data" ? "yyyy/MM/dd HH:mm:ss.fff" : "yyyy/MM/dd HH:mm:ss";
            // Loops over a copy of the column list, because the loop adds columns.
            foreach (DataColumn col in dt.Columns.Cast<DataColumn>().ToArray())
            {
                // For a Time column the stored values are renamed Time0, and a text column named
                // Time is added. For a measured column such as Depth, Depth0 keeps the stored
                // values and a Depth expression column built from Metrics.GetExperission shows
                // them. Each new column takes the original position, which pushes the stored
                // column one place right.
                string name = col.ColumnName.TrimEnd('0');
                bool isTime = name.EndsWith("Time");
                if (!isTime && Utility.MetricInfo.GetSymbol(name) == "") continue;
                col.ColumnName = name + "0";
                if (isTime) WithTimeText(dt, col.ColumnName, name, format);
                else dt.Columns.Add(name, typeof(double), Utility.MetricInfo.GetExperission("[" + col.ColumnName + "]"));
                dt.Columns[name].SetOrdinal(col.Ordinal);
            }
            // Every name that contains a 0 is left out of ColNames, so the stored columns stay
            // hidden.
            ColNames = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c.IndexOf('0') < 0).ToArray();
            return dt;
        }

        #endregion
    }
}
