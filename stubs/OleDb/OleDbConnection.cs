// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite): Mono throws NotImplementedException
// for all of OleDb, so this build keeps every "Access database file" as a SQLite file. Only the members
// the program uses: OleDbConnection (this file), OleDbCommand / OleDbParameter (OleDbCommand.cs),
// OleDbDataReader (OleDbDataReader.cs), OleDbDataAdapter (OleDbDataAdapter.cs); the Jet SQL the
// program's own queries use is rewritten for SQLite by JetSql.cs.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A connection to one database file. From the Jet connection string only "Data Source" is used
    /// (a backslash in the path becomes '/'); provider, password and mode are ignored. As with Jet,
    /// Open fails when the file does not exist: nothing creates a database file here.
    /// </summary>
    public sealed class OleDbConnection
    {
        private string connectionString = "";
        private SqliteConnection sqlite;

        public OleDbConnection() { }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (State == ConnectionState.Open)
                    throw new InvalidOperationException("The connection is open.");
                connectionString = value ?? "";
            }
        }

        public ConnectionState State
        {
            get { return sqlite != null ? ConnectionState.Open : ConnectionState.Closed; }
        }

        public void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            string path = ParseDataSource(connectionString);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The connection string names no Data Source.");
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True;Default Timeout=30");
            JetFunctions.Register();
            c.Open();
            sqlite = c;
        }

        public void Close()
        {
            SqliteConnection c = sqlite;
            sqlite = null;
            if (c != null)
            {
                c.Close();
                c.Dispose();
            }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (sqlite == null)
                    throw new InvalidOperationException("The connection is not open.");
                return sqlite;
            }
        }

        /// <summary>The database file named by "Data Source", with '/' for every '\'.</summary>
        private static string ParseDataSource(string cs)
        {
            if (cs == null)
                return null;
            foreach (string part in cs.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = part.Substring(0, eq).Trim();
                if (string.Equals(key, "Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string v = part.Substring(eq + 1).Trim();
                    if (v.Length >= 2 && (v[0] == '"' || v[0] == '\'') && v[v.Length - 1] == v[0])
                        v = v.Substring(1, v.Length - 2);
                    return v.Replace('\\', '/');
                }
            }
            return null;
        }
    }
}
