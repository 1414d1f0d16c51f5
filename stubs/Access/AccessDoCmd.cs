// Stand-in for Access's DoCmd over SQLite (Mono.Data.Sqlite): only TransferText(acImportDelim, ...), the
// import of a comma-separated text file into a table of the current database, as DBBase.TransferToAccess
// uses it. The file: line 1 = field names (when HasFieldNames is true; else Field1, Field2, ... matched to
// the table's columns by position), then one row per line, fields between commas, a field may be quoted
// with "..." ("" inside; a line break inside quotes stays in the field), an empty field is Null. Every
// row is appended to the table (field names matched to columns ignoring case; the table's other columns
// get Null or their autonumber); each value is converted to the column's declared type (en-US numbers;
// one that does not convert is left Null, as Access does). A missing table is created from the fields, and a field the table lacks is added, as a
// DOUBLE column when every value in it is a number, else TEXT COLLATE NOCASE. All in one transaction.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Interop.Access;
using Mono.Data.Sqlite;

namespace SelvoNo.Stubs
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class AccessDoCmd : DoCmd
    {
        private readonly AccessApplication app;

        internal AccessDoCmd(AccessApplication app)
        {
            this.app = app;
        }

        public void TransferText(AcTextTransferType TransferType, object SpecificationName, object TableName,
            object FileName, object HasFieldNames, object HTMLTableName, object CodePage)
        {
            if (TransferType != AcTextTransferType.acImportDelim)
                throw new NotSupportedException("Only a delimited import (acImportDelim) is supported.");
            string table = Given(TableName) as string;
            string file = Given(FileName) as string;
            if (string.IsNullOrEmpty(table))
                throw new ArgumentException("No table name given.", "TableName");
            if (string.IsNullOrEmpty(file))
                throw new ArgumentException("No file name given.", "FileName");
            object hasNames = Given(HasFieldNames);
            bool header = hasNames != null && Convert.ToBoolean(hasNames, CultureInfo.InvariantCulture);

            string path = File.Exists(file) ? file : file.Replace('\\', '/');
            List<string[]> lines = ReadDelimited(path);
            if (lines.Count == 0)
                return;
            string[] names;
            if (header)
            {
                names = lines[0];
                lines.RemoveAt(0);
            }
            else
            {
                int width = 0;
                foreach (string[] l in lines) width = Math.Max(width, l.Length);
                names = new string[width];
                for (int i = 0; i < width; i++) names[i] = "Field" + (i + 1);
            }
            for (int i = 0; i < names.Length; i++)
                names[i] = names[i].Trim();

            Import(app.CurrentDatabase, table, names, header, lines);
        }

        private static object Given(object arg)
        {
            return arg == null || arg is System.Reflection.Missing || arg is DBNull ? null : arg;
        }

        private static void Import(SqliteConnection db, string table, string[] names, bool byName, List<string[]> rows)
        {
            using (SqliteTransaction tx = db.BeginTransaction())
            {
                List<KeyValuePair<string, string>> columns = TableColumns(db, tx, table);
                bool exists = columns.Count > 0;

                // field index -> (column name, type)
                List<int> fields = new List<int>();
                List<string> targets = new List<string>();
                List<JetType> kinds = new List<JetType>();
                List<string> toCreate = new List<string>();
                HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int j = 0; j < names.Length; j++)
                {
                    if (names[j].Length == 0 || !seen.Add(names[j]))
                        continue;
                    int col = -1;
                    if (byName || !exists)
                    {
                        for (int c = 0; c < columns.Count; c++)
                            if (string.Equals(columns[c].Key, names[j], StringComparison.OrdinalIgnoreCase)) { col = c; break; }
                    }
                    else if (j < columns.Count)
                        col = j;
                    if (col >= 0)
                    {
                        fields.Add(j);
                        targets.Add(columns[col].Key);
                        kinds.Add(JetTypes.FromDeclared(columns[col].Value));
                    }
                    else if (byName || !exists)
                    {
                        string declared = ByContent(rows, j);
                        toCreate.Add(Quote(names[j]) + " " + declared);
                        fields.Add(j);
                        targets.Add(names[j]);
                        kinds.Add(JetTypes.FromDeclared(declared));
                    }
                }

                if (!exists)
                {
                    if (toCreate.Count == 0)
                        throw new InvalidOperationException("The file names no field for the new table " + table + ".");
                    Run(db, tx, "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", toCreate) + ")");
                }
                else
                {
                    foreach (string def in toCreate)
                        Run(db, tx, "ALTER TABLE " + Quote(table) + " ADD COLUMN " + def);
                }

                if (fields.Count > 0)
                {
                    StringBuilder sql = new StringBuilder("INSERT INTO " + Quote(table) + " (");
                    StringBuilder values = new StringBuilder(") VALUES (");
                    using (SqliteCommand insert = db.CreateCommand())
                    {
                        insert.Transaction = tx;
                        SqliteParameter[] ps = new SqliteParameter[fields.Count];
                        for (int k = 0; k < fields.Count; k++)
                        {
                            if (k > 0) { sql.Append(", "); values.Append(", "); }
                            sql.Append(Quote(targets[k]));
                            values.Append("@v").Append(k);
                            ps[k] = new SqliteParameter("@v" + k, DBNull.Value);
                            insert.Parameters.Add(ps[k]);
                        }
                        insert.CommandText = sql.ToString() + values.ToString() + ")";
                        foreach (string[] row in rows)
                        {
                            for (int k = 0; k < fields.Count; k++)
                            {
                                int j = fields[k];
                                object v = JetTypes.FromText(j < row.Length ? row[j] : "", kinds[k]);
                                ps[k].Value = v ?? DBNull.Value;
                            }
                            insert.ExecuteNonQuery();
                        }
                    }
                }
                tx.Commit();
            }
        }

        /// <summary>(name, declared type) of each column of the table; empty when there is no such table.</summary>
        private static List<KeyValuePair<string, string>> TableColumns(SqliteConnection db, SqliteTransaction tx, string table)
        {
            List<KeyValuePair<string, string>> r = new List<KeyValuePair<string, string>>();
            using (SqliteCommand c = db.CreateCommand())
            {
                c.Transaction = tx;
                c.CommandText = "PRAGMA table_info(" + Quote(table) + ")";
                using (SqliteDataReader rd = c.ExecuteReader())
                {
                    int name = rd.GetOrdinal("name"), type = rd.GetOrdinal("type");
                    while (rd.Read())
                        r.Add(new KeyValuePair<string, string>(rd.GetString(name), rd.IsDBNull(type) ? "" : rd.GetString(type)));
                }
            }
            return r;
        }

        /// <summary>DOUBLE when every non-empty value of the field is an en-US number, else text.</summary>
        private static string ByContent(List<string[]> rows, int j)
        {
            CultureInfo us = CultureInfo.GetCultureInfo("en-US");
            bool any = false;
            foreach (string[] row in rows)
            {
                if (j >= row.Length || row[j].Length == 0)
                    continue;
                double d;
                if (!double.TryParse(row[j], NumberStyles.Float, us, out d))
                    return "TEXT COLLATE NOCASE";
                any = true;
            }
            return any ? "DOUBLE" : "TEXT COLLATE NOCASE";
        }

        private static void Run(SqliteConnection db, SqliteTransaction tx, string sql)
        {
            using (SqliteCommand c = db.CreateCommand())
            {
                c.Transaction = tx;
                c.CommandText = sql;
                c.ExecuteNonQuery();
            }
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The rows of the file (UTF-8, or as its byte-order mark says) split into fields. A row
        /// ends at a line break outside quotes.
        /// </summary>
        private static List<string[]> ReadDelimited(string path)
        {
            string text;
            using (StreamReader sr = new StreamReader(path, Encoding.UTF8, true))
                text = sr.ReadToEnd();
            List<string> lines = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '"') quoted = !quoted;
                else if (text[i] == '\n' && !quoted) { lines.Add(text.Substring(start, i - start)); start = i + 1; }
            }
            lines.Add(text.Substring(start));
            List<string[]> r = new List<string[]>();
            int count = lines.Count;
            if (count > 0 && lines[count - 1].TrimEnd('\r').Length == 0)
                count--;
            for (int i = 0; i < count; i++)
            {
                string line = lines[i].TrimEnd('\r');
                r.Add(SplitFields(line));
            }
            return r;
        }

        private static string[] SplitFields(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder f = new StringBuilder();
            int i = 0;
            while (true)
            {
                f.Length = 0;
                if (i < line.Length && line[i] == '"' && line.IndexOf('"', i + 1) >= 0)
                {
                    i++;
                    while (i < line.Length)
                    {
                        if (line[i] == '"')
                        {
                            if (i + 1 < line.Length && line[i + 1] == '"') { f.Append('"'); i += 2; continue; }
                            i++;
                            break;
                        }
                        f.Append(line[i++]);
                    }
                    // Text after the closing quote up to the comma belongs to the field.
                    while (i < line.Length && line[i] != ',') f.Append(line[i++]);
                }
                else
                {
                    while (i < line.Length && line[i] != ',') f.Append(line[i++]);
                }
                fields.Add(f.ToString());
                if (i >= line.Length)
                    break;
                i++; // the comma
            }
            return fields.ToArray();
        }
    }
}
