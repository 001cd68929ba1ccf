// Stand-in for SQL Server's T-SQL dialect on SQLite: the one place where the project's SQL and the SQL that
// LINQ to SQL emits (TOP, dbo./bracketed names, CONVERT, DATEADD, GETDATE, SCOPE_IDENTITY, @@IDENTITY, ISNULL,
// LEN, CHARINDEX, catalog views...) becomes SQLite's. Used by the SQL Server Compact and SQL Server stand-ins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace TSqlOnSqlite
{
    /// <summary>A T-SQL statement or expression rewritten for SQLite.</summary>
    public sealed class Translated
    {
        public string Sql;
        /// <summary>Per output column of a SELECT, the SQL Server type its expression names (CONVERT, CAST, COUNT...), else null.</summary>
        public string[] TypeHints = new string[0];
        /// <summary>True when the statement reads INFORMATION_SCHEMA, sys.* or sysdatabases.</summary>
        public bool UsesCatalog;
        /// <summary>Given: whether a parameter or variable holds text (T-SQL's + then joins strings).</summary>
        public Func<string, bool> IsText = v => false;
    }

    public static class TSqlToSqlite
    {
        // The time now at datetime's precision (1/300 s, 25,920,000 a day), the value a datetime read back and sent again has.
        public const string NowLocal = "strftime('%Y-%m-%d %H:%M:%f', round(julianday('now','localtime') * 25920000) / 25920000.0)";
        const string NowUtc = "strftime('%Y-%m-%d %H:%M:%f', round(julianday('now') * 25920000) / 25920000.0)";

        /// <summary>Names of the catalog views, as SQLite temp tables filled by <see cref="Catalog"/>.</summary>
        static readonly Dictionary<string, string> CatalogNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "INFORMATION_SCHEMA.TABLES", "__is_tables" },
            { "INFORMATION_SCHEMA.COLUMNS", "__is_columns" },
            { "INFORMATION_SCHEMA.TABLE_CONSTRAINTS", "__is_table_constraints" },
            { "INFORMATION_SCHEMA.KEY_COLUMN_USAGE", "__is_key_column_usage" },
            { "sys.objects", "__sys_objects" },
            { "sys.tables", "__sys_tables" },
            { "sys.columns", "__sys_columns" },
            { "sys.identity_columns", "__sys_identity_columns" },
            { "sys.foreign_key_columns", "__sys_foreign_key_columns" },
            { "sys.databases", "__sys_databases" },
            { "sys.database_principals", "__sys_database_principals" },
            { "sysdatabases", "__sys_databases" },
            { "sysobjects", "__sys_objects" },
        };

        // ---- tree of parenthesised groups ----
        abstract class Node { }
        sealed class Leaf : Node { public Tok T; public Leaf(Tok t) { T = t; } }
        sealed class Raw : Node { public string Text; public Raw(string s) { Text = s; } }
        sealed class Group : Node { public List<Node> Items = new List<Node>(); }

        static List<Node> Build(List<Tok> toks, ref int i, bool inGroup)
        {
            var list = new List<Node>();
            while (i < toks.Count)
            {
                var t = toks[i++];
                if (t.IsOp("(")) { var g = new Group(); g.Items = Build(toks, ref i, true); list.Add(g); }
                else if (t.IsOp(")")) { if (inGroup) return list; }
                else list.Add(new Leaf(t));
            }
            return list;
        }

        static bool IsLeaf(Node n, string word) { var l = n as Leaf; return l != null && l.T.Is(word); }
        static Tok TokOf(Node n) { var l = n as Leaf; return l == null ? null : l.T; }

        /// <summary>Index of the next non-blank node at or after i, or -1.</summary>
        static int NextSig(List<Node> items, int i)
        {
            for (; i < items.Count; i++) { var t = TokOf(items[i]); if (t == null || t.Kind != TokKind.Blank) return i; }
            return -1;
        }

        public static Translated Rewrite(List<Tok> toks, Func<string, bool> isText = null)
        {
            int i = 0;
            var nodes = Build(toks, ref i, false);
            var tr = new Translated();
            if (isText != null) tr.IsText = isText;
            tr.TypeHints = SelectHints(nodes);
            var sb = new StringBuilder();
            Emit(Process(nodes, tr), sb);
            tr.Sql = sb.ToString().Trim();
            return tr;
        }

        public static Translated Rewrite(string tsql) { return Rewrite(Lexer.Lex(tsql)); }

        static void Emit(List<Node> items, StringBuilder sb)
        {
            foreach (var n in items)
            {
                if (n is Leaf) sb.Append(((Leaf)n).T.Text);
                else if (n is Raw) sb.Append(((Raw)n).Text);
                else { sb.Append('('); Emit(((Group)n).Items, sb); sb.Append(')'); }
            }
        }

        static string EmitToString(List<Node> items) { var sb = new StringBuilder(); Emit(items, sb); return sb.ToString().Trim(); }

        static List<List<Node>> Args(Group g)
        {
            var res = new List<List<Node>>();
            var cur = new List<Node>();
            foreach (var n in g.Items)
            {
                var t = TokOf(n);
                if (t != null && t.IsOp(",")) { res.Add(cur); cur = new List<Node>(); } else cur.Add(n);
            }
            res.Add(cur);
            return res;
        }

        static List<Node> Process(List<Node> items, Translated tr)
        {
            var outp = new List<Node>();
            string limit = null;
            for (int i = 0; i < items.Count; i++)
            {
                var n = items[i];
                if (n is Group) { var g = new Group { Items = Process(((Group)n).Items, tr) }; outp.Add(g); continue; }
                var t = TokOf(n);
                if (t == null) { outp.Add(n); continue; }

                // T-SQL's + joins strings when an operand is text; SQLite's + adds numbers, its || joins.
                if (t.IsOp("+"))
                {
                    int nx = NextSig(items, i + 1);
                    var prev = outp.LastOrDefault(x => TokOf(x) == null || TokOf(x).Kind != TokKind.Blank);
                    bool binary = prev != null && (TokOf(prev) == null || TokOf(prev).Kind != TokKind.Op);
                    // Only a quoted literal, or a variable that IsText accepts, turns + into ||,
                    // so a + between two text columns stays +, which SQLite treats as numeric
                    // addition; SQL Server chooses by the operand types and joins the two strings.
                    if (binary && (IsText(TokOf(prev), tr) || (nx >= 0 && IsText(TokOf(items[nx]), tr)))) { outp.Add(new Raw("||")); continue; }
                }

                // multi-part names: db.dbo.T, dbo.T, INFORMATION_SCHEMA.X, sys.X
                if (t.IsName)
                {
                    var parts = new List<Tok> { t };
                    int j = i + 1;
                    while (j + 1 < items.Count && TokOf(items[j]) != null && TokOf(items[j]).IsOp(".")
                           && TokOf(items[j + 1]) != null && (TokOf(items[j + 1]).IsName || TokOf(items[j + 1]).IsOp(".")))
                    {
                        if (TokOf(items[j + 1]).IsOp(".")) { parts.Add(new Tok(TokKind.Word, "dbo")); j += 1; continue; }
                        parts.Add(TokOf(items[j + 1]));
                        j += 2;
                    }
                    if (parts.Count > 1 || CatalogNames.ContainsKey(t.Name))
                    {
                        string two = parts.Count >= 2 ? parts[parts.Count - 2].Name + "." + parts[parts.Count - 1].Name : parts[0].Name;
                        string cat;
                        if (CatalogNames.TryGetValue(two, out cat) || (parts.Count == 1 && CatalogNames.TryGetValue(parts[0].Name, out cat))
                            || (parts.Count >= 2 && parts[parts.Count - 2].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && CatalogNames.TryGetValue(parts[parts.Count - 1].Name, out cat)))
                        {
                            tr.UsesCatalog = true;
                            outp.Add(new Raw("temp." + cat));
                            i = j - 1;
                            continue;
                        }
                        // keep alias.column (two parts) unless the first part is a schema
                        if (parts.Count == 2 && !parts[0].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                        {
                            outp.Add(n);
                            continue;
                        }
                        // drop database and schema: keep the last part (or alias.column after db.dbo.T is impossible)
                        if (parts.Count >= 3 && !parts[parts.Count - 2].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                        {
                            outp.Add(new Raw(Q(parts[parts.Count - 2].Name) + "." + Q(parts[parts.Count - 1].Name)));
                            i = j - 1;
                            continue;
                        }
                        outp.Add(new Leaf(parts[parts.Count - 1]));
                        i = j - 1;
                        continue;
                    }
                }

                // SQL Server reads a date written month first ('12/1/2026 10:00:00 AM', as DateTime.ToString
                // gives it) as that datetime; here it becomes the form dates are stored in.
                DateTime usDate;
                // The date is always read month first, through the invariant culture, whatever SET
                // DATEFORMAT or the session language says; SQL Server follows those settings, so
                // under a day-first setting '3/4/2026' would mean another day there.
                if (t.Kind == TokKind.Str && System.Text.RegularExpressions.Regex.IsMatch(t.Text, @"^'\d{1,2}/\d{1,2}/\d{4}[ 0-9:APM]*'$")
                    && DateTime.TryParse(t.Text.Trim('\''), CultureInfo.InvariantCulture, DateTimeStyles.None, out usDate))
                {
                    outp.Add(new Raw("'" + usDate.ToString(SqlTypeMap.DateFormat, CultureInfo.InvariantCulture) + "'"));
                    continue;
                }

                if (t.Kind == TokKind.Var)
                {
                    string v = t.Text.ToUpperInvariant();
                    if (v == "@@IDENTITY") { outp.Add(new Raw("@__identity")); continue; }
                    if (v == "@@ROWCOUNT") { outp.Add(new Raw("@__rowcount")); continue; }
                    if (v == "@@TRANCOUNT") { outp.Add(new Raw("@__trancount")); continue; }
                    // These are fixed at 0 here; in SQL Server @@ERROR holds the error number of
                    // the last statement and @@SPID the current session's id, which is never 0.
                    if (v == "@@ERROR" || v == "@@SPID") { outp.Add(new Raw("0")); continue; }
                    // @@VERSION names the SQLite library and @@SERVERNAME is always 'localhost',
                    // not the text SQL Server gives for its build and instance.
                    if (v == "@@VERSION") { outp.Add(new Raw("'SQLite ' || sqlite_version()")); continue; }
                    if (v == "@@SERVERNAME") { outp.Add(new Raw("'localhost'")); continue; }
                    outp.Add(n);
                    continue;
                }

                if (t.Kind == TokKind.Word)
                {
                    string w = t.Text.ToUpperInvariant();
                    int gi = NextSig(items, i + 1);
                    var g = gi >= 0 ? items[gi] as Group : null;

                    if (w == "CURRENT_TIMESTAMP") { outp.Add(new Raw(NowLocal)); continue; }
                    if (w == "DELETE")
                    {
                        // T-SQL's FROM after DELETE is optional ('delete T where ...'); SQLite's is not.
                        outp.Add(n);
                        int k = NextSig(items, i + 1);
                        if (k >= 0 && TokOf(items[k]) != null && TokOf(items[k]).IsName && !IsLeaf(items[k], "FROM")) outp.Add(new Raw(" FROM"));
                        continue;
                    }
                    if (w == "SELECT")
                    {
                        outp.Add(n);
                        int k = NextSig(items, i + 1);
                        if (k >= 0 && IsLeaf(items[k], "DISTINCT")) { outp.Add(new Raw(" DISTINCT")); i = k; k = NextSig(items, k + 1); }
                        if (k >= 0 && IsLeaf(items[k], "TOP"))
                        {
                            int e = NextSig(items, k + 1);
                            string lim = items[e] is Group ? EmitToString(Process(((Group)items[e]).Items, tr)) : TokOf(items[e]).Text;
                            int pct = NextSig(items, e + 1);
                            // With PERCENT no LIMIT is added at all, so every row comes back; SQL
                            // Server returns only that share of the rows.
                            if (pct >= 0 && IsLeaf(items[pct], "PERCENT")) e = pct;
                            else limit = lim;
                            i = e;
                        }
                        continue;
                    }
                    if (w == "WITH" && g != null && Args(g).All(a => a.Count > 0 && a.All(x => TokOf(x) != null && (TokOf(x).Kind == TokKind.Word || TokOf(x).Kind == TokKind.Blank))))
                    {
                        i = gi;   // table hints WITH (NOLOCK) etc.
                        continue;
                    }
                    if (g != null)
                    {
                        var a = Args(g);
                        Func<int, string> A = x => EmitToString(Process(a[x], tr));
                        string rep = null;
                        switch (w)
                        {
                            // SYSDATETIME is rounded to datetime's 1/300 s steps here, like
                            // GETDATE, whereas SQL Server returns a datetime2 accurate to 100 ns.
                            case "GETDATE": case "SYSDATETIME": rep = NowLocal; break;
                            case "GETUTCDATE": case "SYSUTCDATETIME": rep = NowUtc; break;
                            case "HOST_NAME": rep = "'" + Environment.MachineName.Replace("'", "''") + "'"; break;
                            case "SCOPE_IDENTITY": rep = "@__identity"; break;
                            case "IDENT_CURRENT": rep = "(SELECT seq FROM sqlite_sequence WHERE name = " + UnqualifiedLiteral(A(0)) + ")"; break;
                            case "DB_ID": tr.UsesCatalog = true; rep = "(SELECT database_id FROM temp.__sys_databases WHERE name = " + (A(0).Trim().Length == 0 ? "@__dbname" : A(0)) + ")"; break;
                            case "OBJECT_ID": tr.UsesCatalog = true; rep = "(SELECT object_id FROM temp.__sys_objects WHERE name = " + UnqualifiedLiteral(A(0)) + ")"; break;
                            case "ISNULL": rep = "IFNULL(" + A(0) + ", " + A(1) + ")"; break;
                            case "LEN": rep = "LENGTH(RTRIM(" + A(0) + "))"; break;
                            // For text, SQLite counts the bytes in the database encoding, so under
                            // UTF-8 an nvarchar 'ab' gives 2 here, where SQL Server gives 4, two
                            // bytes per character.
                            case "DATALENGTH": rep = "LENGTH(CAST(" + A(0) + " AS BLOB))"; break;
                            case "SUBSTRING": rep = "SUBSTR(" + A(0) + ", " + A(1) + ", " + A(2) + ")"; break;
                            case "CHARINDEX":
                                rep = a.Count < 3 ? "INSTR(" + A(1) + ", " + A(0) + ")"
                                    : "(CASE WHEN INSTR(SUBSTR(" + A(1) + ", " + A(2) + "), " + A(0) + ") > 0 THEN INSTR(SUBSTR(" + A(1) + ", " + A(2) + "), " + A(0) + ") + (" + A(2) + ") - 1 ELSE 0 END)";
                                break;
                            case "NEWID": rep = "(SELECT lower(substr(h,1,8)||'-'||substr(h,9,4)||'-'||substr(h,13,4)||'-'||substr(h,17,4)||'-'||substr(h,21)) FROM (SELECT hex(randomblob(16)) AS h))"; break;
                            case "COUNT_BIG": rep = "COUNT(" + EmitToString(Process(g.Items, tr)) + ")"; break;
                            case "CEILING": rep = "ceil(" + A(0) + ")"; break;
                            case "SQUARE": rep = "((" + A(0) + ") * (" + A(0) + "))"; break;
                            case "YEAR": rep = DatePart("year", A(0)); break;
                            case "MONTH": rep = DatePart("month", A(0)); break;
                            case "DAY": rep = DatePart("day", A(0)); break;
                            case "DATEPART": rep = DatePart(EmitToString(a[0]), A(1)); break;
                            case "DATEADD": rep = DateAdd(EmitToString(a[0]), A(1), A(2)); break;
                            case "DATEDIFF": rep = DateDiff(EmitToString(a[0]), A(1), A(2)); break;
                            case "CONVERT":
                                {
                                    string type = EmitToString(a[0]);
                                    // Only style 2 into a char type is honoured, as hex; any other
                                    // style argument is ignored, so CONVERT(varchar, d, 112)
                                    // returns the stored date text instead of the format SQL
                                    // Server builds for that style.
                                    if (a.Count > 2 && SqlTypeMap.Base(type).EndsWith("char") && EmitToString(a[2]) == "2") rep = "hex(" + A(1) + ")";
                                    else rep = Cast(A(1), type);
                                    break;
                                }
                            case "CAST":
                                {
                                    int asAt = a[0].FindLastIndex(x => IsLeaf(x, "AS"));
                                    if (asAt > 0) rep = Cast(EmitToString(Process(a[0].Take(asAt).ToList(), tr)), EmitToString(a[0].Skip(asAt + 1).ToList()));
                                    break;
                                }
                        }
                        if (rep != null)
                        {
                            outp.Add(new Raw(rep));
                            i = gi;
                            continue;
                        }
                    }
                }
                outp.Add(n);
            }
            if (limit != null) outp.Add(new Raw(" LIMIT " + limit));
            return outp;
        }

        static bool IsText(Tok t, Translated tr)
        {
            return t != null && ((t.Kind == TokKind.Str && t.Text.StartsWith("'")) || (t.Kind == TokKind.Var && tr.IsText(t.Text)));
        }

        static string Q(string name) { return "[" + name.Replace("]", "]]") + "]"; }

        /// <summary>'[dbo].[T]' becomes 'T'.</summary>
        static string UnqualifiedLiteral(string lit)
        {
            if (!lit.StartsWith("'")) return lit;
            string s = lit.Substring(1, lit.Length - 2);
            string last = s.Split('.').Last().Trim('[', ']', '"');
            return "'" + last.Replace("'", "''") + "'";
        }

        /// <summary>CAST to the SQLite storage class of a SQL Server type; dates stay text.</summary>
        public static string Cast(string expr, string sqlServerType)
        {
            string b = SqlTypeMap.Base(sqlServerType);
            switch (SqlTypeMap.Storage(b))
            {
                case "INTEGER": return b == "bit" ? "(CASE WHEN (" + expr + ") IS NULL THEN NULL WHEN (" + expr + ") THEN 1 ELSE 0 END)" : "CAST(" + expr + " AS INTEGER)";
                case "REAL": return "CAST(" + expr + " AS REAL)";
                case "NUMERIC": return "CAST(" + expr + " AS NUMERIC)";
                case "BLOB": return "CAST(" + expr + " AS BLOB)";
                // date() gives NULL for text it cannot read, and the other date types pass the
                // expression through unchanged, so CAST('x' AS datetime) yields 'x' here; SQL
                // Server raises a conversion error in both cases.
                case "DATE": return b == "date" ? "date(" + expr + ")" : "(" + expr + ")";
                default: return "CAST(" + expr + " AS TEXT)";
            }
        }

        static string Unit(string part)
        {
            switch (part.Trim('[', ']').ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new NotSupportedException("date part " + part);
            }
        }

        static string DatePart(string part, string d)
        {
            switch (Unit(part))
            {
                case "year": return "CAST(strftime('%Y', " + d + ") AS INTEGER)";
                case "quarter": return "((CAST(strftime('%m', " + d + ") AS INTEGER) + 2) / 3)";
                case "month": return "CAST(strftime('%m', " + d + ") AS INTEGER)";
                case "dayofyear": return "CAST(strftime('%j', " + d + ") AS INTEGER)";
                case "day": return "CAST(strftime('%d', " + d + ") AS INTEGER)";
                // %W starts weeks on Monday and counts days before the first Monday as week 0,
                // which becomes 1 after the + 1; SQL Server starts week 1 on January 1 and begins
                // new weeks on the SET DATEFIRST day, Sunday by default.
                case "week": return "(CAST(strftime('%W', " + d + ") AS INTEGER) + 1)";
                // Sunday is always 1 here, ignoring SET DATEFIRST, which SQL Server applies to
                // weekday.
                case "weekday": return "(CAST(strftime('%w', " + d + ") AS INTEGER) + 1)";
                case "hour": return "CAST(strftime('%H', " + d + ") AS INTEGER)";
                case "minute": return "CAST(strftime('%M', " + d + ") AS INTEGER)";
                case "second": return "CAST(strftime('%S', " + d + ") AS INTEGER)";
                default: return "CAST(substr(strftime('%f', " + d + "), 4) AS INTEGER)";
            }
        }

        static string DateAdd(string part, string n, string d)
        {
            string mod;
            switch (Unit(part))
            {
                // SQLite normalises an overflowing day instead of clamping it, so the 31st plus
                // one month into a 30-day month rolls over to the 1st of the month after, and 29
                // February plus one year lands on 1 March; SQL Server clamps to the last day of
                // the target month.
                case "year": mod = "(" + n + ") || ' years'"; break;
                case "quarter": mod = "((" + n + ") * 3) || ' months'"; break;
                case "month": mod = "(" + n + ") || ' months'"; break;
                case "week": mod = "((" + n + ") * 7) || ' days'"; break;
                case "day": case "dayofyear": case "weekday": mod = "(" + n + ") || ' days'"; break;
                case "hour": mod = "(" + n + ") || ' hours'"; break;
                case "minute": mod = "(" + n + ") || ' minutes'"; break;
                case "second": mod = "(" + n + ") || ' seconds'"; break;
                default: mod = "((" + n + ") / 1000.0) || ' seconds'"; break;
            }
            return "strftime('%Y-%m-%d %H:%M:%f', " + d + ", " + mod + ")";
        }

        /// <summary>Counts the unit boundaries crossed between a and b, as SQL Server does.</summary>
        static string DateDiff(string part, string a, string b)
        {
            Func<string, string, string> jd = (fmt, x) => "julianday(strftime('" + fmt + "', " + x + "))";
            switch (Unit(part))
            {
                case "year": return "(CAST(strftime('%Y', " + b + ") AS INTEGER) - CAST(strftime('%Y', " + a + ") AS INTEGER))";
                case "quarter": return "((CAST(strftime('%Y', " + b + ") AS INTEGER) - CAST(strftime('%Y', " + a + ") AS INTEGER)) * 4 + (CAST(strftime('%m', " + b + ") AS INTEGER) + 2) / 3 - (CAST(strftime('%m', " + a + ") AS INTEGER) + 2) / 3)";
                case "month": return "((CAST(strftime('%Y', " + b + ") AS INTEGER) - CAST(strftime('%Y', " + a + ") AS INTEGER)) * 12 + CAST(strftime('%m', " + b + ") AS INTEGER) - CAST(strftime('%m', " + a + ") AS INTEGER))";
                // This rounds the day gap divided by 7, whereas SQL Server counts the Sunday
                // boundaries crossed; from a Saturday to the next day it gives round(1/7) = 0 here
                // but 1 in SQL Server.
                case "week": return "CAST(ROUND((" + jd("%Y-%m-%d", b) + " - " + jd("%Y-%m-%d", a) + ") / 7) AS INTEGER)";
                case "day": case "dayofyear": case "weekday": return "CAST(ROUND(" + jd("%Y-%m-%d", b) + " - " + jd("%Y-%m-%d", a) + ") AS INTEGER)";
                case "hour": return "CAST(ROUND((" + jd("%Y-%m-%d %H:00:00", b) + " - " + jd("%Y-%m-%d %H:00:00", a) + ") * 24) AS INTEGER)";
                case "minute": return "CAST(ROUND((" + jd("%Y-%m-%d %H:%M:00", b) + " - " + jd("%Y-%m-%d %H:%M:00", a) + ") * 1440) AS INTEGER)";
                case "second": return "CAST(ROUND((" + jd("%Y-%m-%d %H:%M:%S", b) + " - " + jd("%Y-%m-%d %H:%M:%S", a) + ") * 86400) AS INTEGER)";
                default: return "CAST(ROUND((julianday(" + b + ") - julianday(" + a + ")) * 86400000) AS INTEGER)";
            }
        }

        // ---- the SQL Server type that each output column of a SELECT names ----
        static string[] SelectHints(List<Node> nodes)
        {
            int s = NextSig(nodes, 0);
            if (s < 0 || !IsLeaf(nodes[s], "SELECT")) return new string[0];
            int k = NextSig(nodes, s + 1);
            if (k >= 0 && IsLeaf(nodes[k], "DISTINCT")) k = NextSig(nodes, k + 1);
            if (k >= 0 && IsLeaf(nodes[k], "TOP")) { k = NextSig(nodes, k + 1); k = NextSig(nodes, k + 1); if (k >= 0 && IsLeaf(nodes[k], "PERCENT")) k = NextSig(nodes, k + 1); }
            var hints = new List<string>();
            var cur = new List<Node>();
            for (; k >= 0 && k < nodes.Count; k++)
            {
                var t = TokOf(nodes[k]);
                if (t != null && (t.Is("FROM") || t.Is("WHERE") || t.Is("UNION") || t.Is("ORDER") || t.Is("GROUP") || t.Is("INTO"))) break;
                if (t != null && t.IsOp(",")) { hints.Add(HintOf(cur)); cur = new List<Node>(); continue; }
                cur.Add(nodes[k]);
            }
            hints.Add(HintOf(cur));
            return hints.ToArray();
        }

        static string HintOf(List<Node> item)
        {
            var sig = item.Where(x => TokOf(x) == null || TokOf(x).Kind != TokKind.Blank).ToList();
            if (sig.Count == 0) return null;
            if (sig[0] is Group && (sig.Count == 1 || IsLeaf(sig[1], "AS") || sig.Count == 2)) return HintOf(((Group)sig[0]).Items);
            var t = TokOf(sig[0]);
            if (t == null) return null;
            var g = sig.Count > 1 ? sig[1] as Group : null;
            if (g != null)
            {
                string w = t.Text.ToUpperInvariant();
                if (w == "CONVERT") return EmitToString(Args(g)[0]).ToLowerInvariant();
                if (w == "CAST") { int asAt = g.Items.FindLastIndex(x => IsLeaf(x, "AS")); return asAt < 0 ? null : EmitToString(g.Items.Skip(asAt + 1).ToList()).ToLowerInvariant(); }
                if (w == "MAX" || w == "MIN") return "column " + EmitToString(Args(g)[0]);   // the aggregated column's own type
                if (w == "COUNT") return "int";
                if (w == "COUNT_BIG") return "bigint";
                if (w == "LEN" || w == "CHARINDEX" || w == "DATEPART" || w == "DATEDIFF" || w == "YEAR" || w == "MONTH" || w == "DAY") return "int";
                if (w == "GETDATE" || w == "DATEADD" || w == "GETUTCDATE") return "datetime";
                if (w == "NEWID") return "uniqueidentifier";
                if (w == "SCOPE_IDENTITY" || w == "IDENT_CURRENT") return "numeric(38,0)";
            }
            if (t.Kind == TokKind.Num) return t.Text.Contains(".") ? "numeric" : "int";
            if (t.Kind == TokKind.Str && sig.Count <= 3) return "varchar";
            if (t.Is("CASE") && sig.Skip(1).Any(x => IsLeaf(x, "EXISTS"))) return "int";
            if (t.Kind == TokKind.Var && t.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) return "numeric(38,0)";
            return null;
        }
    }
}
