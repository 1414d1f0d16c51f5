/*
 * Wraps a password-protected Jet/Access file behind one reusable OleDbCommand. Each query method
 * clears the command's parameters and replaces its text. It opens the connection lazily if closed
 * and leaves it open between calls. On an exception it closes the connection, logs, and returns
 * false or null instead of throwing. TransferToAccess is a separate bulk path: it writes the
 * DataTable to a temporary CSV file and has Access itself import that file through COM.
 */
using Microsoft.Office.Interop.Access;
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SelvoNo.Class
{
    public class DBBase
    {
        /// <summary>
        /// Shared by every query on this instance, so its Parameters and CommandText are
        /// overwritten on each call and it is not meant for overlapping use.
        /// </summary>
        private OleDbCommand cmd;

        public DBBase(string PathDB, string PassDB)
        {
            CreateCommand(PathDB, PassDB);
        }

        public void Dispose()
        {
            try
            {
                // The connection is closed only if it was actually opened; any exception while
                // closing is swallowed.
                if (cmd != null && cmd.Connection != null && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                Thread.Sleep(300);
            }
            catch (Exception) { }
        }
        private string GetConnectionString(string PathDB, string PassDB)
        {
            // Jet 4.0 provider with the database password. Share Exclusive mode opens the file
            // exclusively, so other processes cannot use it while this connection is open.
            return "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + PathDB + ";Jet OLEDB:Database Password=" + PassDB + ";Mode=Share Exclusive";
        }
        private void CreateCommand(string PathDB, string PassDB)
        {
            OleDbConnection connection = new OleDbConnection();
            connection.ConnectionString = GetConnectionString(PathDB, PassDB);
            cmd = new OleDbCommand
            {
                Connection = connection,
                CommandType = CommandType.Text
            };
        }
        public bool ChangePassword(string basePassDB, string PassDB)
        {
            // In Jet SQL the first bracketed value is the new password and the second is the
            // current one, hence PassDB before basePassDB.
            return RunQueryReturnBool(string.Format("ALTER DATABASE PASSWORD [{0}] [{1}]", PassDB, basePassDB));
        }

        public bool RunQueryReturnBool(string Query, params OleDbParameter[] Params)
        {
            try
            {
                // The parameters from the previous query are cleared first, because the command
                // object is reused. OleDb binds parameters by position, so Params must follow the
                // order of the placeholders in Query.
                cmd.Parameters.Clear();
                cmd.CommandText = Query;
                foreach (OleDbParameter param in Params)
                    cmd.Parameters.Add(param);

                // The connection is opened on first use and deliberately stays open afterwards. It
                // is closed again only by the error paths and Dispose.
                if (cmd.Connection.State == ConnectionState.Closed)
                    cmd.Connection.Open();

                int result = cmd.ExecuteNonQuery();

                // Returns true when at least one row was affected, or when the statement counts no
                // rows (-1, e.g. the password change) and has run.
                if (result > 0 || result == -1) return true;
                return false;
            }
            catch (Exception e)
            {
                if (cmd != null && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                // The password-change statement is logged only by its prefix, so the old and new
                // passwords never reach the log.
                string logged = Query != null && Query.StartsWith("ALTER DATABASE PASSWORD", StringComparison.OrdinalIgnoreCase)
                    ? "ALTER DATABASE PASSWORD"
                    : Query;
                Logger.GetLogger().WriteLog(e, "Run Query: " + logged);
                return false;
            }
        }
        public DataTable RunQueryReturnTable(string Query, params OleDbParameter[] Params)
        {
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = Query;
                // CommandTimeout is in seconds.
                cmd.CommandTimeout = 90000;
                foreach (OleDbParameter param in Params)
                    cmd.Parameters.Add(param);

                if (cmd.Connection.State == ConnectionState.Closed)
                    cmd.Connection.Open();

                OleDbDataReader reader = cmd.ExecuteReader();
                DataTable res = new DataTable();
                // The table uses the en-US culture regardless of machine settings.
                res.Locale = CultureInfo.GetCultureInfo("en-US");
                res.Load(reader);
                reader.Close();
                return res;
            }
            catch (Exception e)
            {
                if (cmd != null && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                Logger.GetLogger().WriteLog(e, "Run Query: " + Query);
                // Null signals failure, which callers can tell apart from an empty table returned
                // by a successful query.
                return null;
            }
        }
        public DataSet RunQueryReturnSet(string Query, params OleDbParameter[] Params)
        {
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = Query;
                cmd.CommandTimeout = 90000;
                foreach (OleDbParameter param in Params)
                    cmd.Parameters.Add(param);

                if (cmd.Connection.State == ConnectionState.Closed)
                    cmd.Connection.Open();

                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                DataSet dtSet = new DataSet();
                dtSet.Locale = CultureInfo.GetCultureInfo("en-US");
                adapter.Fill(dtSet);
                return dtSet;
            }
            catch (Exception e)
            {
                if (cmd != null && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                Logger.GetLogger().WriteLog(e, "Run Query: " + Query);
                return null;
            }
        }
        public DataRow RunQueryReturnRow(string Query, params OleDbParameter[] Params)
        {
            DataTable dt = RunQueryReturnTable(Query, Params);

            // Null covers both a failed query and an empty result. Extra rows beyond the first are
            // ignored.
            if (dt == null || dt.Rows.Count == 0)
                return null;

            return dt.Rows[0];
        }

        /// <summary>
        /// A text goes between quotes, its quotes doubled, so a comma or line break in it stays in
        /// its field. Any other value is written in the table's culture, so a number keeps its
        /// decimal point.
        /// </summary>
        private static string TextField(object value, CultureInfo culture)
        {
            string text = value as string;
            return text == null ? Convert.ToString(value, culture) : "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        public bool TransferToAccess(DataTable dt, string TableName, string PathDB, string PassDB)
        {
            // A null or empty table counts as success and never starts Access or creates the file.
            if (dt == null || dt.Rows.Count == 0)
                return true;
            // The caller's table has its Locale overwritten here. TextField then formats numbers
            // with en-US rules, e.g. 1.5 becomes "1.5" rather than "1,5".
            dt.Locale = CultureInfo.GetCultureInfo("en-US");
            String NameFile = Environment.CurrentDirectory + "\\data.tmp";
            StringBuilder sb = new StringBuilder();
            // The header line is built from column captions, not column names. The import below
            // treats this first line as field names.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string s = dt.Columns[i].Caption;
                if (i > 0)
                {
                    sb.Append(",");
                }
                sb.Append(s);
            }
            DateTime beginTime = DateTime.Now;
            StreamWriter sw = new StreamWriter(NameFile);
            sw.WriteLine(sb);
            for (int k = 0; k < dt.Rows.Count; ++k)
            {
                // Every column except the last is followed by a comma, and the last is ended with
                // WriteLine. For a row ("a", 2) this writes "a",2 and a newline; a DBNull value
                // becomes an empty field.
                for (int j = 0; j < dt.Columns.Count - 1; ++j)
                {
                    sw.Write(TextField(dt.Rows[k][j], dt.Locale));
                    sw.Write(",");
                }
                sw.WriteLine(TextField(dt.Rows[k][dt.Columns.Count - 1], dt.Locale));
            }
            sw.Close();
            // Starts Access through COM by its ProgID to run its text import.
            Application objAccess = (Application)Microsoft.VisualBasic.Interaction.CreateObject("Access.Application");
            // The second argument opens the database exclusively, and the third supplies its
            // password.
            objAccess.OpenCurrentDatabase(PathDB, true, PassDB);
            try
            {
                // Imports the delimited file into TableName, with the true argument marking the
                // first line as field names. An import error is logged and returns false, after
                // the finally block has closed Access.
                objAccess.DoCmd.TransferText(AcTextTransferType.acImportDelim, Type.Missing, TableName, NameFile, true, Type.Missing, Type.Missing);
            }
            catch (Exception e)
            {
                Logger.GetLogger().WriteLog(e, "Bulk Insert: " + TableName);
                return false;
            }
            finally
            {
                // Access is closed and quit with save-all on both success and failure.
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(AcQuitOption.acQuitSaveAll);
            }
            objAccess = null;
            DateTime endTime = DateTime.Now;
            double elapsedSpan = endTime.Subtract(beginTime).TotalSeconds;
            System.Console.WriteLine("Append took {0} seconds", elapsedSpan);
            return true;
        }
    }
}
