// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite): OleDbDataReader. It reads the whole
// SQLite result at once (so no statement stays open) and gives each column one Jet type, from the
// column's declared type, not from Mono.Data.Sqlite's own mapping (which reads REAL as Single and
// converts a text 'True' in a Yes/No column to False):
//   INTEGER/INT/LONG/COUNTER...        -> Int32 (Int64 when a value does not fit)
//   REAL/DOUBLE/FLOAT/NUMERIC...       -> Double
//   BOOLEAN/BIT/YESNO/LOGICAL          -> Boolean (Null reads False: a Jet Yes/No is never Null)
//   BLOB/BINARY/OLEOBJECT/LONGBINARY...-> Byte[]
//   TEXT/CHAR/MEMO/... and dates       -> String
//   no declared type (an expression)   -> from the values: Int32/Int64, Double, String or Byte[]
// The schema table (for DataTable.Load) carries no key, unique, autoincrement or read-only facts.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// OleDb's RecordsAffected reports the changed rows for an INSERT, UPDATE or DELETE run through
    /// ExecuteReader; in this stub it stays at the fixed -1 that OleDb gives only for a SELECT.
    /// </summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private string[] names;
        private Type[] types;
        private string[] typeNames;
        private List<object[]> rows;
        private int current = -1;
        private bool closed;

        private OleDbDataReader() { }

        internal static OleDbDataReader Empty()
        {
            return new OleDbDataReader { names = new string[0], types = new Type[0], typeNames = new string[0], rows = new List<object[]>() };
        }

        internal static OleDbDataReader Load(SqliteDataReader r)
        {
            int n = r.FieldCount;
            string[] names = new string[n];
            string[] declared = new string[n];
            JetType[] kinds = new JetType[n];
            for (int i = 0; i < n; i++)
            {
                names[i] = r.GetName(i);
                declared[i] = Declared(r, i);
                kinds[i] = JetTypes.FromDeclared(declared[i]);
            }
            List<object[]> rows = new List<object[]>();
            while (r.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = ReadValue(r, i, kinds[i]);
                rows.Add(row);
            }

            Type[] types = new Type[n];
            for (int i = 0; i < n; i++)
            {
                types[i] = ColumnType(kinds[i], rows, i);
                for (int k = 0; k < rows.Count; k++)
                    rows[k][i] = ConvertTo(rows[k][i], types[i]);
            }
            return new OleDbDataReader { names = names, types = types, typeNames = declared, rows = rows };
        }

        private static string Declared(SqliteDataReader r, int i)
        {
            try
            {
                return r.GetDataTypeName(i) ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        // ---- reading one value: the typed getter of the column's type first, the stored value else ----
        private static object ReadValue(SqliteDataReader r, int i, JetType kind)
        {
            if (r.IsDBNull(i))
                return kind == JetType.Boolean ? (object)false : DBNull.Value;
            try
            {
                switch (kind)
                {
                    case JetType.Integer: return r.GetInt64(i);
                    case JetType.Double: return r.GetDouble(i);
                    case JetType.Boolean: return r.GetInt64(i) != 0;
                    case JetType.Text: return r.GetString(i);
                    case JetType.Binary: return ReadBytes(r, i);
                }
            }
            catch (InvalidCastException)
            {
                // A value stored with another storage class than the column's type: see below.
            }
            object raw = ReadStored(r, i);
            if (kind == JetType.Unknown)
                return raw;
            if (raw is string && kind != JetType.Text)
            {
                object v = JetTypes.FromText((string)raw, kind);
                if (v == null) return DBNull.Value;
                return kind == JetType.Boolean ? (object)((long)v != 0) : v;
            }
            return raw;
        }

        /// <summary>The value as SQLite stores it: long, double, byte[] or string.</summary>
        private static object ReadStored(SqliteDataReader r, int i)
        {
            try { return r.GetInt64(i); } catch (InvalidCastException) { }
            try { return r.GetDouble(i); } catch (InvalidCastException) { }
            try { return ReadBytes(r, i); } catch (InvalidCastException) { }
            return r.GetString(i);
        }

        private static byte[] ReadBytes(SqliteDataReader r, int i)
        {
            long len = r.GetBytes(i, 0, null, 0, 0);
            byte[] b = new byte[len];
            if (len > 0)
                r.GetBytes(i, 0, b, 0, (int)len);
            return b;
        }

        // ---- one type per column ----
        private static Type ColumnType(JetType kind, List<object[]> rows, int i)
        {
            switch (kind)
            {
                case JetType.Double: return typeof(double);
                case JetType.Boolean: return typeof(bool);
                case JetType.Binary: return typeof(byte[]);
                case JetType.Text: return typeof(string);
            }
            bool anyLong = false, anyDouble = false, anyText = false, anyBytes = false, wide = false;
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v is long) { anyLong = true; if ((long)v < int.MinValue || (long)v > int.MaxValue) wide = true; }
                else if (v is double) anyDouble = true;
                else if (v is byte[]) anyBytes = true;
                else if (v is string) anyText = true;
            }
            if (kind == JetType.Integer)
                return wide ? typeof(long) : typeof(int);
            if (anyText || (anyBytes && (anyLong || anyDouble)))
                return typeof(string);
            if (anyBytes) return typeof(byte[]);
            if (anyDouble) return typeof(double);
            if (anyLong) return wide ? typeof(long) : typeof(int);
            return typeof(string);
        }

        private static object ConvertTo(object v, Type t)
        {
            if (v is DBNull || v.GetType() == t)
                return v;
            CultureInfo us = CultureInfo.GetCultureInfo("en-US");
            if (t == typeof(int)) return v is double ? (int)Math.Round((double)v) : Convert.ToInt32(v, us);
            if (t == typeof(long)) return v is double ? (long)Math.Round((double)v) : Convert.ToInt64(v, us);
            if (t == typeof(double)) return Convert.ToDouble(v, us);
            if (t == typeof(string)) return JetFunctions.Text(v);
            return v;
        }

        // ---- DbDataReader ----
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return names.Length; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return -1; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read()
        {
            if (closed) throw new InvalidOperationException("The reader is closed.");
            if (current < rows.Count) current++;
            return current < rows.Count;
        }

        public override bool NextResult()
        {
            current = rows.Count;
            return false;
        }

        public override void Close()
        {
            closed = true;
        }

        public override DataTable GetSchemaTable()
        {
            DataTable s = new DataTable("SchemaTable");
            s.Locale = CultureInfo.InvariantCulture;
            s.Columns.Add("ColumnName", typeof(string));
            s.Columns.Add("ColumnOrdinal", typeof(int));
            s.Columns.Add("ColumnSize", typeof(int));
            s.Columns.Add("NumericPrecision", typeof(short));
            s.Columns.Add("NumericScale", typeof(short));
            s.Columns.Add("DataType", typeof(Type));
            s.Columns.Add("ProviderType", typeof(int));
            s.Columns.Add("IsLong", typeof(bool));
            s.Columns.Add("AllowDBNull", typeof(bool));
            s.Columns.Add("IsReadOnly", typeof(bool));
            s.Columns.Add("IsRowVersion", typeof(bool));
            s.Columns.Add("IsUnique", typeof(bool));
            s.Columns.Add("IsKey", typeof(bool));
            s.Columns.Add("IsAutoIncrement", typeof(bool));
            s.Columns.Add("BaseSchemaName", typeof(string));
            s.Columns.Add("BaseCatalogName", typeof(string));
            s.Columns.Add("BaseTableName", typeof(string));
            s.Columns.Add("BaseColumnName", typeof(string));
            for (int i = 0; i < names.Length; i++)
            {
                DataRow r = s.NewRow();
                r["ColumnName"] = names[i];
                r["ColumnOrdinal"] = i;
                // ColumnSize is always -1 and ProviderType always 0 in this stub, where OleDb
                // fills in the column's real size and OleDbType code, so code that sizes text
                // fields from the schema table gets nothing useful here.
                r["ColumnSize"] = -1;
                r["DataType"] = types[i];
                r["ProviderType"] = 0;
                r["IsLong"] = false;
                r["AllowDBNull"] = true;
                r["IsReadOnly"] = false;
                r["IsRowVersion"] = false;
                r["IsUnique"] = false;
                r["IsKey"] = false;
                r["IsAutoIncrement"] = false;
                r["BaseColumnName"] = names[i];
                s.Rows.Add(r);
            }
            return s;
        }

        public override string GetName(int ordinal) { return names[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return typeNames[ordinal]; }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override object GetValue(int ordinal)
        {
            if (closed) throw new InvalidOperationException("The reader is closed.");
            if (current < 0 || current >= rows.Count) throw new InvalidOperationException("No current row.");
            return rows[current][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, names.Length);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        /// <summary>
        /// The getters from GetByte to GetInt64 pass any value through Convert, where OleDb throws
        /// InvalidCastException for a column of another type. So here a Double column read by
        /// GetInt32 works: 2.5 gives 2 and 3.5 gives 4, by Convert's round-half-to-even. A null
        /// value still throws, as it does in OleDb.
        /// </summary>
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return GetString(ordinal)[0]; }
        /// <summary>
        /// OleDb hands back the DateTime of a Date column. Here dates are always strings, so they
        /// are parsed as en-US text, and a text that is not a date throws FormatException.
        /// </summary>
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.GetCultureInfo("en-US")); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return new Guid(GetString(ordinal)); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }
    }
}
