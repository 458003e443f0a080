// Stand-in for Microsoft SQL Server (stubs/SqlServer): runs T-SQL batches, procedures and RPC calls
// over SQLite: the procedural part (variables, IF, WHILE, EXEC, TRY/CATCH, transactions) here, the
// set-based part translated to SQLite SQL.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs T-SQL text and RPC requests. RunBatch and RunRpc parse the text, Run walks the
    /// statement list and RunInner dispatches each statement, while expressions and DML go through
    /// a Translator and run as SQLite commands on the session connection. All output flows into an
    /// IResults sink; CaptureResults is the sink that collects the rowsets of a nested INSERT ...
    /// EXEC. The current variable Frame, the nesting depth, the procedure name and the last caught
    /// error live in fields. EXEC, sp_executesql and procedure calls save, replace and restore
    /// these fields around each inner run.
    /// </summary>
    public interface IResults
    {
        void Metadata(List<OutCol> cols);
        void Row(object[] values);
        void Done(ushort status, ushort curCmd, long count, bool inProc);
        void Message(SqlError e, bool isError, string proc, int line);
        void ReturnStatus(int v);
        void ReturnValue(int ordinal, string name, SqlType type, object value);
        void EnvChange(byte type, string newValue, string oldValue);
        void TranChange(byte type, long descriptor);
    }

    public static class DoneStatus
    {
        public const ushort Final = 0x00, More = 0x01, Error = 0x02, InXact = 0x04, Count = 0x10, Attn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdExec = 0xE0;
    }

    public sealed class Variable { public SqlType Type; public object Value; }

    public sealed class Frame
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>();
        public readonly List<string> TableVars = new List<string>();
    }

    public sealed class RpcParam
    {
        public string Name;      // with @, lower case; null when positional
        public SqlType Type;
        public object Value;     // stored form
        public bool Output;
        public bool Default;
        public int Ordinal;
        public string ClientName;
    }

    enum Flow { Normal, Break, Continue, Return }

    public sealed class Interpreter : ITranslatorHost
    {
        readonly Session S;
        readonly IResults R;
        Frame F = new Frame();
        int _depth;
        bool _rpc;
        int _tryDepth;
        int _returnValue;
        string _procName;
        string _catchMessage; int _catchNumber;
        int _line;
        static readonly Dictionary<string, CreateProcStmt> ProcCache = new Dictionary<string, CreateProcStmt>();

        public Interpreter(Session s, IResults r) { S = s; R = r; }

        // ---------------- ITranslatorHost ----------------
        public Catalog Catalog => S.Catalog;
        public ObjectMeta FindTemp(string name) => S.FindTemp(name);
        public SqlType VarType(string name) => F.Vars.TryGetValue(name, out var v) ? v.Type : null;
        public long? ObjectId(string name) => S.ObjectIdFor(S.Con, name);
        public string ExternalTable(OpenDataSourceTable t, out List<ColumnMeta> cols) => Excel.LoadSheet(this, S, t, out cols);

        bool InProc => _rpc || _depth > 0;

        public void InfoMessage(string msg, int number = 0) => R.Message(new SqlError(number, msg, 0), false, _procName, _line);

        // ---------------- entry points ----------------
        /// <summary>Runs a batch; returns false when it ended with an error.</summary>
        string _batchText;

        public bool RunBatch(string sql)
        {
            _batchText = sql;
            List<Stmt> stmts;
            try { stmts = Parser.ParseBatch(sql); }
            catch (SqlError e)
            {
                ReportError(e);
                return false;
            }
            if (S.Engine.Settings.LogStatements) Console.Error.WriteLine($"[{S.Spid}] batch: {Shorten(sql)}");
            try
            {
                Run(stmts);
                return !HadError;
            }
            catch (SqlError e)
            {
                ReportError(e);
                return false;
            }
            finally { DropTableVars(F); }
        }

        static string Shorten(string s) { s = s.Replace('\n', ' ').Replace('\r', ' '); return s.Length > 300 ? s.Substring(0, 300) + "…" : s; }

        public bool HadError;

        void ReportError(SqlError e)
        {
            HadError = true;
            S.ErrorNumber = e.Number;
            if (e.Class > 10 || S.Engine.Settings.LogStatements)
                Console.Error.WriteLine($"[{S.Spid}] error {e.Number} in {S.CurrentDatabase}{(_procName != null ? " proc " + _procName : "")} line {_line}: {e.Message}{(_batchText != null ? " | " + Shorten(_batchText) : "")}");
            R.Message(e, true, _procName, _line);
            R.Done((ushort)(DoneStatus.Error | DoneStatus.More | (S.TranCount > 0 ? DoneStatus.InXact : 0)), 0, 0, InProc);
        }

        /// <summary>Runs an RPC request: sp_executesql or a stored procedure. Returns false on error.</summary>
        public bool RunRpc(string proc, List<RpcParam> ps)
        {
            _rpc = true;
            _batchText = proc + (ps.Count > 0 && proc.EndsWith("executesql", StringComparison.OrdinalIgnoreCase) ? " " + Convert.ToString(ps[0].Value, CultureInfo.InvariantCulture) : "");
            if (S.Engine.Settings.LogStatements) Console.Error.WriteLine($"[{S.Spid}] rpc {proc} " + string.Join(", ", ps.Select(p => p.Name + "=" + Shorten(Convert.ToString(p.Value, CultureInfo.InvariantCulture) ?? "NULL"))));
            try
            {
                string lname = proc.ToLowerInvariant();
                int dot = lname.LastIndexOf('.');
                if (dot >= 0) lname = lname.Substring(dot + 1).Trim('[', ']');
                if (lname == "sp_executesql")
                {
                    if (ps.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                    string stmt = Conv.ToStringValue(ps[0].Value, ps[0].Type);
                    var decls = ps.Count > 1 && ps[1].Value != null ? Parser.ParseParamDecls(Conv.ToStringValue(ps[1].Value, ps[1].Type)) : new List<ProcParam>();
                    var actual = ps.Skip(2).ToList();
                    var frame = new Frame();
                    for (int i = 0; i < decls.Count; i++)
                    {
                        var d = decls[i];
                        var a = actual.FirstOrDefault(x => x.Name == d.Name) ?? (i < actual.Count && actual[i].Name == null ? actual[i] : null);
                        object v = null;
                        if (a != null && !a.Default) v = Conv.Cast(a.Value, a.Type, d.Type);
                        else if (d.Default != null) v = Eval(d.Default).value;
                        else if (a == null) throw new SqlError(8178, $"The parameterized query '({Conv.ToStringValue(ps[1].Value, null)})' expects the parameter '{d.Name}', which was not supplied.");
                        frame.Vars[d.Name] = new Variable { Type = d.Type, Value = v };
                    }
                    List<Stmt> stmts = Parser.ParseBatch(stmt);
                    var saved = F; F = frame;
                    try { Run(stmts); }
                    finally { F = saved; DropTableVars(frame); }
                    R.ReturnStatus(0);
                    foreach (var a in actual.Where(x => x.Output))
                    {
                        var d = decls.FirstOrDefault(x => x.Name == a.Name);
                        if (d == null) continue;
                        R.ReturnValue(a.Ordinal, a.ClientName ?? a.Name, d.Type, frame.Vars[d.Name].Value);
                    }
                    return !HadError;
                }
                var args = ps.Select(p => new ExecArgValue { Name = p.Name, Value = p.Value, Type = p.Type, Output = p.Output, Default = p.Default }).ToList();
                int status = CallProcedure(proc, args, out var outputs);
                R.ReturnStatus(status);
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!ps[i].Output) continue;
                    if (outputs.TryGetValue(i, out var o))
                        R.ReturnValue(ps[i].Ordinal, ps[i].ClientName ?? ps[i].Name, o.type, o.value);
                }
                return !HadError;
            }
            catch (SqlError e)
            {
                ReportError(e);
                return false;
            }
        }

        // ---------------- statements ----------------
        /// <summary>Errors after which SQL Server ends only the statement, not the batch.</summary>
        static readonly HashSet<int> StatementErrors = new HashSet<int> { 2627, 2601, 515, 547, 8152, 3902, 3903, 2714, 3701, 1750, 4902 };

        Flow Run(List<Stmt> stmts)
        {
            foreach (var s in stmts)
            {
                Flow f;
                try { f = RunOne(s); }
                catch (SqlError e) when (_tryDepth == 0 && StatementErrors.Contains(e.Number))
                {
                    ReportError(e);
                    continue;
                }
                if (!(s is IfStmt || s is WhileStmt || s is BlockStmt || s is TryCatchStmt)) S.ErrorNumber = 0;
                if (f != Flow.Normal) return f;
            }
            return Flow.Normal;
        }

        Flow RunOne(Stmt s)
        {
            if (s == null) return Flow.Normal;
            _line = s.Line;
            try
            {
                return RunInner(s);
            }
            catch (SqlError) { throw; }
            catch (SqliteException e) { throw MapError(e); }
            catch (Exception e) when (!(e is OutOfMemoryException))
            {
                throw new SqlError(50000, "Stand-in failure: " + e.Message);
            }
        }

        public static SqlError MapError(SqliteException e)
        {
            var le = Functions.LastError;
            Functions.LastError = null;
            if (le != null && e.Message.Contains(le.Message)) return le;
            string m = e.Message;
            int i = m.IndexOf(": ", StringComparison.Ordinal);
            string msg = m.StartsWith("SQLite Error") && i > 0 ? m.Substring(i + 2).Trim('\'', ' ', '.') : m;
            if (msg.StartsWith("UNIQUE constraint failed"))
            {
                string t = msg.Substring(msg.IndexOf(':') + 1).Trim().Split('.')[0];
                // Every SQLite unique failure becomes error 2627 naming a primary key PK_<table>,
                // unlike SQL Server, which raises 2601 for a unique index and names the real
                // constraint, calling it a UNIQUE KEY constraint where it is one.
                return new SqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{t}'. Cannot insert duplicate key in object 'dbo.{t}'.", 14);
            }
            if (msg.StartsWith("NOT NULL constraint failed"))
            {
                var parts = msg.Substring(msg.IndexOf(':') + 1).Trim().Split('.');
                return new SqlError(515, $"Cannot insert the value NULL into column '{parts.Last()}', table 'dbo.{parts[0]}'; column does not allow nulls. INSERT fails.");
            }
            if (msg.StartsWith("no such table:")) return new SqlError(208, $"Invalid object name '{msg.Substring(14).Trim().Replace("main.", "")}'.");
            if (msg.StartsWith("no such column:")) return new SqlError(207, $"Invalid column name '{msg.Substring(15).Trim()}'.");
            if (msg.StartsWith("no such function:")) return new SqlError(195, $"'{msg.Substring(17).Trim()}' is not a recognized built-in function name.");
            if (msg.Contains("database is locked") || e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6)
                return new SqlError(1222, "Lock request time out period exceeded.");
            if (msg.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + msg, 15);
            return new SqlError(50000, msg);
        }

        Flow RunInner(Stmt s)
        {
            switch (s)
            {
                case SelectStmt q: RunSelect(q); return Flow.Normal;
                case InsertStmt ins: RunInsert(ins); return Flow.Normal;
                case UpdateStmt u: RunUpdate(u); return Flow.Normal;
                case DeleteStmt d: RunDelete(d); return Flow.Normal;
                case TruncateStmt t: RunTruncate(t); return Flow.Normal;
                case CreateTableStmt ct: Ddl.CreateTable(this, S, ct); return Flow.Normal;
                case AlterTableStmt at: Ddl.AlterTable(this, S, at); return Flow.Normal;
                case CreateViewStmt cv: Ddl.CreateView(this, S, cv); return Flow.Normal;
                case CreateProcStmt cp: Ddl.CreateProc(S, cp); return Flow.Normal;
                case DropStmt ds: Ddl.Drop(S, ds); return Flow.Normal;
                case CreateIndexStmt ci: Ddl.CreateIndex(S, ci); return Flow.Normal;
                case DeclareStmt dc: RunDeclare(dc); return Flow.Normal;
                case SetVarStmt sv: RunSetVar(sv); return Flow.Normal;
                case SetOptionStmt so: RunSetOption(so); return Flow.Normal;
                case IfStmt ifs:
                    if (EvalBool(ifs.Cond)) return RunOne(ifs.Then);
                    return ifs.Else != null ? RunOne(ifs.Else) : Flow.Normal;
                case WhileStmt ws:
                {
                    while (EvalBool(ws.Cond))
                    {
                        var f = RunOne(ws.Body);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    return Flow.Normal;
                }
                case BlockStmt b: return Run(b.Body);
                case TryCatchStmt tc:
                {
                    _tryDepth++;
                    try { var f = Run(tc.Try); _tryDepth--; return f; }
                    catch (SqlError e)
                    {
                        _tryDepth--;
                        _catchMessage = e.Message; _catchNumber = e.Number;
                        S.ErrorNumber = e.Number;
                        return Run(tc.Catch);
                    }
                }
                case ReturnStmt rs when _inFunction:
                    if (rs.Value != null) (_fnResult, _fnResultType) = Eval(rs.Value);
                    return Flow.Return;
                case ReturnStmt rs:
                    _returnValue = rs.Value != null ? Convert.ToInt32(Conv.Cast(Eval(rs.Value).value, null, SqlType.Int) ?? 0L) : 0;
                    return Flow.Return;
                case BreakStmt _: return Flow.Break;
                case ContinueStmt _: return Flow.Continue;
                case PrintStmt ps:
                {
                    var (v, t) = Eval(ps.Value);
                    // The message is sent whole, unlike SQL Server, which cuts PRINT output at
                    // 8,000 bytes or 4,000 Unicode characters.
                    R.Message(new SqlError(0, Conv.ToStringValue(v, t) ?? "", 0), false, _procName, _line);
                    return Flow.Normal;
                }
                case RaiseErrorStmt re: RunRaiseError(re); return Flow.Normal;
                case TransactionStmt tr: RunTransaction(tr); return Flow.Normal;
                case UseStmt us:
                {
                    if (!S.Engine.Exists(us.Database)) throw new SqlError(911, $"Database '{us.Database}' does not exist. Make sure that the name is entered correctly.");
                    string old = S.CurrentDatabase;
                    S.Connection(us.Database);
                    S.CurrentDatabase = us.Database;
                    R.EnvChange(1, us.Database, old);
                    R.Message(new SqlError(5701, $"Changed database context to '{us.Database}'.", 0, 1), false, _procName, _line);
                    return Flow.Normal;
                }
                case BackupStmt bs: Ddl.BackupRestore(this, S, bs, R); return Flow.Normal;
                case ExecStmt ex: RunExec(ex); return Flow.Normal;
                case NoopStmt _: return Flow.Normal;
            }
            throw new SqlError(102, "Statement not supported by the stand-in: " + s.GetType().Name, 15);
        }

        // ---------------- expressions ----------------
        public (object value, SqlType type) Eval(Expr e)
        {
            switch (e)
            {
                case LiteralExpr l: return (l.Value, l.Type);
                case VarExpr v when !v.Name.StartsWith("@@"):
                    if (F.Vars.TryGetValue(v.Name, out var vr)) return (vr.Value, vr.Type);
                    throw new SqlError(137, $"Must declare the scalar variable \"{v.Name}\".", 15);
            }
            var tr = new Translator(this);
            string sql = tr.E(e, null, out var t);
            using var cmd = Command("SELECT " + sql, tr);
            object r = cmd.ExecuteScalar();
            return (r is DBNull ? null : r, t);
        }

        bool EvalBool(Expr e)
        {
            var tr = new Translator(this);
            string sql = tr.Bool(e, null);
            using var cmd = Command($"SELECT CASE WHEN {sql} THEN 1 ELSE 0 END", tr);
            return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
        }

        public SqliteCommand Command(string sql, Translator tr)
        {
            var cmd = S.Con.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 0;
            if (tr != null)
                foreach (var kv in tr.Params)
                    cmd.Parameters.AddWithValue(kv.Key, VarValue(kv.Value) ?? DBNull.Value);
            return cmd;
        }

        object VarValue(string name)
        {
            switch (name)
            {
                case "@@identity": return S.Identity;
                case "@@rowcount": return S.RowCount;
                case "@@error": return (long)S.ErrorNumber;
                case "@@trancount": return (long)S.TranCount;
                case "@@spid": return (long)S.Spid;
                case "@@error_message": return _catchMessage;
                case "@@error_number": return _catchNumber == 0 ? null : (object)(long)_catchNumber;
                // Only 1 or 0 is given here, unlike SQL Server's XACT_STATE(), which also gives -1
                // for an uncommittable transaction.
                case "@@xact_state": return S.TranCount > 0 ? 1L : 0L;
            }
            if (F.Vars.TryGetValue(name, out var v)) return v.Value;
            throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        }

        void Assign(string name, object value, SqlType from, string op = "=")
        {
            if (!F.Vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
            if (op != "=")
            {
                // @v += x
                var tr = new Translator(this);
                var expr = new BinaryExpr { Op = op.Substring(0, 1), L = new VarExpr { Name = name }, R = new LiteralExpr { Value = value, Type = from ?? Conv.Guess(value) } };
                var (nv, nt) = Eval(expr);
                value = nv; from = nt;
            }
            v.Value = Conv.Cast(value, from, v.Type);
        }

        // ---------------- SELECT ----------------
        void RunSelect(SelectStmt q)
        {
            if (q.Into != null) { RunSelectInto(q); return; }
            var tr = new Translator(this);
            var plan = tr.Select(q, null, true);
            bool assign = q.Items.Any(i => i.AssignVar != null);
            if (S.FmtOnly) { if (assign) return; plan.Sql = "SELECT * FROM (" + plan.Sql + ") LIMIT 0"; }
            using var cmd = Command(plan.Sql, tr);
            if (S.Engine.Settings.LogStatements) Console.Error.WriteLine($"[{S.Spid}]   sqlite: {Shorten(plan.Sql)}");
            using var rd = cmd.ExecuteReader();
            if (assign)
            {
                long n = 0;
                var values = new object[rd.FieldCount];
                bool any = false;
                while (rd.Read())
                {
                    rd.GetValues(values);
                    any = true;
                    n++;
                    for (int i = 0; i < q.Items.Count && i < values.Length; i++)
                    {
                        var it = q.Items[i];
                        if (it.AssignVar == null) continue;
                        object v = values[i] is DBNull ? null : values[i];
                        Assign(it.AssignVar, v, plan.Cols[i].Type, it.AssignOp ?? "=");
                    }
                }
                S.RowCount = n;
                return;
            }
            var rows = new List<object[]>();
            while (rd.Read())
            {
                var values = new object[rd.FieldCount];
                rd.GetValues(values);
                rows.Add(values);
            }
            var cols = ResolveColumns(plan.Cols, rd, rows);
            SendRows(cols, rows);
            S.RowCount = rows.Count;
        }

        public void SendRows(List<OutCol> cols, List<object[]> rows)
        {
            var clientRows = new List<object[]>(rows.Count);
            foreach (var r in rows)
            {
                var cv = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    object v = i < r.Length ? r[i] : null;
                    if (v is DBNull) v = null;
                    cv[i] = ToClientLenient(v, cols[i].Type);
                }
                clientRows.Add(cv);
            }
            FitTypes(cols, clientRows);
            R.Metadata(cols);
            foreach (var r in clientRows) R.Row(r);
            R.Done((ushort)(DoneStatus.More | (S.NoCount ? 0 : DoneStatus.Count) | (S.TranCount > 0 ? DoneStatus.InXact : 0)), DoneStatus.CmdSelect, rows.Count, InProc);
        }

        static object ToClientLenient(object v, SqlType t)
        {
            if (v == null) return null;
            try { return Conv.ToClient(v, t); }
            catch (SqlError)
            {
                if (v is string s && s.Trim().Length == 0 && (t.IsNumeric)) return Conv.ToClient(0L, t);
                throw;
            }
        }

        /// <summary>Widens declared lengths and precisions to fit the values actually sent.</summary>
        static void FitTypes(List<OutCol> cols, List<object[]> rows)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                var t = cols[i].Type;
                if (t.Kind == TK.Decimal)
                {
                    int need = t.Precision;
                    foreach (var r in rows)
                        if (r[i] is decimal d)
                        {
                            decimal a = Math.Abs(Math.Truncate(d));
                            int digits = a == 0 ? 1 : a.ToString(CultureInfo.InvariantCulture).Length;
                            need = Math.Max(need, digits + t.Scale);
                        }
                    if (need > t.Precision) cols[i].Type = SqlType.Decimal(Math.Min(38, need), t.Scale);
                }
                else if ((t.Kind == TK.VarChar || t.Kind == TK.Char || t.Kind == TK.NVarChar || t.Kind == TK.NChar || t.Kind == TK.VarBinary || t.Kind == TK.Binary) && t.Length >= 0)
                {
                    int max = t.Length;
                    foreach (var r in rows)
                    {
                        if (r[i] is string s) max = Math.Max(max, t.IsUnicode ? s.Length : Conv.Text936.GetByteCount(s));
                        else if (r[i] is byte[] b) max = Math.Max(max, b.Length);
                    }
                    if (max > t.Length)
                    {
                        var kind = t.Kind == TK.Char ? TK.VarChar : t.Kind == TK.NChar ? TK.NVarChar : t.Kind == TK.Binary ? TK.VarBinary : t.Kind;
                        int lim = t.IsUnicode ? 4000 : 8000;
                        cols[i].Type = new SqlType(kind, max > lim ? -1 : max);
                    }
                }
            }
        }

        static readonly HashSet<string> AffinityNames = new HashSet<string>(StringComparer.Ordinal) { "INTEGER", "REAL", "TEXT", "BLOB", "NUMERIC", "" };

        public static List<OutCol> ResolveColumns(List<OutCol> planCols, SqliteDataReader rd, List<object[]> rows)
        {
            var cols = new List<OutCol>();
            bool positional = planCols.Count == rd.FieldCount && !planCols.Any(c => c.Name == "*");
            for (int i = 0; i < rd.FieldCount; i++)
            {
                var oc = positional ? new OutCol { Name = planCols[i].Name, Type = planCols[i].Type, Table = planCols[i].Table } : new OutCol { Name = rd.GetName(i) };
                if (oc.Type == null || oc.Type.Kind == TK.SqlVariant)
                {
                    string decl = null;
                    try { decl = rd.GetDataTypeName(i); } catch { }
                    if (decl != null && !AffinityNames.Contains(decl)) oc.Type = SqlType.Parse(decl);
                    else oc.Type = GuessColumn(rows, i);
                }
                if (oc.Type.Kind == TK.Null) oc.Type = SqlType.Int;
                cols.Add(oc);
            }
            return cols;
        }

        static SqlType GuessColumn(List<object[]> rows, int i)
        {
            bool anyLong = false, anyDouble = false, anyString = false, anyBlob = false, big = false;
            int maxLen = 1;
            foreach (var r in rows)
            {
                switch (r[i])
                {
                    case long l: anyLong = true; if (l < int.MinValue || l > int.MaxValue) big = true; break;
                    case double _: anyDouble = true; break;
                    case string s: anyString = true; maxLen = Math.Max(maxLen, Conv.Text936.GetByteCount(s)); break;
                    case byte[] b: anyBlob = true; maxLen = Math.Max(maxLen, b.Length); break;
                }
            }
            if (anyString) return SqlType.VarChar(maxLen > 8000 ? -1 : Math.Max(maxLen, 1));
            if (anyBlob) return new SqlType(TK.VarBinary, maxLen > 8000 ? -1 : maxLen);
            if (anyDouble) return SqlType.Float;
            if (anyLong) return big ? SqlType.BigInt : SqlType.Int;
            return SqlType.Int;
        }

        void RunSelectInto(SelectStmt q)
        {
            var tr = new Translator(this);
            string into = q.Into;
            q.Into = null;
            var plan = tr.Select(q, null, true, false, true);
            q.Into = into;
            var ct = new CreateTableStmt { Name = into };
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < plan.Cols.Count; i++)
            {
                string n = string.IsNullOrEmpty(plan.Cols[i].Name) ? "__c" + i : plan.Cols[i].Name;
                if (!seen.Add(n)) throw new SqlError(2705, $"Column names in each table must be unique. Column name '{n}' in table '{into}' is specified more than once.");
                var t = plan.Cols[i].Type ?? SqlType.VarChar8000;
                if (t.Kind == TK.Null) t = SqlType.Int;
                ct.Columns.Add(new ColumnDef { Name = n, Type = t });
            }
            Ddl.CreateTable(this, S, ct);
            var meta = into.StartsWith("#") ? S.FindTemp(into) : S.Catalog.Find(into);
            string sql = $"INSERT INTO {Translator.Q(Translator.TableSqlName(meta))} SELECT * FROM ({plan.Sql})";
            using var cmd = Command(sql, tr);
            long n2 = cmd.ExecuteNonQuery();
            S.RowCount = n2;
            R.Done((ushort)(DoneStatus.More | (S.NoCount ? 0 : DoneStatus.Count)), DoneStatus.CmdSelect, n2, InProc);
        }

        // ---------------- DML ----------------
        void DmlDone(ushort cmd, long n)
        {
            S.RowCount = n;
            R.Done((ushort)(DoneStatus.More | (S.NoCount ? 0 : DoneStatus.Count) | (S.TranCount > 0 ? DoneStatus.InXact : 0)), cmd, n, InProc);
        }

        void RunInsert(InsertStmt ins)
        {
            if (ins.Target is OpenDataSourceTable od) { if (S.FmtOnly) return; long n0 = Excel.InsertInto(this, S, od, ins); DmlDone(DoneStatus.CmdInsert, n0); return; }
            var tr = new Translator(this);
            string sql;
            ObjectMeta meta;
            if (ins.Exec != null)
            {
                // INSERT ... EXEC: run the procedure, keep its rows, insert them
                var cap = new CaptureResults();
                var inner = new Interpreter(S, cap) { F = F, _depth = _depth + 1, _rpc = _rpc };
                inner.RunExec(ins.Exec);
                var rowsets = cap.Sets.Where(x => x.cols.Count > 0).ToList();
                var rows = rowsets.SelectMany(x => x.rows).ToList();
                int ncol = ins.Columns?.Count ?? -1;
                if (rowsets.Count == 0) { DmlDone(DoneStatus.CmdInsert, 0); return; }
                var cols = rowsets[0].cols;
                string tmp = "#__insexec";
                Session.Exec(S.Con, $"DROP TABLE IF EXISTS temp.{Translator.Q(tmp)}; CREATE TEMP TABLE {Translator.Q(tmp)}({string.Join(", ", cols.Select((c, i) => Translator.Q("__c" + i)))})");
                foreach (var r in rows)
                {
                    using var ic = S.Con.CreateCommand();
                    ic.CommandText = $"INSERT INTO {Translator.Q(tmp)} VALUES({string.Join(", ", cols.Select((c, i) => "@v" + i))})";
                    for (int i = 0; i < cols.Count; i++) ic.Parameters.AddWithValue("@v" + i, Conv.FromClient(i < r.Length ? r[i] : null) ?? DBNull.Value);
                    ic.ExecuteNonQuery();
                }
                sql = tr.Insert(ins, null, out meta, $"SELECT * FROM {Translator.Q(tmp)}", cols);
                long n1;
                using (var cmd1 = Command(sql, tr)) n1 = cmd1.ExecuteNonQuery();
                Session.Exec(S.Con, $"DROP TABLE IF EXISTS temp.{Translator.Q(tmp)}");
                if (meta.IdentityColumn != null && n1 > 0) S.Identity = LastRowId();
                DmlDone(DoneStatus.CmdInsert, n1);
                return;
            }
            sql = tr.Insert(ins, null, out meta);
            if (S.FmtOnly) { Explain(sql, tr); return; }
            if (S.Engine.Settings.LogStatements) Console.Error.WriteLine($"[{S.Spid}]   sqlite: {Shorten(sql)}");
            long n;
            using (var cmd = Command(sql, tr)) n = cmd.ExecuteNonQuery();
            if (meta.IdentityColumn != null && n > 0) S.Identity = LastRowId();
            DmlDone(DoneStatus.CmdInsert, n);
        }

        /// <summary>Under SET FMTONLY ON a statement is compiled but not run.</summary>
        void Explain(string sql, Translator tr)
        {
            using var cmd = Command("EXPLAIN " + sql, tr);
            using var rd = cmd.ExecuteReader();
        }

        long LastRowId()
        {
            using var cmd = S.Con.CreateCommand();
            cmd.CommandText = "SELECT last_insert_rowid()";
            return (long)cmd.ExecuteScalar();
        }

        void RunUpdate(UpdateStmt u)
        {
            if (u.Target is OpenDataSourceTable) throw new SqlError(7390, "Updating an OPENDATASOURCE sheet is not supported by the stand-in.");
            var tr = new Translator(this);
            string sql = tr.Update(u, null, out _);
            if (S.FmtOnly) { Explain(sql, tr); return; }
            if (S.Engine.Settings.LogStatements) Console.Error.WriteLine($"[{S.Spid}]   sqlite: {Shorten(sql)}");
            long n;
            using (var cmd = Command(sql, tr)) n = cmd.ExecuteNonQuery();
            DmlDone(DoneStatus.CmdUpdate, n);
        }

        void RunDelete(DeleteStmt d)
        {
            var tr = new Translator(this);
            string sql = tr.Delete(d, null, out _);
            if (S.FmtOnly) { Explain(sql, tr); return; }
            long n;
            using (var cmd = Command(sql, tr)) n = cmd.ExecuteNonQuery();
            DmlDone(DoneStatus.CmdDelete, n);
        }

        void RunTruncate(TruncateStmt t)
        {
            if (S.FmtOnly) return;
            var meta = t.Table.StartsWith("#") ? S.FindTemp(t.Table) : S.Catalog.Find(t.Table);
            if (meta == null || meta.Type != "U") throw new SqlError(4701, $"Cannot find the object \"{t.Table}\" because it does not exist or you do not have permissions.");
            string q = Translator.Q(Translator.TableSqlName(meta));
            Session.Exec(S.Con, $"DELETE FROM {q}");
            var id = meta.IdentityColumn;
            if (id != null && !meta.IsTemp)
            {
                using var cmd = S.Con.CreateCommand();
                cmd.CommandText = "DELETE FROM sqlite_sequence WHERE name = @n";
                cmd.Parameters.AddWithValue("@n", meta.Name);
                cmd.ExecuteNonQuery();
                if (id.Seed != 1)
                {
                    cmd.CommandText = "INSERT INTO sqlite_sequence(name, seq) VALUES(@n, @s)";
                    cmd.Parameters.AddWithValue("@s", id.Seed - 1);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // ---------------- variables and options ----------------
        void RunDeclare(DeclareStmt d)
        {
            if (d.TableVar != null)
            {
                d.TableDef.Name = d.TableVar;
                Ddl.CreateTable(this, S, d.TableDef, tableVar: true);
                F.TableVars.Add(d.TableVar);
                return;
            }
            foreach (var (name, type, init) in d.Vars)
            {
                if (F.Vars.ContainsKey(name)) throw new SqlError(134, $"The variable name '{name}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15);
                var v = new Variable { Type = type };
                F.Vars[name] = v;
                if (init != null)
                {
                    var (val, t) = Eval(init);
                    v.Value = Conv.Cast(val, t, type);
                }
            }
        }

        void DropTableVars(Frame f)
        {
            foreach (var tv in f.TableVars)
            {
                try { Ddl.DropTemp(S, "#" + tv); } catch { }
            }
            f.TableVars.Clear();
        }

        void RunSetVar(SetVarStmt sv)
        {
            var (v, t) = Eval(sv.Value);
            Assign(sv.Var, v, t, sv.Op);
            S.RowCount = 1;
        }

        void RunSetOption(SetOptionStmt so)
        {
            foreach (var opt in so.Option.Split(','))
            {
                switch (opt)
                {
                    case "nocount": S.NoCount = so.Value == "on"; break;
                    case "dateformat": S.DateFormat = so.Value; break;
                    case "rowcount": long.TryParse(so.Value, out S.RowCountLimit); break;
                    case "fmtonly": S.FmtOnly = so.Value == "on"; break;
                    // Options such as XACT_ABORT and IDENTITY_INSERT are accepted and ignored,
                    // unlike SQL Server, where XACT_ABORT ON makes most run-time errors roll back
                    // the transaction and end the batch.
                    default: break; // ANSI options, XACT_ABORT, LANGUAGE, isolation, IDENTITY_INSERT ...
                }
            }
        }

        void RunRaiseError(RaiseErrorStmt re)
        {
            // THROW with no arguments is also accepted outside a CATCH block, raising 50000 with
            // an empty message when nothing was caught, unlike SQL Server, which rejects a bare
            // THROW there.
            if (re.Args.Count == 0)
            {
                // THROW; re-raises the caught error
                throw new SqlError(_catchNumber == 0 ? 50000 : _catchNumber, _catchMessage ?? "");
            }
            var vals = re.Args.Select(a => Eval(a)).ToList();
            string msg = Conv.ToStringValue(vals[0].value, vals[0].type) ?? "";
            int number = 50000;
            // A numeric first argument gives the text "Error n" here, unlike SQL Server, which
            // takes the message text for that number from sys.messages.
            if (vals[0].value is long num) { number = (int)num; msg = $"Error {num}"; }
            int sev = vals.Count > 1 ? Convert.ToInt32(Conv.Cast(vals[1].value, vals[1].type, SqlType.Int) ?? 16L) : 16;
            int state = vals.Count > 2 ? Convert.ToInt32(Conv.Cast(vals[2].value, vals[2].type, SqlType.Int) ?? 1L) : 1;
            if (re.Args.Count == 4 && re.Args[3] != null && vals.Count == 4 && sev == 16 && vals[3].value is long thrownNumber && re.Args[1] is LiteralExpr)
            {
                // THROW number, message, state
                number = (int)thrownNumber;
            }
            else
            {
                // printf-style substitution
                var sb = new StringBuilder();
                int ai = 3;
                for (int i = 0; i < msg.Length; i++)
                {
                    if (msg[i] == '%' && i + 1 < msg.Length)
                    {
                        int j = i + 1;
                        while (j < msg.Length && "-+ 0#123456789.".IndexOf(msg[j]) >= 0) j++;
                        // Flags, width and precision are skipped and never applied, so '%5d' with
                        // 7 gives "7", unlike RAISERROR in SQL Server, which pads it to width 5.
                        if (j < msg.Length && "sdiuxXoc".IndexOf(msg[j]) >= 0)
                        {
                            sb.Append(ai < vals.Count ? Conv.ToStringValue(vals[ai].value, vals[ai].type) ?? "(null)" : "(null)");
                            ai++;
                            i = j;
                            continue;
                        }
                        if (msg[j < msg.Length ? j : i] == '%') { sb.Append('%'); i = j; continue; }
                    }
                    sb.Append(msg[i]);
                }
                msg = sb.ToString();
            }
            // Severity is only clamped to 0 through 25, so severities of 20 and up do not end the
            // connection here, unlike SQL Server, which closes it.
            var err = new SqlError(number, msg, (byte)Math.Max(0, Math.Min(25, sev)), (byte)Math.Max(0, Math.Min(255, state)));
            if (sev > 10)
            {
                if (_tryDepth > 0 || re.Args.Count == 4) throw err;
                S.ErrorNumber = number;
                R.Message(err, true, _procName, _line);
            }
            else R.Message(err, false, _procName, _line);
        }

        void RunTransaction(TransactionStmt tr)
        {
            switch (tr.Kind)
            {
                case "BEGIN": S.BeginTran(R); break;
                case "COMMIT": S.Commit(R); break;
                case "ROLLBACK":
                    if (tr.Name != null && S.TranCount > 0 && SavepointExists(tr.Name))
                    {
                        Session.Exec(S.TranConnection, "ROLLBACK TO " + Translator.Q(tr.Name));
                        break;
                    }
                    // Any name not saved here rolls back the whole transaction, unlike SQL Server,
                    // which raises error 6401 when the name matches neither a savepoint nor the
                    // outermost BEGIN TRANSACTION.
                    S.RollbackAll(R);
                    break;
                case "SAVE":
                    if (S.TranCount == 0) throw new SqlError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                    Session.Exec(S.TranConnection, "SAVEPOINT " + Translator.Q(tr.Name));
                    _savepoints.Add(tr.Name);
                    break;
            }
        }

        readonly HashSet<string> _savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        bool SavepointExists(string n) => _savepoints.Contains(n);

        // ---------------- EXEC and procedures ----------------
        public sealed class ExecArgValue
        {
            public string Name; public object Value; public SqlType Type; public bool Output; public bool Default;
            public string TargetVar;
        }

        void RunExec(ExecStmt ex)
        {
            if (ex.Dynamic != null)
            {
                var (v, t) = Eval(ex.Dynamic);
                string sql = Conv.ToStringValue(v, t) ?? "";
                RunDynamic(sql, new Frame());
                return;
            }
            string proc = ex.Proc;
            if (ex.ProcVar != null)
            {
                var (pv, pt) = Eval(new VarExpr { Name = ex.ProcVar });
                proc = Conv.ToStringValue(pv, pt);
            }
            var args = new List<ExecArgValue>();
            foreach (var a in ex.Args)
            {
                var av = new ExecArgValue { Name = a.Name, Output = a.Output, Default = a.Default };
                if (!a.Default)
                {
                    var (v, t) = Eval(a.Value);
                    av.Value = v; av.Type = t;
                    if (a.Output && a.Value is VarExpr ve) av.TargetVar = ve.Name;
                }
                args.Add(av);
            }
            string lname = proc.ToLowerInvariant();
            if (lname == "sp_executesql")
            {
                if (args.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                string stmt = Conv.ToStringValue(args[0].Value, args[0].Type);
                var decls = args.Count > 1 && args[1].Value != null ? Parser.ParseParamDecls(Conv.ToStringValue(args[1].Value, args[1].Type)) : new List<ProcParam>();
                var frame = new Frame();
                var actual = args.Skip(2).ToList();
                for (int i = 0; i < decls.Count; i++)
                {
                    var d = decls[i];
                    var a = actual.FirstOrDefault(x => x.Name == d.Name) ?? (i < actual.Count && actual[i].Name == null ? actual[i] : null);
                    frame.Vars[d.Name] = new Variable { Type = d.Type, Value = a == null || a.Default ? null : Conv.Cast(a.Value, a.Type, d.Type) };
                }
                RunDynamic(stmt, frame);
                foreach (var a in actual.Where(x => x.Output && x.TargetVar != null))
                {
                    var d = decls.FirstOrDefault(x => x.Name == a.Name);
                    if (d != null) Assign(a.TargetVar, frame.Vars[d.Name].Value, d.Type);
                }
                if (ex.ReturnVar != null) Assign(ex.ReturnVar, 0L, SqlType.Int);
                return;
            }
            int status = CallProcedure(proc, args, out var outputs);
            for (int i = 0; i < args.Count; i++)
                if (args[i].TargetVar != null && outputs.TryGetValue(i, out var o))
                    Assign(args[i].TargetVar, o.value, o.type);
            if (ex.ReturnVar != null) Assign(ex.ReturnVar, (long)status, SqlType.Int);
        }

        void RunDynamic(string sql, Frame frame)
        {
            var stmts = Parser.ParseBatch(sql);
            var saved = F; var savedProc = _procName;
            F = frame;
            _depth++;
            try { Run(stmts); }
            finally { _depth--; F = saved; _procName = savedProc; DropTableVars(frame); }
        }

        public CreateProcStmt ParseProc(ObjectMeta meta)
        {
            lock (ProcCache)
            {
                if (ProcCache.TryGetValue(meta.Definition, out var p)) return p;
            }
            var stmts = Parser.ParseBatch(meta.Definition);
            var def = stmts.OfType<CreateProcStmt>().FirstOrDefault() ?? throw new SqlError(2812, $"Could not find stored procedure '{meta.Name}'.");
            lock (ProcCache) ProcCache[meta.Definition] = def;
            return def;
        }

        /// <summary>Calls a procedure (system or user); outputs are keyed by argument index.</summary>
        public int CallProcedure(string proc, List<ExecArgValue> args, out Dictionary<int, (object value, SqlType type)> outputs)
        {
            outputs = new Dictionary<int, (object, SqlType)>();
            string name = proc;
            int dot = name.LastIndexOf('.');
            if (dot >= 0) name = name.Substring(dot + 1);
            name = name.Trim('[', ']');
            string lname = name.ToLowerInvariant();
            switch (lname)
            {
                case "xp_makecab": case "xp_unpackcab":
                    return Cab.Run(this, S, lname, args, R);
                case "sp_addextendedproperty": case "sp_updateextendedproperty": case "sp_dropextendedproperty":
                case "sp_refreshview": case "sp_recompile": case "sp_dboption": case "sp_configure": case "sp_changedbowner":
                case "sp_addlogin": case "sp_adduser": case "sp_grantdbaccess": case "sp_addrolemember": case "sp_droplogin": case "sp_dropuser":
                case "sp_bindefault": case "sp_unbindefault": case "sp_bindrule": case "sp_settriggerorder": case "sp_defaultdb": case "sp_password":
                    // These system procedures do nothing and return 0, unlike SQL Server, where
                    // they change logins, users, options or object metadata.
                    return 0;
                case "sp_rename":
                    Ddl.Rename(this, S, args.Select(a => Conv.ToStringValue(a.Value, a.Type)).ToList());
                    return 0;
                case "sp_helptext":
                {
                    var m = S.Catalog.Find(Conv.ToStringValue(args[0].Value, args[0].Type)?.Split('.').Last().Trim('[', ']'));
                    if (m?.Definition == null) throw new SqlError(15009, "The object does not exist in the database.");
                    // Definition lines are sent whole, unlike SQL Server's sp_helptext, which
                    // wraps lines longer than 255 characters; SendRows then widens the declared
                    // nvarchar(255) to fit.
                    var lines = m.Definition.Replace("\r\n", "\n").Split('\n').Select(l => new object[] { l + "\r\n" }).ToList();
                    SendRows(new List<OutCol> { new OutCol { Name = "Text", Type = SqlType.NVarChar(255) } }, lines);
                    return 0;
                }
            }
            var meta = S.Catalog.Find(name);
            if (meta == null || meta.Type != "P")
                throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
            var def = ParseProc(meta);
            var frame = new Frame();
            var bound = new bool[def.Params.Count];
            var argFor = new int[def.Params.Count];
            for (int i = 0; i < argFor.Length; i++) argFor[i] = -1;
            int pos = 0;
            for (int ai = 0; ai < args.Count; ai++)
            {
                var a = args[ai];
                int pi;
                if (a.Name == null)
                {
                    pi = pos++;
                    if (pi >= def.Params.Count) throw new SqlError(8144, $"Procedure or function {name} has too many arguments specified.");
                }
                else
                {
                    pi = def.Params.FindIndex(p => p.Name == a.Name);
                    if (pi < 0) throw new SqlError(8145, $"{a.Name} is not a parameter for procedure {name}.");
                }
                argFor[pi] = ai;
            }
            for (int pi = 0; pi < def.Params.Count; pi++)
            {
                var p = def.Params[pi];
                var v = new Variable { Type = p.Type };
                int ai = argFor[pi];
                if (ai >= 0 && !args[ai].Default)
                    v.Value = Conv.Cast(args[ai].Value, args[ai].Type, p.Type);
                else if (p.Default != null)
                {
                    var (dv, dt) = Eval(p.Default);
                    v.Value = Conv.Cast(dv, dt, p.Type);
                }
                else if (ai < 0 || args[ai].Default)
                {
                    if (!(ai >= 0 && args[ai].Output))
                        throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{p.Name}', which was not supplied.");
                }
                frame.Vars[p.Name] = v;
            }
            var saved = F; var savedProc = _procName; int savedRet = _returnValue;
            F = frame; _procName = name; _depth++; _returnValue = 0;
            int status;
            try
            {
                Run(def.Body);
                status = _returnValue;
            }
            finally
            {
                F = saved; _procName = savedProc; _depth--;
                _returnValue = savedRet;
                DropTableVars(frame);
            }
            for (int pi = 0; pi < def.Params.Count; pi++)
            {
                int ai = argFor[pi];
                if (ai >= 0 && def.Params[pi].Output && args[ai].Output)
                    outputs[ai] = (frame.Vars[def.Params[pi].Name].Value, def.Params[pi].Type);
            }
            return status;
        }

        /// <summary>Runs a scalar user function from inside a query.</summary>
        public object CallUserFunction(string name, object[] args)
        {
            var meta = S.Catalog.Find(name);
            if (meta == null || meta.Type != "FN") throw new SqlError(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{name}\", or the name is ambiguous.");
            var def = ParseProc(meta);
            F = new Frame();
            for (int i = 0; i < def.Params.Count; i++)
                F.Vars[def.Params[i].Name] = new Variable { Type = def.Params[i].Type, Value = i < args.Length ? Conv.Cast(args[i], null, def.Params[i].Type) : null };
            _depth++;
            _procName = name;
            _returnValue = 0;
            _fnResult = null;
            _inFunction = true;
            Run(def.Body);
            return Conv.Cast(_fnResult, _fnResultType, def.Returns);
        }
        object _fnResult; SqlType _fnResultType; bool _inFunction;
    }

    /// <summary>Keeps the result sets of a procedure run by INSERT ... EXEC.</summary>
    public sealed class CaptureResults : IResults
    {
        public readonly List<(List<OutCol> cols, List<object[]> rows)> Sets = new List<(List<OutCol>, List<object[]>)>();
        public void Metadata(List<OutCol> cols) => Sets.Add((cols, new List<object[]>()));
        public void Row(object[] values) => Sets[Sets.Count - 1].rows.Add(values);
        public void Done(ushort status, ushort curCmd, long count, bool inProc) { }
        /// <summary>
        /// Messages from a procedure run by INSERT ... EXEC, including PRINT output and RAISERROR
        /// that does not throw, are dropped, unlike SQL Server, which still sends them to the
        /// client.
        /// </summary>
        public void Message(SqlError e, bool isError, string proc, int line) { }
        public void ReturnStatus(int v) { }
        public void ReturnValue(int ordinal, string name, SqlType type, object value) { }
        public void EnvChange(byte type, string newValue, string oldValue) { }
        public void TranChange(byte type, long descriptor) { }
    }
}
