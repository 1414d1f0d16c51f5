// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite): the Jet functions that the program's
// queries call and SQLite lacks, registered for every connection: Mid(s, start[, length]) and LEN(s).
// (IIf is SQLite's own iif.) Also JetTypes: how a declared SQLite column type reads as a Jet type.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetFunctions
    {
        private static readonly object gate = new object();
        private static bool registered;

        /// <summary>Registers the functions once; they apply to every connection opened afterwards.</summary>
        public static void Register()
        {
            lock (gate)
            {
                if (registered)
                    return;
                SqliteFunction.RegisterFunction(typeof(MidFunction));
                SqliteFunction.RegisterFunction(typeof(LenFunction));
                registered = true;
            }
        }

        internal static string Text(object v)
        {
            if (v is string) return (string)v;
            if (v is double) return ((double)v).ToString("R", CultureInfo.GetCultureInfo("en-US"));
            if (v is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.GetCultureInfo("en-US"));
        }

        private static bool Missing(object v)
        {
            return v == null || v is DBNull;
        }

        /// <summary>
        /// Mid(s, start[, length]) as in Jet: 1-based start; Null in gives Null; a start past the end
        /// gives "". Where Jet raises "invalid procedure call" (start &lt; 1, length &lt; 0) this gives Null.
        /// </summary>
        [SqliteFunction(Name = "Mid", Arguments = -1, FuncType = FunctionType.Scalar)]
        internal sealed class MidFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args == null || args.Length < 2 || args.Length > 3 || Missing(args[0]) || Missing(args[1]))
                    return DBNull.Value;
                string s = Text(args[0]);
                long start, length = long.MaxValue;
                try
                {
                    start = Convert.ToInt64(args[1], CultureInfo.InvariantCulture);
                    if (args.Length == 3)
                    {
                        if (Missing(args[2]))
                            return DBNull.Value;
                        length = Convert.ToInt64(args[2], CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception)
                {
                    return DBNull.Value;
                }
                if (start < 1 || length < 0)
                    return DBNull.Value;
                if (start > s.Length)
                    return "";
                string rest = s.Substring((int)(start - 1));
                return length < rest.Length ? rest.Substring(0, (int)length) : rest;
            }
        }

        /// <summary>LEN(s) as in Jet: the number of characters of the text; Null gives Null.</summary>
        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        internal sealed class LenFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args == null || args.Length != 1 || Missing(args[0]))
                    return DBNull.Value;
                return (long)Text(args[0]).Length;
            }
        }
    }

    /// <summary>The Jet type a declared SQLite column type stands for.</summary>
    internal enum JetType { Unknown, Integer, Double, Boolean, Binary, Text }

    internal static class JetTypes
    {
        public static JetType FromDeclared(string declared)
        {
            if (string.IsNullOrEmpty(declared))
                return JetType.Unknown;
            string d = declared.Trim().ToUpperInvariant();
            int paren = d.IndexOf('(');
            if (paren >= 0) d = d.Substring(0, paren).Trim();
            switch (d)
            {
                case "BOOLEAN": case "BOOL": case "BIT": case "YESNO": case "LOGICAL":
                    return JetType.Boolean;
                case "BLOB": case "BINARY": case "VARBINARY": case "IMAGE": case "OLEOBJECT": case "LONGBINARY": case "GENERAL":
                    return JetType.Binary;
                case "REAL": case "DOUBLE": case "DOUBLE PRECISION": case "FLOAT": case "SINGLE": case "NUMERIC":
                case "DECIMAL": case "CURRENCY": case "MONEY": case "NUMBER":
                    return JetType.Double;
            }
            if (d.Contains("INT") || d == "COUNTER" || d == "AUTOINCREMENT" || d == "LONG" || d == "BYTE")
                return JetType.Integer;
            // TEXT, CHAR, VARCHAR, MEMO, ..., and dates, which this build keeps as text.
            return JetType.Text;
        }

        /// <summary>
        /// A text field of an imported file as a value for a column of the given type (en-US numbers);
        /// null when it does not convert (Access leaves such a field empty). An empty field is Null,
        /// except for a Yes/No column, which is never Null in Jet (No).
        /// </summary>
        public static object FromText(string s, JetType type)
        {
            CultureInfo us = CultureInfo.GetCultureInfo("en-US");
            if (string.IsNullOrEmpty(s))
                return type == JetType.Boolean ? (object)0L : null;
            double d;
            switch (type)
            {
                case JetType.Integer:
                    long l;
                    if (long.TryParse(s, NumberStyles.Integer, us, out l)) return l;
                    if (double.TryParse(s, NumberStyles.Float, us, out d) && Math.Abs(d) < 9.2e18) return (long)Math.Round(d);
                    return null;
                case JetType.Double:
                    if (double.TryParse(s, NumberStyles.Float, us, out d)) return d;
                    return null;
                case JetType.Boolean:
                    string b = s.Trim().ToUpperInvariant();
                    if (b == "TRUE" || b == "YES" || b == "ON") return 1L;
                    if (b == "FALSE" || b == "NO" || b == "OFF") return 0L;
                    if (double.TryParse(s, NumberStyles.Float, us, out d)) return d != 0 ? 1L : 0L;
                    return null;
                case JetType.Binary:
                    return System.Text.Encoding.UTF8.GetBytes(s);
                default:
                    return s;
            }
        }
    }
}
