// Stand-in for a SQL Server session on SQLite: runs T-SQL batches statement by statement on one SQLite
// connection (variables, IF/ELSE, transactions, identities, row counts, DDL through table rebuilds,
// sp_rename, sp_executesql), handing each statement to SQLite through TSqlToSqlite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace TSqlOnSqlite
{
    /// <summary>An error with the number SQL Server gives it.</summary>
    public class TSqlException : Exception
    {
        public int Number { get; private set; }
        public TSqlException(int number, string message, Exception inner = null) : base(message, inner) { Number = number; }

        public static TSqlException From(SqliteException ex)
        {
            string m = ex.Message.Split('\n').Last().Trim();   // Mono's text is "stock message\r\nSQLite's message"
            // Any unique violation gets 2627, including one raised by a unique index, for which
            // SQL Server reports 2601; every message that matches none of these texts gets 50000.
            int n = m.Contains("UNIQUE") ? 2627 : m.Contains("NOT NULL") ? 515 : m.Contains("FOREIGN KEY") ? 547
                  : m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("syntax error") ? 102
                  : m.Contains("locked") || m.Contains("busy") ? 1222 : 50000;
            return new TSqlException(n, m, ex);
        }
    }

    /// <summary>What a server does with USE, CREATE, DROP and BACKUP DATABASE (null for a single-file database).</summary>
    public interface IDatabaseHost
    {
        IEnumerable<string> Databases { get; }
        void Use(SqliteSession session, string database);
        void Create(string database);
        void Drop(string database);
        void Backup(string database, string file);
    }

    /// <summary>One result of a statement: rows, or a count of rows changed (-1 for none).</summary>
    public sealed class StatementResult
    {
        public ResultReader Reader;
        public int RecordsAffected = -1;
    }

    /// <summary>Rows of one SELECT, with the SQL Server type of each column.</summary>
    public sealed class ResultReader : IDisposable
    {
        readonly SqliteDataReader _r;
        readonly SqliteCommand _cmd;
        readonly string[] _types;
        readonly SqliteSession _session;
        bool _peeked, _peekResult;
        public int RowsRead;

        internal ResultReader(SqliteSession session, SqliteCommand cmd, SqliteDataReader r, string[] hints)
        {
            _session = session;
            _cmd = cmd;
            _r = r;
            _types = new string[r.FieldCount];
            for (int i = 0; i < _types.Length; i++)
            {
                string decl = r.GetDataTypeName(i);
                string hint = i < hints.Length ? session.HintType(hints[i]) : null;
                _types[i] = !string.IsNullOrEmpty(decl) ? SqlTypeMap.Base(decl) : hint != null ? SqlTypeMap.Base(hint) : "";
            }
        }

        public int FieldCount { get { return _types.Length; } }
        public string GetName(int i) { return _r.GetName(i); }

        /// <summary>The column's SQL Server base type; for an expression of no known type, taken from the first row's value.</summary>
        public string SqlType(int i)
        {
            if (_types[i].Length == 0)
            {
                if (!_peeked) { _peekResult = _r.Read(); _peeked = true; }
                object v = _peekResult ? _r.GetValue(i) : DBNull.Value;
                _types[i] = v is long ? ((long)v >= int.MinValue && (long)v <= int.MaxValue ? "int" : "bigint")
                          : v is double || v is float ? "float" : v is decimal ? "decimal" : v is byte[] ? "varbinary"
                          : v is DateTime ? "datetime" : v is bool ? "bit" : v is Guid ? "uniqueidentifier"
                          : v is string && Regex.IsMatch((string)v, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$") ? "datetime" : "nvarchar";
            }
            return _types[i];
        }

        public bool Read()
        {
            bool ok;
            if (_peeked) { _peeked = false; ok = _peekResult; } else ok = _r.Read();
            if (ok) RowsRead++;
            return ok;
        }

        public bool HasRows
        {
            get
            {
                if (RowsRead > 0 || _peeked) return RowsRead > 0 || _peekResult;
                _peekResult = _r.Read();
                _peeked = true;
                return _peekResult;
            }
        }

        public bool IsDBNull(int i) { return _r.IsDBNull(i); }

        public object GetValue(int i)
        {
            return SqlTypeMap.FromSqlite(_r.GetValue(i), SqlType(i));
        }

        public void Dispose()
        {
            _r.Dispose();
            _cmd.Dispose();
            _session.RowCount = RowsRead;
        }
    }

    public sealed class SqliteSession : IDisposable
    {
        public SqliteConnection Connection { get; private set; }
        public string DatabaseName;
        public IDatabaseHost Host;
        public long LastIdentity;
        public int RowCount;
        public int TranCount;
        internal long CatalogVersion = -1;
        /// <summary>T-SQL variables of the running batch (kept until <see cref="ClearVariables"/>).</summary>
        public readonly Dictionary<string, object> Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> _varTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        int _savepoints;
        /// <summary>Told the database and the tables that an INSERT, UPDATE or DELETE changed, once the change is committed.</summary>
        public Action<string, ICollection<string>> Committed;
        readonly HashSet<string> _changed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        void FlushChanged()
        {
            if (TranCount > 0 || _changed.Count == 0) return;
            var tables = _changed.ToList();
            _changed.Clear();
            if (Committed != null) Committed(DatabaseName, tables);
        }

        /// <summary>The tables a statement names (after FROM, JOIN, INTO, UPDATE, DELETE, TABLE), without database and schema.</summary>
        public static IEnumerable<string> TableNames(List<Tok> sig)
        {
            for (int i = 0; i + 1 < sig.Count; i++)
                if ((sig[i].Is("FROM") || sig[i].Is("JOIN") || sig[i].Is("INTO") || sig[i].Is("UPDATE") || sig[i].Is("DELETE") || sig[i].Is("TABLE")) && sig[i + 1].IsName && !sig[i + 1].Is("FROM"))
                    yield return LastName(sig, i + 1);
        }

        readonly string _journalMode, _busyTimeout;

        /// <param name="journalMode">Mono.Data.Sqlite sets it at every open (its own default is Delete).</param>
        public SqliteSession(string file, string databaseName, int busyTimeoutMs, string journalMode = "Delete")
        {
            _journalMode = journalMode;
            _busyTimeout = "PRAGMA busy_timeout = " + busyTimeoutMs.ToString(CultureInfo.InvariantCulture);
            Connection = new SqliteConnection("Data Source=" + file + ";Version=3;Journal Mode=" + journalMode);
            Connection.Open();
            DatabaseName = databaseName;
            Exec(_busyTimeout + "; PRAGMA legacy_alter_table = ON");
        }

        /// <summary>Makes the file an empty database (creates it if needed).</summary>
        public static void CreateFile(string file)
        {
            using (var c = new SqliteConnection("Data Source=" + file + ";Version=3")) { c.Open(); using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA user_version = 1"; cmd.ExecuteNonQuery(); } }
        }

        public void ChangeFile(string file, string databaseName)
        {
            Connection.Dispose();
            Connection = new SqliteConnection("Data Source=" + file + ";Version=3;Journal Mode=" + _journalMode);
            Connection.Open();
            DatabaseName = databaseName;
            CatalogVersion = -1;
            Exec(_busyTimeout + "; PRAGMA legacy_alter_table = ON");
        }

        public void ClearVariables() { Variables.Clear(); _varTypes.Clear(); }

        public void Dispose() { Connection.Dispose(); }

        internal void Exec(string sqliteSql)
        {
            using (var cmd = Connection.CreateCommand()) { cmd.CommandText = sqliteSql; cmd.ExecuteNonQuery(); }
        }

        internal object Scalar(string sqliteSql)
        {
            using (var cmd = Connection.CreateCommand()) { cmd.CommandText = sqliteSql; return cmd.ExecuteScalar(); }
        }

        // ---- transactions ----
        public void BeginTran()
        {
            if (TranCount == 0) { Exec("SAVEPOINT __tran"); _tranWrote = false; }
            TranCount++;
        }

        bool _tranWrote;

        /// <summary>
        /// SQL Server's transactions read committed rows and lock only the rows they write, so two
        /// sessions that have read may each go on to write. SQLite's reading transaction keeps its
        /// snapshot and cannot write once another session has committed; a transaction that has
        /// only read starts afresh at its first write instead, which read committed allows.
        /// </summary>
        void BeforeWrite()
        {
            if (TranCount > 0 && !_tranWrote) { Exec("RELEASE __tran"); Exec("SAVEPOINT __tran"); }
            _tranWrote = true;
        }

        public void CommitTran()
        {
            if (TranCount == 0) throw new TSqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount == 0) { Exec("RELEASE __tran"); FlushChanged(); }
        }

        public void RollbackTran()
        {
            if (TranCount == 0) throw new TSqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            _changed.Clear();
            Exec("ROLLBACK TO __tran");
            Exec("RELEASE __tran");
        }

        /// <summary>Opens a nested unit of work (SQL Server Compact's parallel transactions on one connection).</summary>
        public string Savepoint()
        {
            string name = "__sp" + (++_savepoints);
            Exec("SAVEPOINT " + name);
            return name;
        }

        public bool Release(string savepoint)
        {
            try { Exec("RELEASE " + savepoint); return true; }
            catch (SqliteException) { return false; }   // already released with an outer one
        }

        public void RollbackTo(string savepoint)
        {
            try { Exec("ROLLBACK TO " + savepoint); Exec("RELEASE " + savepoint); }
            catch (SqliteException) { }
        }

        // ---- running T-SQL ----
        sealed class ReturnSignal : Exception { }

        /// <summary>Runs a batch; each result must be read (or its reader disposed) before the next is taken.</summary>
        public IEnumerable<StatementResult> Execute(string tsql, IDictionary<string, object> parameters)
        {
            var stmts = BatchParser.Parse(tsql);
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (parameters != null)
                foreach (var kv in parameters) args[kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key] = kv.Value;
            var e = RunAll(stmts, args).GetEnumerator();
            while (true)
            {
                try { if (!e.MoveNext()) break; }
                catch (ReturnSignal) { break; }
                catch (SqliteException ex) { throw TSqlException.From(ex); }
                yield return e.Current;
            }
        }

        IEnumerable<StatementResult> RunAll(IEnumerable<Stmt> stmts, Dictionary<string, object> args)
        {
            foreach (var s in stmts)
                foreach (var r in Run(s, args)) yield return r;
        }

        IEnumerable<StatementResult> Run(Stmt s, Dictionary<string, object> args)
        {
            if (s is BlockStmt) { foreach (var r in RunAll(((BlockStmt)s).Body, args)) yield return r; yield break; }
            if (s is IfStmt)
            {
                var f = (IfStmt)s;
                var branch = Truth(f.Cond, args) ? f.Then : f.Else;
                if (branch != null) foreach (var r in Run(branch, args)) yield return r;
                yield break;
            }
            if (s is WhileStmt)
            {
                var w = (WhileStmt)s;
                // A WHILE loop stops after a million passes even while its condition still holds,
                // where SQL Server sets no such limit.
                for (int guard = 0; guard < 1000000 && Truth(w.Cond, args); guard++)
                    foreach (var r in Run(w.Body, args)) yield return r;
                yield break;
            }
            if (s is AssignStmt)
            {
                var a = (AssignStmt)s;
                if (a.Type != null) _varTypes[a.Var] = a.Type;
                object v = DBNull.Value;
                if (a.Expr != null)
                {
                    var toks = new List<Tok> { new Tok(TokKind.Word, "SELECT"), new Tok(TokKind.Blank, " ") };
                    toks.AddRange(a.Expr);
                    if (a.From != null) { toks.Add(new Tok(TokKind.Blank, " ")); toks.AddRange(a.From); }
                    v = ScalarOf(toks, args);
                }
                else if (Variables.ContainsKey(a.Var)) yield break;
                string type;
                Variables[a.Var] = _varTypes.TryGetValue(a.Var, out type) && !(v is DBNull) ? SqlTypeMap.FromSqlite(SqlTypeMap.ToSqlite(v), SqlTypeMap.Base(type)) : v;
                yield break;
            }
            var st = (SqlStmt)s;
            foreach (var r in RunStatement(st, args)) yield return r;
        }

        bool Truth(List<Tok> cond, Dictionary<string, object> args)
        {
            var toks = Lexer.Lex("SELECT CASE WHEN (");
            toks.AddRange(cond);
            toks.AddRange(Lexer.Lex(") THEN 1 ELSE 0 END"));
            return Convert.ToInt64(ScalarOf(toks, args)) == 1;
        }

        object ScalarOf(List<Tok> selectToks, Dictionary<string, object> args)
        {
            var tr = TSqlToSqlite.Rewrite(selectToks, v => IsText(v, args));
            if (tr.UsesCatalog) Catalog.Refresh(this);
            using (var cmd = Prepare(tr.Sql, args))
            using (var r = cmd.ExecuteReader())
            {
                if (!r.Read()) return DBNull.Value;
                object v = r.GetValue(0);
                string hint = tr.TypeHints.Length > 0 ? HintType(tr.TypeHints[0]) : null;
                return hint == null ? v : SqlTypeMap.FromSqlite(v, SqlTypeMap.Base(hint));
            }
        }

        /// <summary>A SELECT column's type hint; "column NAME" (MAX or MIN of a column) names the declared type of a table's column of that name.</summary>
        internal string HintType(string hint)
        {
            if (hint == null || !hint.StartsWith("column ")) return hint;
            using (var cmd = Connection.CreateCommand())
            {
                // The type comes from the first table found with a column of that name, which need
                // not be the table the SELECT reads.
                cmd.CommandText = "SELECT p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND p.name = @n COLLATE NOCASE LIMIT 1";
                cmd.Parameters.AddWithValue("@n", hint.Substring(7).Split('.').Last().Trim('[', ']', '"', ' '));
                return cmd.ExecuteScalar() as string;
            }
        }

        bool IsText(string name, Dictionary<string, object> args)
        {
            object v;
            return (args.TryGetValue(name, out v) || Variables.TryGetValue(name, out v)) && v is string;
        }

        static readonly Regex ParamRx = new Regex(@"@[A-Za-z_#][\w@#$]*", RegexOptions.Compiled);

        SqliteCommand Prepare(string sql, Dictionary<string, object> args)
        {
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in ParamRx.Matches(StripStrings(sql)))
            {
                string name = m.Value;
                if (!seen.Add(name)) continue;
                object v;
                if (name.Equals("@__identity", StringComparison.OrdinalIgnoreCase)) v = LastIdentity == 0 ? (object)DBNull.Value : LastIdentity;
                else if (name.Equals("@__rowcount", StringComparison.OrdinalIgnoreCase)) v = RowCount;
                else if (name.Equals("@__trancount", StringComparison.OrdinalIgnoreCase)) v = TranCount;
                else if (name.Equals("@__dbname", StringComparison.OrdinalIgnoreCase)) v = DatabaseName;
                else if (!args.TryGetValue(name, out v) && !Variables.TryGetValue(name, out v))
                {
                    cmd.Dispose();
                    throw new TSqlException(137, "Must declare the scalar variable \"" + name + "\".");
                }
                cmd.Parameters.Add(new SqliteParameter(name, SqlTypeMap.ToSqlite(v)));
            }
            return cmd;
        }

        static string StripStrings(string sql) { return Regex.Replace(sql, "'(?:[^']|'')*'", "''"); }

        IEnumerable<StatementResult> RunStatement(SqlStmt st, Dictionary<string, object> args)
        {
            var t = st.Toks;
            var sig = t.Where(x => x.Kind != TokKind.Blank).ToList();
            string verb = st.Verb;
            string second = sig.Count > 1 ? sig[1].Text.ToUpperInvariant() : "";
            switch (verb)
            {
                // PRINT output is lost, and GRANT, DENY and REVOKE change no permissions.
                case "GO": case "PRINT": case "GRANT": case "DENY": case "REVOKE": yield break;
                // RETURN ends the whole batch given to Execute, even inside sp_executesql, where
                // in SQL Server it leaves only the dynamic statement.
                case "RETURN": throw new ReturnSignal();
                case "SET": yield break;   // IDENTITY_INSERT, NOCOUNT, ANSI_* and the like change nothing here
                case "USE": RequireHost().Use(this, sig[1].Name); yield break;
                case "BACKUP":
                    {
                        // BACKUP DATABASE name TO DISK = file [WITH ...]: the options change nothing here.
                        int eq = sig.FindIndex(x => x.IsOp("=")), with = sig.FindIndex(x => x.Is("WITH"));
                        var file = new List<Tok> { new Tok(TokKind.Word, "SELECT"), new Tok(TokKind.Blank, " ") };
                        file.AddRange(sig.GetRange(eq + 1, (with < 0 ? sig.Count : with) - eq - 1));
                        RequireHost().Backup(sig[2].Name, Convert.ToString(ScalarOf(file, args)));
                        yield break;
                    }
                case "BEGIN": BeginTran(); yield break;
                // SAVE TRANSACTION makes no savepoint, so the ROLLBACK below always undoes the
                // whole transaction, even when it names a savepoint that SQL Server would roll
                // back to.
                case "SAVE": yield break;
                case "COMMIT": CommitTran(); yield break;
                case "ROLLBACK": RollbackTran(); yield break;
                // TRUNCATE becomes a DELETE, which leaves sqlite_sequence as it is, so the
                // identity goes on from its last value; SQL Server's TRUNCATE resets it to the
                // seed.
                case "TRUNCATE": Exec("DELETE FROM " + Q(LastName(sig, 2))); yield return new StatementResult(); yield break;
                case "EXEC": case "EXECUTE": foreach (var r in RunExec(sig, args)) yield return r; yield break;
                case "CREATE":
                    if (second == "TABLE") { CreateTable(TableDef.Parse(t)); yield return new StatementResult(); yield break; }
                    if (second == "DATABASE") { RequireHost().Create(sig[2].Name); yield break; }
                    // Only the key columns in the first parentheses and their DESC survive;
                    // INCLUDE columns, a WHERE filter, CLUSTERED and WITH options are dropped.
                    if (sig.Take(5).Any(x => x.Is("INDEX"))) { CreateIndex(sig); yield break; }
                    break;
                case "DROP":
                    if (second == "DATABASE") { RequireHost().Drop(sig[2].Name); yield break; }
                    if (second == "INDEX") { DropIndex(sig); yield break; }
                    if (second == "TABLE")
                    {
                        bool ifExists = sig.Count > 3 && sig[2].Is("IF");
                        foreach (var part in BatchParser.SplitTop(sig.Skip(ifExists ? 4 : 2).ToList()))
                            Exec("DROP TABLE " + (ifExists ? "IF EXISTS " : "") + Q(part.Last().Name));
                        yield return new StatementResult();
                        yield break;
                    }
                    break;
                case "ALTER":
                    if (second == "TABLE") { AlterTable(sig); yield return new StatementResult(); }
                    yield break;   // ALTER DATABASE, ALTER AUTHORIZATION: nothing to change here
            }
            if (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE") BeforeWrite();
            var tr = TSqlToSqlite.Rewrite(t, v => IsText(v, args));
            if (tr.UsesCatalog) Catalog.Refresh(this);
            var cmd = Prepare(tr.Sql, args);
            // INSERT, UPDATE and DELETE never return rows here, so an OUTPUT clause gives no
            // result set, as it would in SQL Server.
            bool returnsRows = verb == "SELECT" || (verb == "WITH" && !sig.Any(x => x.Is("INSERT") || x.Is("UPDATE") || x.Is("DELETE")));
            if (returnsRows)
            {
                yield return new StatementResult { Reader = new ResultReader(this, cmd, cmd.ExecuteReader(), tr.TypeHints) };
                yield break;
            }
            int n;
            try { n = cmd.ExecuteNonQuery(); }
            finally { cmd.Dispose(); }
            // Any INSERT that adds rows sets the identity from last_insert_rowid, so an insert
            // into a table with no identity column changes it too; SQL Server's @@IDENTITY keeps
            // its value in that case.
            if (verb == "INSERT" && n > 0) LastIdentity = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
            RowCount = n;
            if (n > 0 && (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE"))
            {
                foreach (var table in TableNames(sig)) _changed.Add(table);
                FlushChanged();
            }
            yield return new StatementResult { RecordsAffected = n };
        }

        IDatabaseHost RequireHost()
        {
            if (Host == null) throw new TSqlException(40508, "USE, CREATE DATABASE and DROP DATABASE need a server.");
            return Host;
        }

        static string Q(string n) { return "[" + n.Replace("]", "]]") + "]"; }

        /// <summary>The last part of the dotted name that starts at index i.</summary>
        static string LastName(List<Tok> sig, int i)
        {
            string name = sig[i].Name;
            while (i + 2 < sig.Count && sig[i + 1].IsOp(".")) { i += 2; name = sig[i].Name; }
            return name;
        }

        IEnumerable<StatementResult> RunExec(List<Tok> sig, Dictionary<string, object> args)
        {
            int i = 1;
            // The return code is not stored: @rc is never assigned, unlike SQL Server's EXEC @rc =
            // proc.
            if (sig.Count > 2 && sig[1].Kind == TokKind.Var && sig[2].IsOp("=")) i = 3;   // EXEC @rc = proc
            string proc = LastName(sig, i);
            while (i + 2 < sig.Count && sig[i + 1].IsOp(".")) i += 2;
            var argToks = BatchParser.SplitTop(sig.Skip(i + 1).ToList());
            Func<List<Tok>, object> value = a =>
            {
                var v = a.Count >= 3 && a[1].IsOp("=") ? a.Skip(2).ToList() : a;
                var toks = new List<Tok> { new Tok(TokKind.Word, "SELECT"), new Tok(TokKind.Blank, " ") };
                toks.AddRange(v);
                return ScalarOf(toks, args);
            };
            switch (proc.ToLowerInvariant())
            {
                case "sp_rename":
                    {
                        string from = Convert.ToString(value(argToks[0])), to = Convert.ToString(value(argToks[1]));
                        // Only COLUMN is told apart: any other third argument, INDEX among them,
                        // renames a table named by the last part of the first argument.
                        string kind = argToks.Count > 2 ? Convert.ToString(value(argToks[2])).ToUpperInvariant() : "OBJECT";
                        if (kind == "COLUMN")
                        {
                            var p = from.Split('.').Select(x => x.Trim('[', ']')).ToArray();
                            Exec("ALTER TABLE " + Q(p[p.Length - 2]) + " RENAME COLUMN " + Q(p[p.Length - 1]) + " TO " + Q(to));
                        }
                        else Exec("ALTER TABLE " + Q(from.Split('.').Last().Trim('[', ']')) + " RENAME TO " + Q(to));
                        yield break;
                    }
                case "sp_executesql":
                    {
                        // The dynamic batch sees the session's variables and leaves its own
                        // DECLAREs behind in them, where SQL Server gives it a separate scope;
                        // OUTPUT arguments are never copied back to the caller.
                        string sql = Convert.ToString(value(argToks[0]));
                        var inner = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int k = 2; k < argToks.Count; k++)
                        {
                            var a = argToks[k];
                            if (a.Count >= 3 && a[0].Kind == TokKind.Var && a[1].IsOp("=")) inner[a[0].Text] = value(a);
                        }
                        var stmts = BatchParser.Parse(sql);
                        foreach (var r in RunAll(stmts, inner)) yield return r;
                        yield break;
                    }
                case "sp_spaceused":
                    {
                        // Space of the database (no argument) or of one table (@objname), in SQL Server's
                        // column names and "N KB"/"N.NN MB" texts, measured from the SQLite file's pages.
                        string sql;
                        var p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        // With no argument, SQL Server returns two result sets, the second with
                        // reserved, data, index_size and unused; here one row comes back, and its
                        // database_name is the fixed text db.
                        if (argToks.Count == 0)
                            sql = "SELECT 'db' AS database_name, printf('%.2f MB', page_count * page_size / 1048576.0) AS database_size, "
                                + "printf('%.2f MB', freelist_count * page_size / 1048576.0) AS [unallocated space] "
                                + "FROM pragma_page_count(), pragma_page_size(), pragma_freelist_count()";
                        else
                        {
                            string table = Convert.ToString(value(argToks[0])).Split('.').Last().Trim('[', ']');
                            p["@t"] = table;
                            // reserved and data both count only the table's own pages, so reserved
                            // leaves out the index pages that SQL Server counts in it.
                            sql = "SELECT @t AS name, CAST((SELECT COUNT(*) FROM " + Q(table) + ") AS TEXT) AS [rows], "
                                + "(SELECT (IFNULL(SUM(pgsize), 0) / 1024) || ' KB' FROM dbstat WHERE name = @t) AS reserved, "
                                + "(SELECT (IFNULL(SUM(pgsize), 0) / 1024) || ' KB' FROM dbstat WHERE name = @t) AS data, "
                                + "(SELECT (IFNULL(SUM(d.pgsize), 0) / 1024) || ' KB' FROM dbstat d JOIN sqlite_master m ON m.name = d.name WHERE m.type = 'index' AND m.tbl_name = @t) AS index_size, "
                                + "(SELECT (IFNULL(SUM(unused), 0) / 1024) || ' KB' FROM dbstat WHERE name = @t) AS unused";
                        }
                        var cmd = Prepare(sql, p);
                        yield return new StatementResult { Reader = new ResultReader(this, cmd, cmd.ExecuteReader(), new string[0]) };
                        yield break;
                    }
                default:
                    // Only these three system procedures run; any other name fails with 2812.
                    throw new TSqlException(2812, "Could not find stored procedure '" + proc + "'.");
            }
        }

        // ---- DDL ----
        void CreateTable(TableDef def)
        {
            Exec(def.ToSqlite());
            foreach (var trigger in def.RowVersionTriggers()) Exec(trigger);
            var id = def.IdentityColumn;
            if (id != null && id.Seed != 1)
                Exec("INSERT INTO sqlite_sequence (name, seq) VALUES ('" + def.Name.Replace("'", "''") + "', " + (id.Seed - 1).ToString(CultureInfo.InvariantCulture) + ")");
        }

        /// <summary>SQLite index names are per database, SQL Server's per table: the table name is put in front.</summary>
        static string IndexName(string table, string index) { return table + "__" + index; }

        void CreateIndex(List<Tok> sig)
        {
            bool unique = sig.Take(4).Any(x => x.Is("UNIQUE"));
            int ix = sig.FindIndex(x => x.Is("INDEX"));
            string name = sig[ix + 1].Name;
            int on = sig.FindIndex(x => x.Is("ON"));
            string table = LastName(sig, on + 1);
            int open = sig.FindIndex(on, x => x.IsOp("("));
            int close = sig.FindIndex(open, x => x.IsOp(")"));
            var cols = BatchParser.SplitTop(sig.GetRange(open + 1, close - open - 1))
                .Select(c => Q(c[0].Name) + (c.Count > 1 && c.Last().Is("DESC") ? " DESC" : ""));
            Exec("CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Q(IndexName(table, name)) + " ON " + Q(table) + " (" + string.Join(", ", cols) + ")");
        }

        void DropIndex(List<Tok> sig)
        {
            int on = sig.FindIndex(x => x.Is("ON"));
            string index, table;
            if (on > 0) { index = sig[on - 1].Name; table = LastName(sig, on + 1); }
            else { table = sig[sig.Count - 3].Name; index = sig[sig.Count - 1].Name; }
            // Because IF EXISTS is always added, dropping an index that is not there passes
            // silently; SQL Server raises an error unless the statement says IF EXISTS.
            Exec("DROP INDEX IF EXISTS " + Q(IndexName(table, index)));
        }

        TableDef LoadTable(string name)
        {
            object sql = Scalar("SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = '" + name.Replace("'", "''") + "' COLLATE NOCASE");
            if (sql == null || sql is DBNull) throw new TSqlException(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            return TableDef.Parse(Lexer.Lex((string)sql));
        }

        void AlterTable(List<Tok> sig)
        {
            string table = LastName(sig, 2);
            int i = 3;
            while (i < sig.Count && sig[i - 1].IsOp(".")) i += 2;
            if (sig[i].Is("WITH")) i += 2;   // WITH CHECK / WITH NOCHECK ADD CONSTRAINT
            if (sig[i].Is("CHECK") || sig[i].Is("NOCHECK")) return;   // CHECK CONSTRAINT x: constraints are not enforced here
            var def = LoadTable(table);
            var old = def.Columns.Select(c => c.Name).ToList();
            var rest = sig.Skip(i + 1).ToList();
            if (sig[i].Is("ADD"))
            {
                foreach (var el in BatchParser.SplitTop(rest))
                    def.AddElement(el.Count > 0 && el[0].Is("COLUMN") ? el.Skip(1).ToList() : el);
            }
            else if (sig[i].Is("ALTER"))
            {
                var col = def.Column(rest[1].Name);
                if (col == null) throw new TSqlException(4924, "ALTER TABLE ALTER COLUMN failed because column '" + rest[1].Name + "' does not exist in table '" + table + "'.");
                var probe = new TableDef();
                probe.AddElement(rest.Skip(1).ToList());
                col.Type = probe.Columns[0].Type;
                col.NotNull = probe.Columns[0].NotNull;
            }
            else if (sig[i].Is("DROP"))
            {
                foreach (var el in BatchParser.SplitTop(rest))
                {
                    bool isConstraint = el[0].Is("CONSTRAINT") || (!el[0].Is("COLUMN") && def.Column(el[0].Name) == null);
                    string name = el.Last().Name;
                    if (isConstraint)
                    {
                        int removed = def.Constraints.RemoveAll(k => name.Equals(k.Name, StringComparison.OrdinalIgnoreCase));
                        foreach (var c in def.Columns.Where(c => name.Equals(c.DefaultName, StringComparison.OrdinalIgnoreCase))) { c.Default = null; c.DefaultName = null; removed++; }
                        if (removed == 0) throw new TSqlException(3728, "'" + name + "' is not a constraint.");
                    }
                    else
                    {
                        if (def.Column(name) == null) throw new TSqlException(4924, "ALTER TABLE DROP COLUMN failed because column '" + name + "' does not exist in table '" + table + "'.");
                        def.Columns.RemoveAll(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                        // Constraints that name the dropped column go with it, and indexes on it
                        // are lost in the rebuild, where SQL Server refuses to drop a column that
                        // a constraint or index depends on.
                        def.Constraints.RemoveAll(k => k.Columns.Any(c => c.Equals(name, StringComparison.OrdinalIgnoreCase)));
                    }
                }
            }
            else throw new TSqlException(102, "Incorrect syntax near '" + sig[i].Text + "'.");
            Rebuild(def, old);
        }

        /// <summary>Replaces the table by one made from def, keeping the rows of the columns both share, its indexes and its identity seed.</summary>
        void Rebuild(TableDef def, List<string> oldColumns)
        {
            string tmp = "__new_" + def.Name;
            var common = def.Columns.Where(c => oldColumns.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).Select(c => Q(c.Name)).ToList();
            var indexes = new List<string>();
            using (var cmd = Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT sql FROM main.sqlite_master WHERE type = 'index' AND tbl_name = @t COLLATE NOCASE AND sql IS NOT NULL";
                cmd.Parameters.Add(new SqliteParameter("@t", def.Name));
                using (var r = cmd.ExecuteReader()) while (r.Read()) indexes.Add(r.GetString(0));
            }
            object seq = Scalar("SELECT seq FROM sqlite_sequence WHERE name = '" + def.Name.Replace("'", "''") + "' COLLATE NOCASE");
            string sp = Savepoint();
            try
            {
                Exec(def.ToSqlite(tmp));
                if (common.Count > 0) Exec("INSERT INTO " + Q(tmp) + " (" + string.Join(", ", common) + ") SELECT " + string.Join(", ", common) + " FROM " + Q(def.Name));
                Exec("DROP TABLE " + Q(def.Name));
                Exec("ALTER TABLE " + Q(tmp) + " RENAME TO " + Q(def.Name));
                foreach (var trigger in def.RowVersionTriggers()) Exec(trigger);
                foreach (var ix in indexes)
                {
                    try { Exec(ix); } catch (SqliteException) { }   // an index on a dropped column goes with it
                }
                if (seq != null && !(seq is DBNull) && def.IdentityColumn != null)
                    Exec("UPDATE sqlite_sequence SET seq = MAX(seq, " + Convert.ToInt64(seq) + ") WHERE name = '" + def.Name.Replace("'", "''") + "'");
                Release(sp);
            }
            catch
            {
                RollbackTo(sp);
                throw;
            }
        }
    }
}
