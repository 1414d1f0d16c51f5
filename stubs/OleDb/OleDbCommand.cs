// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite): OleDbCommand, OleDbParameter and
// OleDbParameterCollection. The Jet SQL text goes through JetSql.Translate; the "?" marks are bound
// by position (parameter names are ignored, as OleDb does).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        internal int Count { get { return items.Count; } }

        internal OleDbParameter this[int index] { get { return items[index]; } }

        public OleDbParameter Add(OleDbParameter value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            items.Add(value);
            return value;
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public string CommandText { get; set; }
        /// <summary>Kept for the callers; SQLite waits on a locked file for at most 30 s.</summary>
        public int CommandTimeout { get; set; } = 30;
        public OleDbParameterCollection Parameters { get { return parameters; } }

        /// <summary>
        /// The number of rows inserted, updated or deleted; -1 for the ALTER statements, which
        /// count no rows, as OleDb answers for statements other than INSERT, UPDATE and DELETE.
        /// </summary>
        public int ExecuteNonQuery()
        {
            JetSql.Plan plan = Prepare();
            switch (plan.Kind)
            {
                case JetSql.PlanKind.NoOp:
                    return -1;
                case JetSql.PlanKind.AddColumns:
                    RunAddColumns(plan);
                    return -1;
                default:
                    using (SqliteCommand c = CreateSqliteCommand(plan))
                    {
                        int n = c.ExecuteNonQuery();
                        return n < 0 ? 0 : n;
                    }
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            JetSql.Plan plan = Prepare();
            switch (plan.Kind)
            {
                case JetSql.PlanKind.NoOp:
                    return OleDbDataReader.Empty();
                case JetSql.PlanKind.AddColumns:
                    RunAddColumns(plan);
                    return OleDbDataReader.Empty();
                default:
                    using (SqliteCommand c = CreateSqliteCommand(plan))
                    using (SqliteDataReader r = c.ExecuteReader())
                        return OleDbDataReader.Load(r);
            }
        }

        private JetSql.Plan Prepare()
        {
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("Only CommandType.Text is supported.");
            if (Connection == null)
                throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection's current state is closed.");
            if (string.IsNullOrEmpty(CommandText))
                throw new InvalidOperationException("The CommandText property has not been properly initialized.");
            return JetSql.Translate(CommandText);
        }

        private void RunAddColumns(JetSql.Plan plan)
        {
            foreach (string sql in plan.Statements)
            {
                try
                {
                    using (SqliteCommand c = Connection.Sqlite.CreateCommand())
                    {
                        c.CommandText = sql;
                        c.ExecuteNonQuery();
                    }
                }
                catch (SqliteException e)
                {
                    // The columns of a two-column ADD may already be there: that part is skipped quietly.
                    if (e.Message.IndexOf("duplicate column name", StringComparison.OrdinalIgnoreCase) < 0)
                        throw;
                }
            }
        }

        private SqliteCommand CreateSqliteCommand(JetSql.Plan plan)
        {
            if (plan.ParameterCount > parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            SqliteCommand c = Connection.Sqlite.CreateCommand();
            c.CommandText = plan.Statements[0];
            for (int i = 0; i < plan.ParameterCount; i++)
                c.Parameters.Add(new SqliteParameter(JetSql.ParameterName(i), ToSqliteValue(parameters[i].Value, i)));
            return c;
        }

        /// <summary>
        /// A C# null is an error, as in OleDb. A DateTime is bound as its en-US general text
        /// ("M/d/yyyy h:mm:ss tt"), the text Jet writes for a date put in a Text column; a bool as 1/0.
        /// </summary>
        internal static object ToSqliteValue(object v, int index)
        {
            if (v == null)
                throw new InvalidOperationException(string.Format("Parameter ?_{0} has no default value.", index + 1));
            if (v is DBNull || v is string || v is byte[] || v is double || v is long)
                return v;
            if (v is DateTime)
                return ((DateTime)v).ToString(CultureInfo.GetCultureInfo("en-US"));
            if (v is bool)
                return (bool)v ? 1L : 0L;
            if (v is float)
                return (double)(float)v;
            if (v is decimal)
                return (double)(decimal)v;
            if (v is ulong)
                return (ulong)v <= long.MaxValue ? (object)(long)(ulong)v : (double)(ulong)v;
            if (v is int || v is short || v is byte || v is sbyte || v is ushort || v is uint || v is Enum)
                return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is char)
                return v.ToString();
            return Convert.ToString(v, CultureInfo.GetCultureInfo("en-US"));
        }
    }
}
