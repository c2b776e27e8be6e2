// Stand-in for SQL Server (stubs/SqlServer): the T-SQL of the code's statements, run on PostgreSQL with the
// fewest rewrites (see Tds.cs and CONVENTIONS.md). The batch's own statements (DECLARE, SET @v, IF, BEGIN ... END,
// EXEC, BEGIN/COMMIT/ROLLBACK TRAN) are carried out here; every other statement is rewritten token by token
// ([X], TOP n, table hints, @@IDENTITY, @@ROWCOUNT, #temp tables, table variables, T-SQL types in CAST/CONVERT/DECLARE,
// DATEADD's date part, INSERT without INTO, DELETE without FROM, UPDATE and DELETE T ... FROM T) and sent to PostgreSQL
// with the variables as parameters.
// T-SQL functions and operators (ISNULL, GETDATE, LEN, + on strings, ...) live in database/functions.sql.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    enum K { Word, Ident, Str, Num, Var, SysVar, Temp, Op }

    class Tok
    {
        public K Kind; public string Text; public bool Space;
        public string Up => Kind == K.Word ? Text.ToUpperInvariant() : null;
        public override string ToString() => Text;
    }

    /// <summary>The code's spelling of the names PostgreSQL folds to lower case, from database/*.sql.</summary>
    static class Names
    {
        public static readonly Dictionary<string, string> Spelling = new Dictionary<string, string>();
        public static void Load(string dir)
        {
            foreach (string f in new[] { "schema.sql", "procedures.sql" })
            {
                string path = Path.Combine(dir, f);
                if (!File.Exists(path)) continue;
                foreach (Match m in Regex.Matches(File.ReadAllText(path), @"[A-Za-z_][A-Za-z0-9_]*"))
                    if (m.Value.Any(char.IsUpper) && m.Value.Any(char.IsLower)) Spelling.TryAdd(m.Value.ToLowerInvariant(), m.Value);
            }
            // a column spelt one way in most tables and another in a few (ID, Id) keeps its table's spelling.
            string schema = Path.Combine(dir, "schema.sql");
            var tables = new Dictionary<string, int>();
            if (File.Exists(schema))
                foreach (Match t in Regex.Matches(File.ReadAllText(schema), @"CREATE TABLE dbo\.(\w+) \((.*?)\n\);", RegexOptions.Singleline))
                {
                    var columns = Columns[t.Groups[1].Value.ToLowerInvariant()] = new Dictionary<string, string>();
                    var tiny = Tinyint[t.Groups[1].Value.ToLowerInvariant()] = new HashSet<string>();
                    foreach (Match c in Regex.Matches(t.Groups[2].Value, @"^\s+(\w+) (\w+)", RegexOptions.Multiline))
                    {
                        if (c.Groups[1].Value.Any(char.IsUpper)) columns.TryAdd(c.Groups[1].Value.ToLowerInvariant(), c.Groups[1].Value);
                        if (c.Groups[2].Value == "tinyint") tiny.Add(c.Groups[1].Value.ToLowerInvariant());
                        if (c.Groups[1].Value.Any(char.IsUpper) && char.IsLower(c.Groups[2].Value[0])) tables[c.Groups[1].Value] = tables.GetValueOrDefault(c.Groups[1].Value) + 1;
                    }
                }
            // a column of no table the statement names (a function's rows) takes the spelling most tables give it (ID, not Id)
            foreach (var g in tables.GroupBy(p => p.Key.ToLowerInvariant()))
                Spelling[g.Key] = g.OrderByDescending(p => p.Value).First().Key;
        }

        /// <summary>The columns' spelling of each table of database/schema.sql, by lower-case table name.</summary>
        public static readonly Dictionary<string, Dictionary<string, string>> Columns = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>The tinyint columns (domain dbo.tinyint over smallint) of each table, which SqlClient reads as bytes.</summary>
        public static readonly Dictionary<string, HashSet<string>> Tinyint = new Dictionary<string, HashSet<string>>();
    }

    class Executor
    {
        readonly Session s;
        readonly TdsWriter w;
        readonly Dictionary<string, Param> m_Vars = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> m_Spelling = new Dictionary<string, string>();
        readonly HashSet<string> m_Tinyint = new HashSet<string>();
        readonly Dictionary<string, string> m_Tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly bool s_Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
        List<Tok> t;
        bool m_Rpc, m_Return;
        long m_RowCount;

        public Executor(Session session, TdsWriter writer) { s = session; w = writer; }

        static readonly HashSet<string> s_Hints = new HashSet<string> { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "READUNCOMMITTED", "READCOMMITTED", "PAGLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD", "INDEX" };
        static readonly HashSet<string> s_PgReserved = new HashSet<string> { "LIMIT", "OFFSET", "WINDOW", "ARRAY", "ONLY", "VERBOSE", "DO", "RETURNING", "PLACING", "ANALYSE", "ANALYZE", "FREEZE", "SYMMETRIC", "ASYMMETRIC", "LATERAL", "VARIADIC", "LEADING", "TRAILING", "BOTH" };
        static readonly HashSet<string> s_Starts = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "EXEC", "EXECUTE", "BEGIN", "COMMIT", "ROLLBACK", "PRINT", "RETURN", "WHILE", "TRUNCATE", "RAISERROR" };
        static readonly HashSet<string> s_PgReservedNames = new HashSet<string> { "user", "left", "right", "order", "group", "table", "desc", "asc", "default", "check", "column", "primary", "references", "select", "from", "where", "to", "end", "limit", "offset", "window", "analyse", "analyze", "array", "do", "only", "both", "leading", "trailing", "all", "and", "any", "as", "case", "cast", "collate", "constraint", "create", "current_date", "current_time", "current_user", "distinct", "else", "except", "false", "fetch", "for", "foreign", "grant", "having", "in", "initially", "intersect", "into", "not", "null", "on", "or", "placing", "returning", "session_user", "some", "symmetric", "then", "true", "union", "unique", "using", "variadic", "when", "with", "lateral", "verbose" };

        // ---------------------------------------------------------------- tokens
        public static List<Tok> Tokenize(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            bool space = false;
            void Add(K k, string text) { list.Add(new Tok { Kind = k, Text = text, Space = space }); space = false; }
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; space = true; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; space = true; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    for (i++; i < n; i++)
                    {
                        if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i++; } else break; }
                        else sb.Append(sql[i]);
                    }
                    i++;
                    Add(K.Str, sb.ToString());
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    for (i++; i < n; i++)
                    {
                        if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i++; } else break; }
                        else sb.Append(sql[i]);
                    }
                    i++;
                    Add(K.Ident, sb.ToString());
                    continue;
                }
                if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    int st = i;
                    i++;
                    if (c == '@' && i < n && sql[i] == '@') i++;
                    if (c == '#' && i < n && sql[i] == '#') i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$' || sql[i] == '#' || sql[i] == '@')) i++;
                    string word = sql.Substring(st, i - st);
                    Add(c == '@' ? (word.StartsWith("@@") ? K.SysVar : K.Var) : c == '#' ? K.Temp : K.Word, word);
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int st = i;
                    if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                    {
                        i += 2;
                        while (i < n && Uri.IsHexDigit(sql[i])) i++;
                        Add(K.Num, "'\\x" + sql.Substring(st + 2, i - st - 2) + "'::bytea");
                        continue;
                    }
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    Add(K.Num, sql.Substring(st, i - st));
                    continue;
                }
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                // Of T-SQL's compound assignments only += is one token here; SQL Server also has
                // -=, *=, /=, %=, &=, |= and ^=.
                if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "!<" || two == "!>" || two == "::" || two == "||" || two == "+=")
                {
                    Add(K.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two);
                    i += 2;
                    continue;
                }
                Add(K.Op, c.ToString());
                i++;
            }
            return list;
        }

        bool Is(int i, string text) => i < t.Count && (t[i].Kind == K.Word || t[i].Kind == K.Op) && t[i].Text.Equals(text, StringComparison.OrdinalIgnoreCase);
        string Up(int i) => i < t.Count ? t[i].Up : null;

        /// <summary>A name as PostgreSQL knows it: lower case, quoted when reserved or not plain.</summary>
        static string Id(string name)
        {
            string low = name.ToLowerInvariant();
            return Regex.IsMatch(low, "^[a-z_][a-z0-9_$]*$") && !s_PgReservedNames.Contains(low) ? low : "\"" + low.Replace("\"", "\"\"") + "\"";
        }

        // ---------------------------------------------------------------- batch
        public void Batch(string sql, List<Param> parms, bool rpc)
        {
            m_Rpc = rpc;
            foreach (Param p in parms) m_Vars[p.Name] = p;
            t = Tokenize(sql);
            foreach (Tok k in t)
                if ((k.Kind == K.Word || k.Kind == K.Ident) && k.Text.Any(char.IsUpper)) m_Spelling.TryAdd(k.Text.ToLowerInvariant(), k.Text);
            foreach (Tok k in t)
                if ((k.Kind == K.Word || k.Kind == K.Ident) && Names.Columns.TryGetValue(k.Text.ToLowerInvariant(), out var columns))
                    foreach (var c in columns) m_Spelling.TryAdd(c.Key, c.Value);
            foreach (Tok k in t)
                if ((k.Kind == K.Word || k.Kind == K.Ident) && Names.Tinyint.TryGetValue(k.Text.ToLowerInvariant(), out var tiny))
                    m_Tinyint.UnionWith(tiny);
            bool error = false;
            // A statement that fails ends the whole batch here, unlike SQL Server, where a
            // statement-terminating error such as a duplicate key lets the following statements of
            // the batch run.
            try
            {
                int pos = 0;
                var name = t.Where(k => k.Text != ";").ToList();
                if (name.Count > 0 && name.Select((k, i) => i % 2 == 1 ? k.Text == "." : k.Kind == K.Ident || k.Kind == K.Word && !s_Starts.Contains(k.Up)).All(b => b) && name.Count % 2 == 1)
                    Procedure(string.Concat(name.Select(k => k.Text)), new List<Param>(), false, null); // a batch of one name runs that procedure
                else
                    while (pos < t.Count && !m_Return) Statement(ref pos, true);
            }
            catch (Exception e) { s.WriteError(e); error = true; }
            if (rpc)
            {
                w.Byte(0x79); w.Int(0);
                foreach (Param p in parms) if (p.Output) ReturnValue(p, p.Value);
                w.Done(0xFE, error ? 2 : 0, 0);
            }
            else w.Done(0xFD, error ? 2 : 0, 0);
        }

        /// <summary>Where the statement that begins at pos ends (exclusive).</summary>
        int StatementEnd(int pos)
        {
            string first = Up(pos);
            int depth = t[pos].Text == "(" ? 1 : 0, cases = 0; // a statement may be a parenthesized SELECT: (SELECT ...) UNION (SELECT ...)
            bool values = false, select = first == "SELECT";
            for (int i = pos + 1; i < t.Count; i++)
            {
                Tok k = t[i];
                if (k.Text == "(") depth++;
                else if (k.Text == ")") depth--;
                if (depth > 0 || k.Kind != K.Word && k.Text != ";") continue;
                if (k.Text == ";") return i;
                string up = k.Up, prev = Up(i - 1);
                if (up == "CASE") cases++;
                else if (up == "END") { if (cases == 0) return i; cases--; }
                else if (up == "ELSE" && cases == 0) return i;
                else if (up == "VALUES") values = true;
                else if (s_Starts.Contains(up))
                {
                    if (prev == "ON" || first == "CREATE" || first == "ALTER") continue;
                    if (up == "SELECT" && (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || (first == "INSERT" && !values && !select))) { select = true; continue; }
                    if (up == "SET" && first == "UPDATE") continue;
                    return i;
                }
            }
            return t.Count;
        }

        void Statement(ref int pos, bool run)
        {
            while (pos < t.Count && t[pos].Text == ";") pos++;
            if (pos >= t.Count) return;
            string up = Up(pos);
            int end;
            switch (up)
            {
                case "IF":
                    end = pos + 1;
                    for (int depth = 0; end < t.Count; end++)
                    {
                        if (t[end].Text == "(") depth++; else if (t[end].Text == ")") depth--;
                        else if (depth == 0 && t[end].Kind == K.Word && s_Starts.Contains(t[end].Up)) break;
                    }
                    bool cond = run && Convert.ToInt32(Scalar("SELECT CASE WHEN " + Rewrite(pos + 1, end, out var vals) + " THEN 1 ELSE 0 END", vals)) == 1;
                    pos = end;
                    Statement(ref pos, run && cond);
                    int save = pos;
                    while (pos < t.Count && t[pos].Text == ";") pos++;
                    if (Is(pos, "ELSE")) { pos++; Statement(ref pos, run && !cond); }
                    else pos = save;
                    return;
                case "BEGIN":
                    if (Is(pos + 1, "TRAN") || Is(pos + 1, "TRANSACTION"))
                    {
                        end = StatementEnd(pos);
                        // A BEGIN TRAN always starts at read committed here, unlike SQL Server,
                        // which uses the level last given by SET TRANSACTION ISOLATION LEVEL.
                        if (run) s.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                        pos = end;
                        return;
                    }
                    pos++;
                    while (pos < t.Count && !Is(pos, "END")) Statement(ref pos, run);
                    pos++;
                    return;
                case "COMMIT":
                case "ROLLBACK":
                    end = StatementEnd(pos);
                    if (run) s.EndTransaction(up == "COMMIT");
                    pos = end;
                    return;
                case "DECLARE":
                    end = StatementEnd(pos);
                    if (run) Declare(pos + 1, end);
                    pos = end;
                    return;
                case "SET":
                    end = StatementEnd(pos);
                    if (run && t[pos + 1].Kind == K.Var) Assign(t[pos + 1].Text, pos + 3, end, t[pos + 2].Text == "+=");
                    pos = end; // SET NOCOUNT, SET TRANSACTION ISOLATION LEVEL, SET ANSI_...: the PostgreSQL session's defaults stand
                    return;
                case "EXEC":
                case "EXECUTE":
                    end = StatementEnd(pos);
                    if (run) Exec(pos + 1, end);
                    pos = end;
                    return;
                case "PRINT":
                    // PRINT sends nothing here, unlike SQL Server, which returns its text to the
                    // client as an informational message.
                    pos = StatementEnd(pos);
                    return;
                case "ALTER" when Is(pos + 1, "FULLTEXT"): // PostgreSQL keeps no full-text index (functions.sql's contains() reads the columns)
                    pos = StatementEnd(pos);
                    return;
                case "RETURN":
                    pos = StatementEnd(pos);
                    if (run) m_Return = true;
                    return;
                case "RAISERROR":
                    end = StatementEnd(pos);
                    if (run)
                    {
                        // Only RAISERROR's first argument is evaluated, as the finished message
                        // text, and it always becomes error 50000 of severity 16 that ends the
                        // batch; SQL Server fills in the message's %s and %d placeholders from the
                        // later arguments, uses the given severity, and treats a severity of 10 or
                        // less as an informational message.
                        string msg = Session.Text(Scalar("SELECT " + Rewrite(pos + 2, Args(pos + 1, end)[0].Item2, out var rv), rv));
                        pos = end;
                        throw new SqlError(50000, 16, msg);
                    }
                    pos = end;
                    return;
                default:
                    end = StatementEnd(pos);
                    if (run)
                    {
                        if (up == "SELECT" && t[pos + 1].Kind == K.Var && Is(pos + 2, "=")) SelectAssign(pos, end);
                        else Execute(Rewrite(pos, end, out var values), values, true);
                    }
                    pos = end;
                    return;
            }
        }

        /// <summary>The comma-separated pieces at depth 0 of [from, to): (start, end) pairs.</summary>
        List<(int, int)> Args(int from, int to)
        {
            var list = new List<(int, int)>();
            int depth = 0, st = from;
            for (int i = from; i < to; i++)
            {
                if (t[i].Text == "(") depth++; else if (t[i].Text == ")") depth--;
                else if (depth == 0 && t[i].Text == ",") { list.Add((st, i)); st = i + 1; }
            }
            if (to > st) list.Add((st, to));
            return list;
        }

        void Declare(int from, int to)
        {
            foreach (var (st, en) in Args(from, to))
            {
                int eq = st + 1;
                while (eq < en && t[eq].Text != "=") eq++;
                int i = st + 1;
                if (Is(i, "AS")) i++;
                if (Is(i, "TABLE")) { DeclareTable(t[st].Text, i + 1, en); continue; }
                var p = new Param { Name = t[st].Text, Value = DBNull.Value, Type = new TdsType { Code = 0xE7, MaxLen = 0xFFFF } };
                p.PgType = PgType(ref i, eq);
                m_Vars[p.Name] = p;
                if (eq < en) Assign(p.Name, eq + 1, en, false);
            }
        }

        /// <summary>A table variable (025's log links): a temporary table of the session, made anew by each DECLARE; its bit
        /// columns are integers, as the numbers that go into them come from and go to smallint columns.</summary>
        void DeclareTable(string name, int open, int to)
        {
            var columns = new List<string>();
            foreach (var (st, en) in Args(open + 1, Close(open, to)))
            {
                int i = st + 1;
                columns.Add(Id(t[st].Text) + " " + (Is(i, "bit") ? "integer" : PgType(ref i, en)));
            }
            // The table outlives the batch, until the next DECLARE of the name or the session's
            // end, and a rollback undoes its rows, unlike a SQL Server table variable, which ends
            // with its batch and keeps its rows through a rollback.
            string table = "tv_" + name.TrimStart('@').ToLowerInvariant();
            Plain("DROP TABLE IF EXISTS " + table + "; CREATE TEMP TABLE " + table + " (" + string.Join(", ", columns) + ")");
            m_Tables[name] = table;
        }

        void Assign(string name, int from, int to, bool add)
        {
            if (!m_Vars.TryGetValue(name, out Param p)) throw new SqlError(137, 15, "Must declare the scalar variable \"" + name + "\".");
            string expr = Rewrite(from, to, out var values);
            if (add) { values.Add(p.Value); expr = "$" + values.Count + " + " + expr; }
            p.Value = Scalar("SELECT CAST((" + expr + ") AS " + (p.PgType ?? "text") + ")", values) ?? DBNull.Value;
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: the last row's values go to the variables.</summary>
        void SelectAssign(int pos, int end)
        {
            var targets = new List<string>();
            var sb = new StringBuilder("SELECT ");
            var values = new List<object>();
            int fromAt = end;
            for (int depth = 0, i = pos + 1; i < end; i++)
            {
                if (t[i].Text == "(") depth++; else if (t[i].Text == ")") depth--;
                else if (depth == 0 && (Is(i, "FROM") || Is(i, "WHERE") || Is(i, "ORDER") || Is(i, "GROUP"))) { fromAt = i; break; }
            }
            foreach (var (st, en) in Args(pos + 1, fromAt))
            {
                targets.Add(t[st].Text);
                if (!m_Vars.ContainsKey(t[st].Text)) throw new SqlError(137, 15, "Must declare the scalar variable \"" + t[st].Text + "\".");
                sb.Append(targets.Count > 1 ? ", " : "").Append(RewriteInto(st + 2, en, values));
            }
            sb.Append(' ').Append(RewriteInto(fromAt, end, values));
            Run(sb.ToString(), values, reader =>
            {
                m_RowCount = 0;
                while (reader.Read())
                {
                    m_RowCount++;
                    for (int c = 0; c < targets.Count; c++) m_Vars[targets[c]].Value = reader.IsDBNull(c) ? DBNull.Value : reader.GetValue(c);
                }
            });
        }

        void Exec(int from, int to)
        {
            string status = null;
            if (t[from].Kind == K.Var && Is(from + 1, "=")) { status = t[from].Text; from += 2; }
            int i = from;
            var name = new StringBuilder();
            while (i < to && (t[i].Kind == K.Word || t[i].Kind == K.Ident || t[i].Text == ".") && !(name.Length > 0 && t[i].Space && t[i - 1].Text != "."))
                name.Append(t[i++].Text);
            var parms = new List<Param>();
            var back = new Dictionary<Param, string>();
            foreach (var (st, en0) in Args(i, to))
            {
                int en = en0, vs = st;
                var p = new Param { Ordinal = parms.Count };
                if (Is(en - 1, "OUTPUT") || Is(en - 1, "OUT")) { p.Output = true; en--; }
                if (t[st].Kind == K.Var && Is(st + 1, "=")) { p.Name = t[st].Text; vs = st + 2; }
                if (vs + 1 == en && t[vs].Kind == K.Var && m_Vars.TryGetValue(t[vs].Text, out Param v))
                {
                    p.Value = v.Value; p.Type = v.Type;
                    if (p.Output) back[p] = v.Name;
                }
                else p.Value = Scalar("SELECT " + Rewrite(vs, en, out var values), values) ?? DBNull.Value;
                parms.Add(p);
            }
            var outputs = new Dictionary<Param, object>();
            int rc = Procedure(name.ToString(), parms, false, outputs);
            foreach (var kv in back) if (outputs.TryGetValue(kv.Key, out object o)) m_Vars[kv.Value].Value = o;
            if (status != null && m_Vars.TryGetValue(status, out Param sv)) sv.Value = rc;
        }

        void ReturnValue(Param p, object value)
        {
            TdsType type = p.Type.ForOutput();
            w.Byte(0xAC); w.UShort(p.Ordinal); w.BVarChar(p.Name); w.Byte(1); w.Int(0); w.UShort(0);
            type.Write(w);
            type.WriteValue(w, value);
        }

        // ---------------------------------------------------------------- procedures
        /// <summary>A procedure by name: the PostgreSQL function of that name in dbo, its parameters bound by name.</summary>
        public int Procedure(string name, List<Param> parms, bool rpc, Dictionary<Param, object> outputs)
        {
            m_Rpc |= rpc;
            string bare = name;
            int semi = bare.IndexOf(';');
            if (semi >= 0) bare = bare.Substring(0, semi);
            bare = bare.Substring(bare.LastIndexOf('.') + 1).Trim('[', ']');
            string nsp = null, proname = null; string[] argNames = null, modes = null; bool retSet = false; string retType = null;
            using (var cmd = new NpgsqlCommand("SELECT n.nspname, p.proname, p.proargnames, p.proargmodes::text[], p.proretset, p.prorettype::regtype::text FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname IN ('dbo', 'public') AND lower(p.proname) = lower($1) ORDER BY n.nspname = 'dbo' DESC LIMIT 1", s.Pg))
            {
                cmd.Parameters.Add(new NpgsqlParameter { Value = bare });
                using var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    nsp = r.GetString(0); proname = r.GetString(1);
                    argNames = r.IsDBNull(2) ? new string[0] : (string[])r.GetValue(2);
                    modes = r.IsDBNull(3) ? null : (string[])r.GetValue(3);
                    retSet = r.GetBoolean(4); retType = r.GetString(5);
                }
            }
            if (proname == null) throw new SqlError(2812, 16, "Could not find stored procedure '" + name + "'.");
            string Mode(int i) => modes == null ? "i" : modes[i];
            var inputs = Enumerable.Range(0, argNames.Length).Where(i => Mode(i) == "i" || Mode(i) == "b" || Mode(i) == "v").ToList();
            var call = new StringBuilder("SELECT * FROM \"" + nsp + "\".\"" + proname + "\"(");
            var values = new List<object>();
            int positional = 0;
            foreach (Param p in parms)
            {
                string n = p.Name?.TrimStart('@').ToLowerInvariant();
                int arg = string.IsNullOrEmpty(n) ? (positional < inputs.Count ? inputs[positional++] : -1)
                    : inputs.FirstOrDefault(i => argNames[i] == n || argNames[i] == "p_" + n, -1);
                if (arg < 0) throw new SqlError(8145, 16, p.Name + " is not a parameter for procedure " + name + ".");
                values.Add(p.Value);
                call.Append(values.Count > 1 ? ", " : "").Append('"').Append(argNames[arg]).Append("\" => $").Append(values.Count);
            }
            call.Append(')');
            int status = 0;
            var outs = new Dictionary<string, object>();
            bool hasOut = modes != null && modes.Any(m => m == "o" || m == "b");
            Run(call.ToString(), values, reader =>
            {
                if (retSet && !hasOut) { SendRows(reader); return; }
                if (!reader.Read()) return;
                for (int c = 0; c < reader.FieldCount; c++)
                {
                    object v = reader.IsDBNull(c) ? DBNull.Value : reader.GetValue(c);
                    if (!hasOut) { if (v is int || v is long || v is short) status = Convert.ToInt32(v); }
                    else if (reader.GetName(c) == "return_value") status = v is DBNull ? 0 : Convert.ToInt32(v);
                    else outs[reader.GetName(c)] = v;
                }
            });
            foreach (Param p in parms)
            {
                string n = p.Name?.TrimStart('@').ToLowerInvariant() ?? "";
                if (p.Output && (outs.TryGetValue(n, out object v) || outs.TryGetValue("p_" + n, out v)))
                {
                    p.Value = v;
                    if (outputs != null) outputs[p] = v;
                }
            }
            if (rpc)
            {
                w.Byte(0x79); w.Int(status);
                foreach (Param p in parms) if (p.Output) ReturnValue(p, p.Value);
                w.Done(0xFE, 0, 0);
            }
            return status;
        }

        // ---------------------------------------------------------------- statements
        /// <summary>Runs one PostgreSQL statement; inside a transaction under a savepoint, so that a failed statement
        /// leaves the transaction usable as SQL Server does.</summary>
        void Run(string sql, List<object> values, Action<NpgsqlDataReader> read)
        {
            long mark = w.Mark;
            if (s_Trace) Console.WriteLine(s.Id + ": " + sql + (values.Count > 0 ? "  -- " + string.Join(", ", values.Select(v => Session.Text(v) ?? "NULL")) : ""));
            if (s.Tx != null) Plain("SAVEPOINT tsql_statement");
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (var cmd = new NpgsqlCommand(sql, s.Pg))
                    {
                        foreach (object v in values) cmd.Parameters.Add(ToParameter(v, attempt > 0));
                        using var reader = cmd.ExecuteReader();
                        read(reader);
                    }
                    if (s.Tx != null) Plain("RELEASE SAVEPOINT tsql_statement");
                    return;
                }
                catch (PostgresException e)
                {
                    w.Rewind(mark);
                    if (s.Tx != null) Plain("ROLLBACK TO SAVEPOINT tsql_statement");
                    // 22003: the context gave a value a type too narrow for it (($1/16) is integer; the capacity query)
                    if (attempt == 0 && (e.SqlState == "42P18" || e.SqlState == "42725" || e.SqlState == "42883" || e.SqlState == "22003") && values.Count > 0) continue;
                    Console.Error.WriteLine("statement: " + sql);
                    throw;
                }
            }
        }

        void Plain(string sql) { using var cmd = new NpgsqlCommand(sql, s.Pg); cmd.ExecuteNonQuery(); }

        /// <summary>A string's NUL (U+0000), which PostgreSQL text refuses, is stored as the noncharacter U+FFFF and read back as NUL.</summary>
        const char Nul = '\uFFFF';

        /// <summary>Values go as text of unknown type, so that PostgreSQL takes them as the column's type the way
        /// SQL Server converts them; a second try sends them typed where the context gives no type, or one too narrow.</summary>
        static NpgsqlParameter ToParameter(object v, bool typed)
        {
            if (v == null || v is DBNull) return new NpgsqlParameter { Value = DBNull.Value, NpgsqlDbType = typed ? NpgsqlDbType.Text : NpgsqlDbType.Unknown };
            if (v is string nul && nul.IndexOf('\0') >= 0) v = nul.Replace('\0', Nul); // nvarchar keeps NULs, PostgreSQL text does not
            if (v is byte[] || typed) return new NpgsqlParameter { Value = v is byte b ? (short)b : v };
            return new NpgsqlParameter { Value = Session.Text(v), NpgsqlDbType = NpgsqlDbType.Unknown };
        }

        object Scalar(string sql, List<object> values)
        {
            object result = null;
            Run(sql, values, r => { if (r.Read() && !r.IsDBNull(0)) result = r.GetValue(0); });
            return result;
        }

        void Execute(string sql, List<object> values, bool send)
        {
            Run(sql, values, reader =>
            {
                if (reader.FieldCount > 0) { SendRows(reader); return; }
                while (reader.NextResult()) { }
                m_RowCount = Math.Max(0, reader.RecordsAffected);
                // SqlClient takes the count of a DONE whose command is SELECT (0xC1) for none when no rows came:
                // an INSERT, DELETE or UPDATE names its own (0xC3, 0xC4, 0xC5).
                string verb = sql.TrimStart().Split(' ', '\n', '\t')[0].ToUpperInvariant();
                if (reader.RecordsAffected >= 0) w.Done(m_Rpc ? 0xFF : 0xFD, 0x11, reader.RecordsAffected, verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : 0xC5);
            });
        }

        void SendRows(NpgsqlDataReader reader)
        {
            int n = reader.FieldCount;
            var types = new TdsType[n];
            w.Byte(0x81); w.UShort(n);
            for (int i = 0; i < n; i++)
            {
                types[i] = TdsType.ForPg(reader.GetDataTypeName(i));
                if (types[i].MaxLen == 2 && types[i].Code == 0x26 && m_Tinyint.Contains(reader.GetName(i))) types[i] = new TdsType { Code = 0x26, MaxLen = 1 }; // a tinyint column
                w.Int(0); w.UShort(0x09);
                types[i].Write(w);
                string col = reader.GetName(i);
                w.BVarChar(col == "?column?" ? "" : m_Spelling.TryGetValue(col, out string sp) || Names.Spelling.TryGetValue(col, out sp) ? sp : col);
            }
            long rows = 0;
            while (reader.Read())
            {
                w.Byte(0xD1);
                for (int i = 0; i < n; i++)
                {
                    object v = null;
                    if (!reader.IsDBNull(i)) { try { v = reader.GetValue(i); } catch (InvalidCastException) { v = reader.GetFieldValue<string>(i); } }
                    if (v is string nul && nul.IndexOf(Nul) >= 0) v = nul.Replace(Nul, '\0');
                    types[i].WriteValue(w, v);
                }
                rows++;
            }
            m_RowCount = rows;
            w.Done(m_Rpc ? 0xFF : 0xFD, 0x11, rows);
        }

        // ---------------------------------------------------------------- rewrites
        string Rewrite(int from, int to, out List<object> values)
        {
            values = new List<object>();
            return RewriteInto(from, to, values);
        }

        /// <summary>A T-SQL type at t[i] (with its length) as the PostgreSQL type; i moves past it.</summary>
        string PgType(ref int i, int to)
        {
            string name = t[i].Text.ToLowerInvariant();
            i++;
            string args = "";
            if (i < to && t[i].Text == "(")
            {
                int st = ++i;
                while (i < to && t[i].Text != ")") i++;
                args = string.Join("", t.GetRange(st, i - st).Select(k => k.Text));
                i++;
            }
            switch (name)
            {
                // A length-less nvarchar or varchar becomes PostgreSQL's unbounded varchar here,
                // unlike T-SQL, where it is one character long in a DECLARE and 30 in a CAST or
                // CONVERT.
                case "nvarchar": case "varchar": case "sysname": return args == "" ? "varchar" : args.Equals("max", StringComparison.OrdinalIgnoreCase) ? "text" : "varchar(" + args + ")";
                case "nchar": case "char": return args == "" ? "char" : "char(" + args + ")";
                case "ntext": case "text": case "xml": case "sql_variant": return "text";
                case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
                case "bit": return "boolean";
                case "uniqueidentifier": return "uuid";
                case "tinyint": return "smallint";
                case "int": return "integer";
                // Any float length is dropped, so float(24) is double precision here, unlike SQL
                // Server, where float(1) to float(24) is a four-byte real.
                case "float": return "double precision";
                case "money": case "smallmoney": return "numeric(19,4)";
                case "image": case "varbinary": case "binary": return "bytea";
                default: return args == "" ? name : name + "(" + args + ")";
            }
        }

        string RewriteInto(int from, int to, List<object> values)
        {
            var sb = new StringBuilder();
            var index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var limits = new Stack<(int depth, string limit)>();
            var casts = new Stack<int>();
            int depth = 0, joined = 0;
            string first = Up(from);
            void Emit(string text, bool space = true) { if (space && sb.Length > 0) sb.Append(' '); sb.Append(text); }
            string Value(object v) { values.Add(v); return "$" + values.Count; }
            void FlushLimits(int d) { while (limits.Count > 0 && limits.Peek().depth == d) Emit("LIMIT " + limits.Pop().limit); }
            for (int i = from; i < to; i++)
            {
                Tok k = t[i];
                // T-SQL ends a number at a letter ("<0ORDER BY", 084's job query), and a bracketed name too ("[Type]FROM",
                // 025's asset item lookups); PostgreSQL wants a space between them
                // likewise a sign after an operator ("SynchroManaging!=-1", 132 and 025): PostgreSQL would read "!=-" as one
                bool sp = k.Space || i == from || (k.Kind == K.Word && (t[i - 1].Kind == K.Num || t[i - 1].Kind == K.Ident)) || (k.Kind == K.Op && (k.Text == "-" || k.Text == "+") && t[i - 1].Kind == K.Op && t[i - 1].Text != ")");
                switch (k.Kind)
                {
                    case K.Var:
                        if (m_Tables.TryGetValue(k.Text, out string table)) { Emit(table, sp); break; }
                        if (!m_Vars.TryGetValue(k.Text, out Param p)) throw new SqlError(137, 15, "Must declare the scalar variable \"" + k.Text + "\".");
                        if (!index.TryGetValue(k.Text, out int at)) { values.Add(p.Value); index[k.Text] = at = values.Count; }
                        Emit("$" + at, sp);
                        break;
                    case K.SysVar:
                        switch (k.Text.ToUpperInvariant())
                        {
                            case "@@IDENTITY": Emit("scope_identity()", sp); break;
                            // @@ROWCOUNT is set only by queries whose rows or counts are read
                            // back, so a SET @v = ... leaves the previous count, unlike SQL
                            // Server, which sets it to 1 after such an assignment.
                            case "@@ROWCOUNT": Emit(Value((int)m_RowCount) + "::integer", sp); break;
                            // @@ERROR is always 0 here, unlike SQL Server, where it holds the
                            // error number of the statement just before, or 0 when that statement
                            // succeeded.
                            case "@@ERROR": Emit("0", sp); break;
                            // @@TRANCOUNT is only 0 or 1 here, as nested BEGIN TRANs share one
                            // transaction; SQL Server counts each one.
                            case "@@TRANCOUNT": Emit(s.Tx != null ? "1" : "0", sp); break;
                            case "@@SPID": Emit("pg_backend_pid()", sp); break;
                            case "@@SERVERNAME": Emit(Value(Environment.MachineName), sp); break;
                            case "@@VERSION": Emit(Value("Microsoft SQL Server stand-in over " + s.Pg.PostgreSqlVersion), sp); break;
                            default: throw new SqlError(8016, 16, "The stand-in does not know " + k.Text + ".");
                        }
                        break;
                    // Both #name and ##name become the same tmp_ table of this session, unlike SQL
                    // Server, where a ## table is global and seen by every session.
                    case K.Temp: Emit("tmp_" + k.Text.TrimStart('#').ToLowerInvariant(), sp); break;
                    case K.Str:
                        string str = k.Text;
                        if (Is(i - 1, "LIKE")) // T-SQL's [_], [%] and [[] are escaped characters in PostgreSQL's LIKE
                            str = str.Replace("\\", "\\\\").Replace("[_]", "\\_").Replace("[%]", "\\%").Replace("[[]", "[");
                        Emit("'" + str.Replace("'", "''") + "'", sp);
                        break;
                    case K.Ident:
                        if (k.Text.Equals(s.Database, StringComparison.OrdinalIgnoreCase) && Is(i + 1, ".")) { i++; break; }
                        Emit(Id(k.Text), sp);
                        break;
                    case K.Num: Emit(k.Text, sp); break;
                    case K.Op:
                        if (k.Text == "(" && i + 2 < to && s_Hints.Contains(Up(i + 1) ?? "") && Is(i + 2, ")") && i > from && (t[i - 1].Kind == K.Word || t[i - 1].Kind == K.Ident)) { i += 2; break; }
                        if (k.Text == "(") depth++;
                        if (k.Text == ")") { FlushLimits(depth); if (casts.Count > 0 && casts.Peek() == depth) casts.Pop(); depth--; }
                        Emit(k.Text, sp);
                        break;
                    default:
                        string up = k.Up;
                        if (up == s.Database.ToUpperInvariant() && Is(i + 1, ".")) { i++; break; }
                        // T-SQL's UPDATE T SET ... FROM T JOIN X ON c [WHERE w] is PostgreSQL's UPDATE T SET ... FROM X WHERE (c) [AND (w)]
                        if (first == "UPDATE" && depth == 0 && up == "FROM" && i + 1 < to && t[i + 1].Text.Equals(t[from + 1].Text, StringComparison.OrdinalIgnoreCase)) { Emit("FROM", sp); i++; joined = 1; break; }
                        if (joined == 1 && (up == "INNER" || up == "JOIN")) { if (up == "JOIN") joined = 2; break; }
                        if (joined == 2 && depth == 0 && up == "ON") { Emit("WHERE (", sp); joined = 3; break; }
                        if (joined == 3 && depth == 0 && up == "WHERE") { Emit(") AND (", sp); break; }
                        if (up == "TOP" && (Is(i - 1, "SELECT") || Is(i - 1, "DISTINCT") || Is(i - 1, "ALL")))
                        {
                            int st = i + 1, en;
                            if (Is(st, "(")) { int d = 0; for (en = st; en < to; en++) { if (t[en].Text == "(") d++; else if (t[en].Text == ")" && --d == 0) break; } en++; }
                            else en = st + 1;
                            string limit = RewriteInto(st, en, values);
                            i = en - 1;
                            // TOP n PERCENT sets no limit here, so all rows come back, unlike SQL
                            // Server, which returns that share of the rows.
                            if (Is(i + 1, "PERCENT")) { i++; limit = null; }
                            // WITH TIES is dropped, so exactly n rows come back, unlike SQL
                            // Server, which adds the rows that tie with the last one on the ORDER
                            // BY.
                            if (Is(i + 1, "WITH") && Is(i + 2, "TIES")) i += 2;
                            if (limit != null) limits.Push((depth, limit));
                            break;
                        }
                        // a case-sensitive collation (050's keyword lookups) is PostgreSQL's own comparison
                        if (up == "COLLATE" && (Up(i + 1) ?? "").Contains("_CS_")) { i++; break; }
                        if (up == "WITH" && Is(i + 1, "(") && s_Hints.Contains(Up(i + 2) ?? ""))
                        {
                            int d = 0;
                            for (i++; i < to; i++) { if (t[i].Text == "(") d++; else if (t[i].Text == ")" && --d == 0) break; }
                            break;
                        }
                        if ((up == "DATEADD" || up == "DATEDIFF" || up == "DATEPART" || up == "DATENAME") && Is(i + 1, "(") && i + 2 < to && t[i + 2].Kind == K.Word)
                        {
                            Emit(k.Text.ToLowerInvariant() + "('" + t[i + 2].Text.ToLowerInvariant() + "'", sp);
                            depth++;
                            i += 2;
                            break;
                        }
                        if (up == "CONVERT" && Is(i + 1, "("))
                        {
                            int ts = i + 2, te = ts;
                            while (te < to && !Is(te, ",")) te++;
                            int tt = ts;
                            string type = PgType(ref tt, te);
                            var parts = Args(te + 1, Close(i + 1, to));
                            string expr = RewriteInto(parts[0].Item1, parts[0].Item2, values);
                            Emit(parts.Count > 1 ? "CAST(convert_style((" + expr + "), " + RewriteInto(parts[1].Item1, parts[1].Item2, values) + ") AS " + type + ")"
                                                 : "CAST((" + expr + ") AS " + type + ")", sp);
                            i = Close(i + 1, to);
                            break;
                        }
                        if (up == "COUNT" && Is(i + 1, "("))
                        {
                            int close = Close(i + 1, to); // T-SQL's COUNT is an int
                            Emit("CAST(count(" + RewriteInto(i + 2, close, values) + ") AS integer)", sp);
                            i = close;
                            break;
                        }
                        if (up == "SUM" && Is(i + 1, "(")) { Emit("dbo.tsum", sp); break; } // T-SQL's SUM keeps an int an int (functions.sql)
                        if (up == "CAST" && Is(i + 1, "(")) casts.Push(depth + 1);
                        if (up == "AS" && casts.Count > 0 && casts.Peek() == depth && i + 1 < to)
                        {
                            int tt = i + 1;
                            Emit("AS " + PgType(ref tt, to), sp);
                            i = tt - 1;
                            break;
                        }
                        if (up == "ADD" && first == "ALTER" && i + 2 < to && t[i + 1].Kind == K.Word && !Is(i + 1, "CONSTRAINT"))
                        {
                            int tt = i + 2; // ALTER TABLE ... ADD column type (109's user fields) in the PostgreSQL type
                            Emit("ADD " + t[i + 1].Text + " " + PgType(ref tt, to), sp);
                            i = tt - 1;
                            break;
                        }
                        if (up == "INSERT" && !Is(i + 1, "INTO")) { Emit("INSERT INTO", sp); break; }
                        if (up == "DELETE" && !Is(i + 1, "FROM") && Is(i + 2, "FROM")) { Emit("DELETE", sp); i++; break; } // DELETE T FROM T a WHERE ...
                        if (up == "DELETE" && !Is(i + 1, "FROM") && i + 1 < to && (t[i + 1].Kind == K.Word || t[i + 1].Kind == K.Ident) && !s_Starts.Contains(Up(i + 1) ?? "")) { Emit("DELETE FROM", sp); break; }
                        if (up == "INTO" && first == "SELECT" && i + 1 < to && t[i + 1].Kind == K.Temp) { Emit("INTO TEMP", sp); break; }
                        if (up == "TABLE" && Is(i - 1, "CREATE") && i + 1 < to && t[i + 1].Kind == K.Temp) { Emit("TEMP TABLE", sp); break; }
                        if (up == "UNION" || up == "EXCEPT" || up == "INTERSECT") FlushLimits(depth);
                        if (s_PgReserved.Contains(up) || (up == "LEFT" || up == "RIGHT") && !Is(i + 1, "(") && !Is(i + 1, "JOIN") && !Is(i + 1, "OUTER"))
                        {
                            Emit("\"" + k.Text.ToLowerInvariant() + "\"", sp); // a column named like a PostgreSQL keyword
                            break;
                        }
                        Emit(k.Text, sp);
                        break;
                }
            }
            if (joined == 3) Emit(")", false);
            FlushLimits(depth);
            return sb.ToString();
        }

        /// <summary>The index of the ')' that closes the '(' at open.</summary>
        int Close(int open, int to)
        {
            int d = 0;
            for (int i = open; i < to; i++) { if (t[i].Text == "(") d++; else if (t[i].Text == ")" && --d == 0) return i; }
            return to - 1;
        }
    }
}
