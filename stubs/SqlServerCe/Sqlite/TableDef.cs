// Stand-in for SQL Server's table definitions on SQLite: a CREATE TABLE read from T-SQL (or from the SQLite
// text this class writes), changed the way ALTER TABLE changes it, and written out for SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TSqlOnSqlite
{
    public sealed class ColumnDef
    {
        public string Name;
        public string Type;            // SQL Server type text, e.g. "nvarchar(50)"
        public bool NotNull;
        public bool Identity;
        public long Seed = 1;
        public string Default;          // SQLite expression
        public string DefaultName;
        public ColumnDef Clone() { return (ColumnDef)MemberwiseClone(); }
    }

    public sealed class ConstraintDef
    {
        public string Name;
        public string Kind;             // PRIMARY KEY, UNIQUE, FOREIGN KEY, CHECK
        public List<string> Columns = new List<string>();
        public string RefTable;
        public List<string> RefColumns = new List<string>();
        public string Tail = "";         // CHECK expression, ON DELETE ...
    }

    public sealed class TableDef
    {
        public string Name;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public List<ConstraintDef> Constraints = new List<ConstraintDef>();

        public ColumnDef Column(string name) { return Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)); }
        public ConstraintDef PrimaryKey { get { return Constraints.FirstOrDefault(c => c.Kind == "PRIMARY KEY"); } }

        static string Q(string n) { return "[" + n.Replace("]", "]]") + "]"; }

        /// <summary>Reads "CREATE TABLE name ( ... )" from its tokens (T-SQL, or SQLite text written by <see cref="ToSqlite"/>).</summary>
        public static TableDef Parse(List<Tok> toks)
        {
            var sig = toks.Where(t => t.Kind != TokKind.Blank).ToList();
            int i = 0;
            while (i < sig.Count && !sig[i].Is("TABLE")) i++;
            i++;
            if (i < sig.Count && sig[i].Is("IF")) i += 3;   // IF NOT EXISTS
            var def = new TableDef();
            def.Name = sig[i].Name;
            while (i + 2 < sig.Count && sig[i + 1].IsOp(".")) { i += 2; def.Name = sig[i].Name; }
            int open = toks.FindIndex(t => t.IsOp("("));
            int depth = 0, close = open;
            for (int k = open; k < toks.Count; k++)
            {
                if (toks[k].IsOp("(")) depth++;
                else if (toks[k].IsOp(")") && --depth == 0) { close = k; break; }
            }
            foreach (var el in BatchParser.SplitTop(toks.GetRange(open + 1, close - open - 1)))
                def.AddElement(el);
            return def;
        }

        /// <summary>Adds one column definition or table constraint (as in CREATE TABLE or ALTER TABLE ADD).</summary>
        public void AddElement(List<Tok> el)
        {
            var s = el.Where(t => t.Kind != TokKind.Blank).ToList();
            if (s.Count == 0) return;
            int i = 0;
            string cname = null;
            if (s[0].Is("CONSTRAINT")) { cname = s[1].Name; i = 2; }
            if (s[i].Is("PRIMARY") || s[i].Is("UNIQUE") || s[i].Is("FOREIGN") || s[i].Is("CHECK") || (s[i].Is("DEFAULT") && cname != null && s.Any(t => t.Is("FOR"))))
            {
                if (s[i].Is("DEFAULT"))
                {
                    int forAt = s.FindLastIndex(t => t.Is("FOR"));
                    var col = Column(s[forAt + 1].Name);
                    col.Default = TSqlToSqlite.Rewrite(s.GetRange(i + 1, forAt - i - 1).SelectMany(t => new[] { t, new Tok(TokKind.Blank, " ") }).ToList()).Sql;
                    col.DefaultName = cname;
                    return;
                }
                Constraints.Add(ParseConstraint(s, ref i, cname, null));
                return;
            }
            var c = new ColumnDef { Name = s[i].Name };
            i++;
            var type = new StringBuilder();
            // the type: a name with optional (args)
            if (i < s.Count && s[i].IsName && !IsColumnKeyword(s[i]))
            {
                type.Append(s[i].Name);
                i++;
                if (i < s.Count && s[i].IsOp("("))
                {
                    while (i < s.Count) { type.Append(s[i].Text); if (s[i++].IsOp(")")) break; }
                }
            }
            c.Type = type.ToString().ToLowerInvariant();
            string pending = null;
            // Any COLLATE clause and options such as ROWGUIDCOL or SPARSE are read past and
            // dropped. SQL Server, by contrast, keeps the column's declared collation and options.
            while (i < s.Count)
            {
                var t = s[i];
                if (t.Is("NOT") && i + 1 < s.Count && s[i + 1].Is("NULL")) { c.NotNull = true; i += 2; }
                else if (t.Is("NULL")) i++;
                else if (t.Is("IDENTITY"))
                {
                    c.Identity = true;
                    i++;
                    // IDENTITY(seed, increment) keeps only the seed here and skips the increment.
                    // SQL Server steps each new identity value by that increment.
                    if (i < s.Count && s[i].IsOp("(")) { c.Seed = long.Parse(s[i + 1].Text); while (!s[i].IsOp(")")) i++; i++; }
                }
                else if (t.Is("AUTOINCREMENT")) { c.Identity = true; i++; }
                else if (t.Is("CONSTRAINT")) { pending = s[i + 1].Name; i += 2; }
                else if (t.Is("DEFAULT"))
                {
                    i++;
                    int from = i;
                    if (s[i].IsOp("("))
                    {
                        int depth = 0;
                        do { if (s[i].IsOp("(")) depth++; else if (s[i].IsOp(")")) depth--; i++; } while (depth > 0);
                    }
                    else i += s[i].IsOp("-") || s[i].IsOp("+") ? 2 : 1;
                    c.Default = TSqlToSqlite.Rewrite(s.GetRange(from, i - from).SelectMany(x => new[] { x, new Tok(TokKind.Blank, " ") }).ToList()).Sql;
                    c.DefaultName = pending;
                    pending = null;
                }
                else if (t.Is("PRIMARY") || t.Is("UNIQUE") || t.Is("REFERENCES") || t.Is("CHECK"))
                {
                    Constraints.Add(ParseConstraint(s, ref i, pending, c.Name));
                    pending = null;
                }
                else if (t.Is("COLLATE")) i += 2;
                else i++;   // ROWGUIDCOL, SPARSE, ...
            }
            Columns.Add(c);
        }

        static bool IsColumnKeyword(Tok t)
        {
            foreach (var w in new[] { "NOT", "NULL", "IDENTITY", "CONSTRAINT", "DEFAULT", "PRIMARY", "UNIQUE", "REFERENCES", "CHECK", "COLLATE", "AUTOINCREMENT", "ROWGUIDCOL" })
                if (t.Is(w)) return true;
            return false;
        }

        static ConstraintDef ParseConstraint(List<Tok> s, ref int i, string name, string column)
        {
            var c = new ConstraintDef { Name = name };
            if (s[i].Is("PRIMARY")) { c.Kind = "PRIMARY KEY"; i += 2; }
            else if (s[i].Is("UNIQUE")) { c.Kind = "UNIQUE"; i++; }
            else if (s[i].Is("FOREIGN")) { c.Kind = "FOREIGN KEY"; i += 2; }
            else if (s[i].Is("REFERENCES")) { c.Kind = "FOREIGN KEY"; }
            else if (s[i].Is("CHECK"))
            {
                c.Kind = "CHECK";
                int from = ++i, depth = 0;
                do { if (s[i].IsOp("(")) depth++; else if (s[i].IsOp(")")) depth--; i++; } while (depth > 0 && i < s.Count);
                c.Tail = Lexer.Join(s.GetRange(from, i - from).Select(t => new Tok(t.Kind, t.Text + " ")));
                if (column != null) c.Columns.Add(column);
                return c;
            }
            while (i < s.Count && (s[i].Is("CLUSTERED") || s[i].Is("NONCLUSTERED"))) i++;
            if (i < s.Count && s[i].IsOp("(")) i = ReadNames(s, i, c.Columns);
            else if (column != null) c.Columns.Add(column);
            if (i < s.Count && s[i].Is("REFERENCES"))
            {
                i++;
                c.RefTable = s[i].Name;
                while (i + 2 < s.Count && s[i + 1].IsOp(".")) { i += 2; c.RefTable = s[i].Name; }
                i++;
                if (i < s.Count && s[i].IsOp("(")) i = ReadNames(s, i, c.RefColumns);
                var tail = new StringBuilder();
                while (i < s.Count && s[i].Is("ON")) { tail.Append(" ON " + s[i + 1].Text + " " + s[i + 2].Text + (s[i + 2].Is("NO") || s[i + 2].Is("SET") ? " " + s[i + 3].Text : "")); i += s[i + 2].Is("NO") || s[i + 2].Is("SET") ? 4 : 3; }
                c.Tail = tail.ToString().Trim();
            }
            return c;
        }

        static int ReadNames(List<Tok> s, int i, List<string> names)
        {
            i++;
            while (i < s.Count && !s[i].IsOp(")"))
            {
                if (s[i].IsName && !s[i].Is("ASC") && !s[i].Is("DESC")) names.Add(s[i].Name);
                i++;
            }
            return i + 1;
        }

        /// <summary>SQLite triggers that give the rowversion (timestamp) column a new value whenever a row is inserted or updated.</summary>
        public IEnumerable<string> RowVersionTriggers()
        {
            // A rowversion column gets eight random bytes on every insert and update. SQL Server
            // instead gives a value that increases across the whole database, so values here do
            // not show the order of changes.
            foreach (var c in Columns.Where(c => SqlTypeMap.Base(c.Type) == "timestamp" || SqlTypeMap.Base(c.Type) == "rowversion"))
                foreach (var e in new[] { "INSERT", "UPDATE" })
                    yield return "CREATE TRIGGER " + Q(Name + "__" + c.Name + "_" + e) + " AFTER " + e + " ON " + Q(Name)
                        + " BEGIN UPDATE " + Q(Name) + " SET " + Q(c.Name) + " = randomblob(8) WHERE rowid = NEW.rowid; END";
        }

        /// <summary>The identity column that SQLite keeps as its INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
        public ColumnDef IdentityColumn { get { return Columns.FirstOrDefault(c => c.Identity); } }

        public string ToSqlite() { return ToSqlite(Name); }

        public string ToSqlite(string tableName)
        {
            var sb = new StringBuilder("CREATE TABLE " + Q(tableName) + " (");
            var id = IdentityColumn;
            var pk = PrimaryKey;
            bool pkOnIdentity = id != null && pk != null && pk.Columns.Count == 1 && pk.Columns[0].Equals(id.Name, StringComparison.OrdinalIgnoreCase);
            var parts = new List<string>();
            foreach (var c in Columns)
            {
                string p;
                if (c == id)
                    p = Q(c.Name) + " INTEGER" + (pkOnIdentity && pk.Name != null ? " CONSTRAINT " + Q(pk.Name) : "") + " PRIMARY KEY AUTOINCREMENT NOT NULL";
                else
                {
                    // timestamp is rowversion's older name; Mono.Data.Sqlite reads a column declared timestamp as a date.
                    p = Q(c.Name) + " " + (SqlTypeMap.Base(c.Type) == "timestamp" ? "rowversion" : c.Type) + (c.NotNull ? " NOT NULL" : "");
                    string st = SqlTypeMap.Storage(SqlTypeMap.Base(c.Type));
                    if (st == "TEXT" && SqlTypeMap.Base(c.Type) != "uniqueidentifier") p += " COLLATE NOCASE";
                }
                if (c.Default != null) p += (c.DefaultName != null ? " CONSTRAINT " + Q(c.DefaultName) : "") + " DEFAULT (" + c.Default + ")";
                parts.Add(p);
            }
            foreach (var k in Constraints)
            {
                if (k.Kind == "PRIMARY KEY" && pkOnIdentity) continue;
                // When the table also has an identity column, a primary key on other columns is
                // written as UNIQUE. In SQL Server it stays the table's primary key. SQLite allows
                // one primary key per table, and AUTOINCREMENT needs that key to be the identity
                // column.
                string kind = k.Kind == "PRIMARY KEY" && id != null ? "UNIQUE" : k.Kind;
                string p = (k.Name != null ? "CONSTRAINT " + Q(k.Name) + " " : "") + kind;
                if (k.Kind == "CHECK") p += " " + k.Tail;
                else
                {
                    p += " (" + string.Join(", ", k.Columns.Select(Q)) + ")";
                    if (k.Kind == "FOREIGN KEY") p += " REFERENCES " + Q(k.RefTable) + (k.RefColumns.Count > 0 ? " (" + string.Join(", ", k.RefColumns.Select(Q)) + ")" : "") + (k.Tail.Length > 0 ? " " + k.Tail : "");
                }
                parts.Add(p);
            }
            sb.Append(string.Join(", ", parts)).Append(")");
            return sb.ToString();
        }
    }
}
