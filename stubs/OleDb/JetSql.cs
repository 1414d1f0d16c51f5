// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite): the rewriting of the Jet (Access) SQL
// that the program's own queries use into SQLite, and nothing more. The rules, on the tokens outside
// string literals and [bracketed] names:
//  1. ALTER DATABASE PASSWORD ...                    -> nothing is run (0 rows).
//  2. each ? mark                                    -> @p0, @p1, ... (bound by position).
//  3. the bare word Index (a reserved word in SQLite) -> [Index].
//  4. '+' next to a string literal ('00'+Mid(...))   -> '||' (Jet's + on text concatenates).
//  5. UPDATE A INNER JOIN B ON c SET A.x = B.y [WHERE w]
//                                    -> UPDATE A SET x = B.y FROM B WHERE (c) [AND (w)].
//  6. ALTER TABLE T ADD [COLUMN] a t1, b t2          -> one ALTER TABLE ... ADD COLUMN per column,
//     a text column with COLLATE NOCASE; a column that is already there is skipped quietly.
// Bracketed names, IIf (SQLite's iif), Mid and LEN (JetFunctions.cs) need no rewriting.
using System.Collections.Generic;
using System.Text;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal enum PlanKind { Single, NoOp, AddColumns }

        internal sealed class Plan
        {
            public PlanKind Kind;
            public List<string> Statements = new List<string>();
            public int ParameterCount;
        }

        private enum K { Space, Word, Name, Str, Param, Num, Punct }

        private sealed class Tok
        {
            public K Kind;
            public string Text;
            public Tok(K kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) { return Kind == K.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
            public bool IsP(string p) { return Kind == K.Punct && Text == p; }
        }

        internal static string ParameterName(int i)
        {
            return "@p" + i;
        }

        public static Plan Translate(string jet)
        {
            List<Tok> t = Tokenize(jet);
            List<Tok> w = Words(t);
            Plan plan = new Plan();

            if (w.Count >= 3 && w[0].Is("ALTER") && w[1].Is("DATABASE") && w[2].Is("PASSWORD"))
            {
                // Jet would set or change the database password. Here the statement is dropped, so
                // any password stays as it was.
                plan.Kind = PlanKind.NoOp;
                return plan;
            }

            // Rules 2-4, token by token.
            int p = 0;
            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                if (k.Kind == K.Param)
                    k.Text = ParameterName(p++);
                else if (k.Is("Index"))
                {
                    k.Kind = K.Name;
                    k.Text = "[" + k.Text + "]";
                }
                else if (k.IsP("+"))
                {
                    Tok prev = Neighbour(t, i, -1), next = Neighbour(t, i, +1);
                    // Only a + beside a literal becomes ||. Between two text columns or parameters
                    // it stays +, which SQLite treats as numeric addition, whereas Jet
                    // concatenates the texts.
                    if ((prev != null && prev.Kind == K.Str) || (next != null && next.Kind == K.Str))
                        k.Text = "||";
                }
            }
            plan.ParameterCount = p;

            if (w.Count > 0 && w[0].Is("UPDATE"))
            {
                string s = RewriteUpdateJoin(t);
                if (s != null)
                {
                    plan.Statements.Add(s);
                    return plan;
                }
            }
            if (w.Count >= 4 && w[0].Is("ALTER") && w[1].Is("TABLE"))
            {
                List<string> split = SplitAddColumns(t);
                if (split != null)
                {
                    plan.Kind = PlanKind.AddColumns;
                    plan.Statements = split;
                    return plan;
                }
            }
            plan.Statements.Add(Join(t, 0, t.Count));
            return plan;
        }

        // ---- rule 5 ----
        private static string RewriteUpdateJoin(List<Tok> t)
        {
            int update = NextWord(t, 0);
            int join = FindTop(t, update + 1, "JOIN");
            int set = FindTop(t, update + 1, "SET");
            if (join < 0 || set < 0 || join > set)
                return null;
            // Only an inner join: "A INNER JOIN B" or "A JOIN B".
            int joinKind = PrevWord(t, join);
            int targetEnd = join;
            if (joinKind > update && t[joinKind].Is("INNER"))
                targetEnd = joinKind;
            else if (joinKind > update && (t[joinKind].Is("LEFT") || t[joinKind].Is("RIGHT") || t[joinKind].Is("OUTER")))
                return null;
            int on = FindTop(t, join + 1, "ON");
            if (on < 0 || on > set)
                return null;
            int where = FindTop(t, set + 1, "WHERE");

            List<Tok> target = Trimmed(t, update + 1, targetEnd);
            if (target.Count == 0)
                return null;
            List<Tok> targetWords = Words(target);
            string targetName = Unquote(targetWords[0].Text);
            string targetAlias = targetWords.Count > 1 ? Unquote(targetWords[targetWords.Count - 1].Text) : null;

            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE ").Append(Join(t, update + 1, targetEnd).Trim());
            sb.Append(" SET ");
            int setEnd = where < 0 ? t.Count : where;
            int start = set + 1;
            bool first = true;
            foreach (int comma in TopCommas(t, set + 1, setEnd, true))
            {
                if (!first) sb.Append(", ");
                first = false;
                sb.Append(StripTargetQualifier(t, start, comma, targetName, targetAlias));
                start = comma + 1;
            }
            sb.Append(" FROM ").Append(Join(t, join + 1, on).Trim());
            sb.Append(" WHERE (").Append(Join(t, on + 1, set).Trim()).Append(")");
            if (where >= 0)
                sb.Append(" AND (").Append(Join(t, where + 1, t.Count).Trim()).Append(")");
            return sb.ToString();
        }

        /// <summary>"A.x = B.y" -> "x = B.y" when A is the target table or its alias.</summary>
        private static string StripTargetQualifier(List<Tok> t, int from, int to, string table, string alias)
        {
            List<Tok> a = Trimmed(t, from, to);
            if (a.Count >= 3 && a[1].IsP(".") && (a[0].Kind == K.Word || a[0].Kind == K.Name))
            {
                string q = Unquote(a[0].Text);
                if (string.Equals(q, table, StringComparison.OrdinalIgnoreCase) ||
                    (alias != null && string.Equals(q, alias, StringComparison.OrdinalIgnoreCase)))
                    a.RemoveRange(0, 2);
            }
            StringBuilder sb = new StringBuilder();
            foreach (Tok k in a) sb.Append(k.Text);
            return sb.ToString();
        }

        // ---- rule 6 ----
        private static List<string> SplitAddColumns(List<Tok> t)
        {
            int alter = NextWord(t, 0);
            int table = NextWord(t, alter + 1);
            int add = FindTop(t, table + 1, "ADD");
            if (add < 0)
                return null;
            int defs = NextNonSpace(t, add + 1);
            if (defs < t.Count && t[defs].Is("COLUMN"))
                defs = defs + 1;
            List<int> commas = TopCommas(t, defs, t.Count, false);
            if (commas.Count == 0)
                return null;
            string head = Join(t, 0, add).Trim() + " ADD COLUMN ";
            List<string> result = new List<string>();
            int start = defs;
            commas.Add(t.Count);
            foreach (int c in commas)
            {
                List<Tok> def = Trimmed(t, start, c);
                start = c + 1;
                if (def.Count == 0)
                    continue;
                StringBuilder sb = new StringBuilder(head);
                bool collate = false;
                foreach (Tok k in def)
                {
                    sb.Append(k.Text);
                    if (k.Is("COLLATE")) collate = true;
                }
                List<Tok> dw = Words(def);
                if (!collate && dw.Count >= 2 && IsTextType(dw[1].Text))
                    sb.Append(" COLLATE NOCASE");
                result.Add(sb.ToString());
            }
            return result;
        }

        private static bool IsTextType(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "TEXT": case "CHAR": case "VARCHAR": case "MEMO": case "LONGTEXT": case "STRING": case "NVARCHAR": case "NCHAR":
                    return true;
                default:
                    return false;
            }
        }

        // ---- tokens ----
        private static List<Tok> Tokenize(string s)
        {
            List<Tok> r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int j = i + 1;
                K kind;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    kind = K.Space;
                }
                else if (c == '\'' || c == '"')
                {
                    // A quote inside is doubled.
                    while (j < n)
                    {
                        if (s[j] == c)
                        {
                            if (j + 1 < n && s[j + 1] == c) { j += 2; continue; }
                            j++;
                            break;
                        }
                        j++;
                    }
                    // A double-quoted run counts as a name here, so a + beside it is not turned
                    // into ||. Jet reads double quotes as a text literal, while SQLite first tries
                    // them as a column name.
                    kind = c == '\'' ? K.Str : K.Name;
                }
                else if (c == '[' || c == '`')
                {
                    char close = c == '[' ? ']' : '`';
                    while (j < n && s[j] != close) j++;
                    if (j < n) j++;
                    kind = K.Name;
                }
                else if (c == '?')
                    kind = K.Param;
                else if (char.IsLetter(c) || c == '_')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    kind = K.Word;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '.' ||
                           ((s[j] == '+' || s[j] == '-') && (s[j - 1] == 'e' || s[j - 1] == 'E')))) j++;
                    kind = K.Num;
                }
                else
                {
                    if (c == '|' && j < n && s[j] == '|') j++;
                    kind = K.Punct;
                }
                r.Add(new Tok(kind, s.Substring(i, j - i)));
                i = j;
            }
            return r;
        }

        private static List<Tok> Words(List<Tok> t)
        {
            List<Tok> r = new List<Tok>();
            foreach (Tok k in t) if (k.Kind != K.Space) r.Add(k);
            return r;
        }

        private static Tok Neighbour(List<Tok> t, int i, int step)
        {
            for (int j = i + step; j >= 0 && j < t.Count; j += step)
                if (t[j].Kind != K.Space) return t[j];
            return null;
        }

        private static int NextNonSpace(List<Tok> t, int from)
        {
            int i = from;
            while (i < t.Count && t[i].Kind == K.Space) i++;
            return i;
        }

        private static int NextWord(List<Tok> t, int from)
        {
            return NextNonSpace(t, from);
        }

        private static int PrevWord(List<Tok> t, int before)
        {
            int i = before - 1;
            while (i >= 0 && t[i].Kind == K.Space) i--;
            return i;
        }

        /// <summary>The first keyword at parenthesis depth 0 from index "from", or -1.</summary>
        private static int FindTop(List<Tok> t, int from, string word)
        {
            int depth = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].IsP("(")) depth++;
                else if (t[i].IsP(")")) depth--;
                else if (depth == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }

        /// <summary>The commas at depth 0 in [from, to); with "withEnd" the end index is added.</summary>
        private static List<int> TopCommas(List<Tok> t, int from, int to, bool withEnd)
        {
            List<int> r = new List<int>();
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsP("(")) depth++;
                else if (t[i].IsP(")")) depth--;
                else if (depth == 0 && t[i].IsP(",")) r.Add(i);
            }
            if (withEnd) r.Add(to);
            return r;
        }

        private static List<Tok> Trimmed(List<Tok> t, int from, int to)
        {
            List<Tok> r = new List<Tok>();
            for (int i = from; i < to; i++) r.Add(t[i]);
            while (r.Count > 0 && r[0].Kind == K.Space) r.RemoveAt(0);
            while (r.Count > 0 && r[r.Count - 1].Kind == K.Space) r.RemoveAt(r.Count - 1);
            return r;
        }

        private static string Join(List<Tok> t, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = from; i < to && i < t.Count; i++) sb.Append(t[i].Text);
            return sb.ToString();
        }

        private static string Unquote(string name)
        {
            if (name.Length >= 2 && (name[0] == '[' || name[0] == '`' || name[0] == '"'))
                return name.Substring(1, name.Length - 2);
            return name;
        }
    }
}
