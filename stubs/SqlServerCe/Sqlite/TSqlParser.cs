// Stand-in for SQL Server's T-SQL front end (shared by the SQL Server Compact and SQL Server stand-ins):
// splits a T-SQL batch into statements, with IF/ELSE, BEGIN..END, DECLARE and SET of variables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TSqlOnSqlite
{
    public enum TokKind { Word, Quoted, Str, Num, Var, Op, Blank }

    public sealed class Tok
    {
        public TokKind Kind;
        public string Text;

        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }

        /// <summary>The identifier without its brackets or quotes.</summary>
        public string Name
        {
            get
            {
                if (Kind == TokKind.Quoted) return Text.Substring(1, Text.Length - 2).Replace("]]", "]").Replace("\"\"", "\"");
                return Text;
            }
        }

        public bool Is(string word) { return Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string op) { return Kind == TokKind.Op && Text == op; }
        public bool IsName { get { return Kind == TokKind.Word || Kind == TokKind.Quoted; } }
        public override string ToString() { return Text; }
    }

    public static class Lexer
    {
        /// <summary>Tokens without comments; runs of white space become one Blank token.</summary>
        public static List<Tok> Lex(string sql)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c) || (c == '-' && i + 1 < n && sql[i + 1] == '-') || (c == '/' && i + 1 < n && sql[i + 1] == '*'))
                {
                    while (i < n)
                    {
                        if (char.IsWhiteSpace(sql[i])) i++;
                        else if (sql[i] == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; }
                        else if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*')
                        {
                            int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                            i = end < 0 ? n : end + 2;
                        }
                        else break;
                    }
                    toks.Add(new Tok(TokKind.Blank, " "));
                    continue;
                }
                int start = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder("'");
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append("''"); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    toks.Add(new Tok(TokKind.Str, sb.Append('\'').ToString()));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i++;
                    while (i < n) { if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { i += 2; continue; } i++; break; } i++; }
                    string inner = sql.Substring(start + 1, i - start - 2).Replace(new string(close, 2), close.ToString());
                    toks.Add(new Tok(TokKind.Quoted, "[" + inner.Replace("]", "]]") + "]"));
                }
                else if (c == '@')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    toks.Add(new Tok(TokKind.Var, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                    {
                        i += 2;
                        while (i < n && Uri.IsHexDigit(sql[i])) i++;
                        toks.Add(new Tok(TokKind.Str, "x'" + sql.Substring(start + 2, i - start - 2) + "'"));
                        continue;
                    }
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    toks.Add(new Tok(TokKind.Num, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                    toks.Add(new Tok(TokKind.Word, sql.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : null;
                    if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||" || two == "+=" || two == "-=" || two == "::") { toks.Add(new Tok(TokKind.Op, two)); i += 2; }
                    else { toks.Add(new Tok(TokKind.Op, c.ToString())); i++; }
                }
            }
            return toks;
        }

        public static string Join(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (var t in toks) sb.Append(t.Text);
            return sb.ToString().Trim();
        }
    }

    // ---- statements of a batch ----
    public abstract class Stmt { }

    /// <summary>One plain statement, still in T-SQL, without blanks at its ends.</summary>
    public sealed class SqlStmt : Stmt
    {
        public List<Tok> Toks;
        public SqlStmt(List<Tok> toks) { Toks = toks; }
        public string Verb { get { return Toks.Count == 0 ? "" : Toks[0].Text.ToUpperInvariant(); } }
        public override string ToString() { return Lexer.Join(Toks); }
    }

    public sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    public sealed class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
    public sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    /// <summary>DECLARE @a type [= expr], ...; SET @a = expr; SELECT @a = expr [FROM ...].</summary>
    public sealed class AssignStmt : Stmt
    {
        public string Var;
        public string Type;
        public List<Tok> Expr;   // null: declared without a value
        public List<Tok> From;   // the rest of a SELECT @a = expr FROM ...
    }

    /// <summary>Splits a batch into statements the way SQL Server reads it (semicolons are optional).</summary>
    public sealed class BatchParser
    {
        /// <summary>
        /// GO separates batches only in SQL Server's client tools, and the server itself rejects
        /// it; here it is simply one more statement start, so it becomes a plain statement of its
        /// own.
        /// </summary>
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "CREATE", "ALTER", "DROP", "EXEC", "EXECUTE",
            "USE", "IF", "BEGIN", "COMMIT", "ROLLBACK", "TRUNCATE", "PRINT", "RETURN", "WHILE", "GO", "SAVE", "WITH", "MERGE",
        };

        readonly List<Tok> _t;
        int _p;

        BatchParser(List<Tok> toks) { _t = toks; }

        public static List<Stmt> Parse(string sql)
        {
            var p = new BatchParser(Lexer.Lex(sql));
            var list = new List<Stmt>();
            while (true)
            {
                var s = p.ParseStatement(false);
                if (s == null) break;
                list.Add(s);
            }
            return list;
        }

        Tok Peek(int ahead = 0)
        {
            int p = _p;
            while (p < _t.Count)
            {
                if (_t[p].Kind != TokKind.Blank) { if (ahead == 0) return _t[p]; ahead--; }
                p++;
            }
            return null;
        }

        Tok Next()
        {
            while (_p < _t.Count && _t[_p].Kind == TokKind.Blank) _p++;
            return _p < _t.Count ? _t[_p++] : null;
        }

        void SkipSemicolons() { while (Peek() != null && Peek().IsOp(";")) Next(); }

        Stmt ParseStatement(bool inBlock)
        {
            SkipSemicolons();
            var t = Peek();
            if (t == null) return null;
            if (inBlock && t.Is("END")) return null;
            if (t.Is("IF") || t.Is("WHILE"))
            {
                Next();
                var cond = ReadUntilStarter(null);
                var body = ParseStatement(inBlock);
                if (t.Is("WHILE")) return new WhileStmt { Cond = cond, Body = body };
                var s = new IfStmt { Cond = cond, Then = body };
                SkipSemicolons();
                if (Peek() != null && Peek().Is("ELSE")) { Next(); s.Else = ParseStatement(inBlock); }
                return s;
            }
            if (t.Is("BEGIN") && !(Peek(1) != null && (Peek(1).Is("TRAN") || Peek(1).Is("TRANSACTION") || Peek(1).Is("DISTRIBUTED"))))
            {
                Next();
                var b = new BlockStmt();
                while (true)
                {
                    var s = ParseStatement(true);
                    if (s == null) break;
                    b.Body.Add(s);
                }
                if (Peek() != null && Peek().Is("END")) Next();
                return b;
            }
            if (t.Is("DECLARE"))
            {
                Next();
                var block = new BlockStmt();
                foreach (var part in SplitTop(ReadUntilStarter(t)))
                {
                    var sig = part.Where(x => x.Kind != TokKind.Blank).ToList();
                    if (sig.Count == 0 || sig[0].Kind != TokKind.Var) continue;
                    int eq = sig.FindIndex(x => x.IsOp("="));
                    var a = new AssignStmt { Var = sig[0].Text };
                    var typeToks = eq < 0 ? sig.Skip(1) : sig.Skip(1).Take(eq - 1);
                    a.Type = Lexer.Join(typeToks.Where(x => !x.Is("AS")).Select(x => new Tok(x.Kind, x.Text + " "))).ToLowerInvariant();
                    if (eq >= 0) a.Expr = sig.Skip(eq + 1).ToList();
                    block.Body.Add(a);
                }
                return block;
            }
            // A SELECT that assigns several variables, as in SELECT @a = 1, @b = 2, sets both in
            // SQL Server; here Var is only @a, and Expr keeps the rest, 1, @b = 2, as one
            // expression.
            if ((t.Is("SET") || t.Is("SELECT")) && Peek(1) != null && Peek(1).Kind == TokKind.Var && Peek(2) != null && Peek(2).IsOp("="))
            {
                Next();
                var v = Next().Text;
                Next();
                var rest = ReadUntilStarter(t);
                var a = new AssignStmt { Var = v, Expr = rest };
                if (t.Is("SELECT"))
                {
                    int from = IndexOfTop(rest, "FROM");
                    if (from >= 0) { a.Expr = rest.Take(from).ToList(); a.From = rest.Skip(from).ToList(); }
                }
                return a;
            }
            Next();
            var toks = new List<Tok> { t };
            toks.AddRange(ReadUntilStarter(t));
            return new SqlStmt(Trim(toks));
        }

        /// <summary>Reads up to the next statement start at depth 0 (or ';', or END/ELSE of a block).</summary>
        List<Tok> ReadUntilStarter(Tok verb)
        {
            var res = new List<Tok>();
            int depth = 0, cases = 0;
            bool valuesOrSelectSeen = false, setSeen = false;
            string v = verb == null ? "" : verb.Text.ToUpperInvariant();
            Tok prev = verb;
            while (_p < _t.Count)
            {
                var t = _t[_p];
                if (t.Kind == TokKind.Blank) { res.Add(t); _p++; continue; }
                if (depth == 0)
                {
                    if (t.IsOp(";")) break;
                    if (t.Is("CASE")) cases++;
                    else if (t.Is("END")) { if (cases == 0) break; cases--; }
                    else if (t.Is("ELSE") && cases == 0) break;
                    else if (t.Kind == TokKind.Word && Starters.Contains(t.Text) && !Continues(v, t, prev, ref valuesOrSelectSeen, ref setSeen)) break;
                    if (t.Is("VALUES")) valuesOrSelectSeen = true;
                }
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth--;
                res.Add(t);
                prev = t;
                _p++;
            }
            return res;
        }

        static bool Continues(string verb, Tok t, Tok prev, ref bool valuesOrSelectSeen, ref bool setSeen)
        {
            string w = t.Text.ToUpperInvariant();
            if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.IsOp("(") || (prev.Is("ON") && verb != "SET") || prev.Is("WITH") || prev.Is("AS") || prev.Is("TABLE") || prev.Is("INDEX") || prev.Is("VIEW") || prev.Is("FOR") || prev.Is("OR") || prev.Is("NOT")))
                return true;
            if (verb == "INSERT" && (w == "SELECT" || w == "EXEC" || w == "WITH") && !valuesOrSelectSeen) { valuesOrSelectSeen = true; return true; }
            if (verb == "UPDATE" && w == "SET" && !setSeen) { setSeen = true; return true; }
            if (verb == "ALTER" && (w == "ALTER" || w == "DROP" || w == "SET")) return true;
            if (verb == "BACKUP" && w == "WITH") return true;   // BACKUP DATABASE ... WITH options
            if (verb == "WITH" && (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE") && !setSeen) { setSeen = true; return true; }
            return false;
        }

        public static List<Tok> Trim(List<Tok> toks)
        {
            int a = 0, b = toks.Count;
            while (a < b && toks[a].Kind == TokKind.Blank) a++;
            while (b > a && toks[b - 1].Kind == TokKind.Blank) b--;
            return toks.GetRange(a, b - a);
        }

        /// <summary>Splits on commas at depth 0.</summary>
        public static List<List<Tok>> SplitTop(List<Tok> toks)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            foreach (var t in toks)
            {
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth--;
                if (depth == 0 && t.IsOp(",")) { res.Add(Trim(cur)); cur = new List<Tok>(); continue; }
                cur.Add(t);
            }
            cur = Trim(cur);
            if (cur.Count > 0 || res.Count > 0) res.Add(cur);
            return res;
        }

        public static int IndexOfTop(List<Tok> toks, string word)
        {
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].IsOp("(")) depth++;
                else if (toks[i].IsOp(")")) depth--;
                else if (depth == 0 && toks[i].Is(word)) return i;
            }
            return -1;
        }
    }
}
