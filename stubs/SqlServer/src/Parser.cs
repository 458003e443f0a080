// Stand-in for Microsoft SQL Server (stubs/SqlServer): the T-SQL parser, for the subset the
// program and its schema script use (statements may run together without separators).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class Parser
    {
        readonly List<Token> _t;
        readonly string _src;
        int _p;

        static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "add","all","alter","and","any","as","asc","backup","begin","between","break","by","case","check","close",
            "collate","commit","compute","constraint","continue","create","cross","cursor","deallocate","declare","default","delete",
            "desc","distinct","drop","else","end","escape","except","exec","execute","exists","fetch","for","foreign",
            "from","full","go","goto","grant","group","having","if","in","index","inner","insert","intersect","into","is",
            "join","key","left","like","merge","not","null","of","on","open","option","or","order","outer","over","percent",
            "pivot","primary","print","proc","procedure","raiserror","references","restore","return","revoke","right",
            "rollback","save","select","set","table","then","to","top","tran","transaction","truncate","union","unique",
            "unpivot","update","use","values","view","waitfor","when","where","while","with","throw","function","offset"
        };

        static readonly HashSet<string> StatementStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select","insert","update","delete","truncate","create","alter","drop","declare","set","if","while","begin",
            "commit","rollback","save","return","exec","execute","use","backup","restore","print","raiserror","break",
            "continue","with","go","end","else","throw","waitfor","grant","revoke","deny","open","close","fetch","deallocate","merge","dbcc","checkpoint","goto"
        };

        public Parser(string sql)
        {
            _src = sql;
            _t = Lexer.Tokenize(sql);
        }

        public static List<Stmt> ParseBatch(string sql)
        {
            var p = new Parser(sql);
            return p.ParseStatements(true);
        }

        /// <summary>Parameter declarations as sp_executesql takes them: "@a int, @b varchar(50) OUTPUT".</summary>
        public static List<ProcParam> ParseParamDecls(string text)
        {
            var p = new Parser(text);
            var list = new List<ProcParam>();
            while (p.Cur.Type == TT.Var)
            {
                var prm = new ProcParam { Name = p.Next().Text.ToLowerInvariant() };
                p.Accept("as");
                prm.Type = p.ParseType();
                if (p.AcceptOp("=")) prm.Default = p.ParseUnaryPrimaryForDefault();
                if (p.Accept("output") || p.Accept("out")) prm.Output = true;
                p.Accept("readonly");
                list.Add(prm);
                if (!p.AcceptOp(",")) break;
            }
            if (!p.AtEnd) throw p.Error();
            return list;
        }

        // ---------------- helpers ----------------
        Token Cur => _t[_p];
        Token Peek(int k = 1) => _t[Math.Min(_p + k, _t.Count - 1)];
        bool AtEnd => Cur.Type == TT.End;
        Token Next() { var t = _t[_p]; if (_p < _t.Count - 1) _p++; return t; }
        bool Is(string w) => Cur.Is(w);
        bool IsOp(string o) => Cur.IsOp(o);
        bool Accept(string w) { if (Cur.Is(w)) { _p++; return true; } return false; }
        bool AcceptOp(string o) { if (Cur.IsOp(o)) { _p++; return true; } return false; }

        SqlError Error(string near = null)
        {
            var t = Cur;
            string what = near ?? (t.Type == TT.End ? "end of input" : (t.Type == TT.String ? "'" + t.Text + "'" : t.Text));
            if (t.Type == TT.End)
                return new SqlError(102, "Incorrect syntax near '" + LastText() + "'.", 15) { };
            // Every syntax error here is 102 and names the bare token text, or the last token read
            // once input has ended. SQL Server reports a reserved keyword with error 156 instead,
            // as "Incorrect syntax near the keyword".
            return new SqlError(102, $"Incorrect syntax near '{what}'.", 15);
        }
        string LastText() { int i = Math.Max(0, _p - 1); return _t[i].Text; }

        void Expect(string w) { if (!Accept(w)) throw Error(); }
        void ExpectOp(string o) { if (!AcceptOp(o)) throw Error(); }

        string Ident()
        {
            var t = Cur;
            if (t.Type == TT.Ident || t.Type == TT.QuotedIdent) { _p++; return t.Text; }
            throw Error();
        }
        bool IsIdentTok(Token t) => t.Type == TT.Ident || t.Type == TT.QuotedIdent;
        bool IsNonReservedIdent(Token t) => t.Type == TT.QuotedIdent || (t.Type == TT.Ident && !Reserved.Contains(t.Text));

        /// <summary>A multi-part name; returns the parts (empty parts kept as "").</summary>
        List<string> MultiPartName()
        {
            var parts = new List<string>();
            if (IsOp("."))
            {
                // ..name
                parts.Add("");
            }
            else parts.Add(Ident());
            while (IsOp("."))
            {
                _p++;
                if (IsOp(".")) { parts.Add(""); continue; }
                if (IsOp("*")) { parts.Add("*"); _p++; break; }
                parts.Add(Ident());
            }
            return parts;
        }

        static string ObjectName(List<string> parts) => parts[parts.Count - 1];

        string TableName()
        {
            var parts = MultiPartName();
            return JoinObjectName(parts);
        }

        /// <summary>Keeps the schema for system schemas (sys., INFORMATION_SCHEMA.), drops dbo and the database.</summary>
        public static string JoinObjectName(List<string> parts)
        {
            string name = parts[parts.Count - 1];
            if (parts.Count >= 2)
            {
                string schema = parts[parts.Count - 2];
                if (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("information_schema", StringComparison.OrdinalIgnoreCase))
                    return schema.ToLowerInvariant() + "." + name.ToLowerInvariant();
            }
            // Any schema other than sys and INFORMATION_SCHEMA is dropped, so sales.t and hr.t
            // resolve to the same name t here, while SQL Server keeps them as separate tables.
            return name;
        }

        // ---------------- statements ----------------
        public List<Stmt> ParseStatements(bool topLevel)
        {
            var list = new List<Stmt>();
            bool first = true;
            while (!AtEnd)
            {
                if (AcceptOp(";")) continue;
                if (topLevel && first && Cur.Type == TT.Ident && !StatementStarts.Contains(Cur.Text) && !Reserved.Contains(Cur.Text))
                {
                    // a batch that starts with a procedure name runs it
                    list.Add(ParseExecBody(Cur.Line));
                    first = false;
                    continue;
                }
                if (topLevel && (Is("end") || Is("else"))) throw Error();
                var s = ParseStatement();
                if (s != null) list.Add(s);
                first = false;
            }
            return list;
        }

        Stmt ParseStatement()
        {
            int line = Cur.Line;
            Stmt s = ParseStatementInner();
            if (s != null) s.Line = line;
            while (AcceptOp(";")) { }
            return s;
        }

        Stmt ParseStatementInner()
        {
            var t = Cur;
            if (t.Type == TT.Op && t.Text == "(")
            {
                // (select ...) union ...
                var q = ParseSelectStatement();
                return q;
            }
            if (t.Type != TT.Ident) throw Error();
            string w = t.Text.ToLowerInvariant();
            switch (w)
            {
                case "select": return ParseSelectStatement();
                case "with":
                    return ParseWith();
                case "insert": return ParseInsert();
                case "update": return ParseUpdate();
                case "delete": return ParseDelete();
                case "truncate":
                    Next(); Expect("table");
                    return new TruncateStmt { Table = TableName() };
                case "create": case "alter": return ParseCreateOrAlter();
                case "drop": return ParseDrop();
                case "declare": return ParseDeclare();
                case "set": return ParseSet();
                case "if":
                {
                    Next();
                    var cond = ParseExpr();
                    var then = ParseStatement();
                    Stmt els = null;
                    if (Accept("else")) els = ParseStatement();
                    return new IfStmt { Cond = cond, Then = then, Else = els };
                }
                case "while":
                {
                    Next();
                    var cond = ParseExpr();
                    var body = ParseStatement();
                    return new WhileStmt { Cond = cond, Body = body };
                }
                case "begin":
                {
                    if (Peek().Is("tran") || Peek().Is("transaction") || Peek().Is("distributed"))
                    {
                        Next(); Accept("distributed"); Next();
                        string name = null;
                        if (IsNonReservedIdent(Cur) || Cur.Type == TT.Var) name = Next().Text;
                        if (Accept("with")) { Expect("mark"); if (Cur.Type == TT.String || Cur.Type == TT.NString) Next(); }
                        return new TransactionStmt { Kind = "BEGIN", Name = name };
                    }
                    if (Peek().Is("try"))
                    {
                        Next(); Next();
                        var tc = new TryCatchStmt();
                        while (!(Is("end") && Peek().Is("try"))) { if (AtEnd) throw Error(); if (AcceptOp(";")) continue; tc.Try.Add(ParseStatement()); }
                        Next(); Next();
                        Expect("begin"); Expect("catch");
                        while (!(Is("end") && Peek().Is("catch"))) { if (AtEnd) throw Error(); if (AcceptOp(";")) continue; tc.Catch.Add(ParseStatement()); }
                        Next(); Next();
                        return tc;
                    }
                    Next();
                    var b = new BlockStmt();
                    while (!Is("end"))
                    {
                        if (AtEnd) throw Error();
                        if (AcceptOp(";")) continue;
                        b.Body.Add(ParseStatement());
                    }
                    Next();
                    return b;
                }
                case "commit": case "rollback":
                {
                    Next();
                    bool work = Accept("work");
                    if (!work) { if (!Accept("tran")) Accept("transaction"); }
                    string name = null;
                    if (IsNonReservedIdent(Cur) && !StatementStarts.Contains(Cur.Text) || Cur.Type == TT.Var) name = Next().Text;
                    return new TransactionStmt { Kind = w.ToUpperInvariant(), Name = name };
                }
                case "save":
                {
                    Next(); if (!Accept("tran")) Expect("transaction");
                    return new TransactionStmt { Kind = "SAVE", Name = Next().Text };
                }
                case "return":
                {
                    Next();
                    Expr v = null;
                    if (!AtEnd && !IsOp(";") && !IsStatementStart(Cur) ) v = ParseExpr();
                    return new ReturnStmt { Value = v };
                }
                case "break": Next(); return new BreakStmt();
                case "continue": Next(); return new ContinueStmt();
                case "exec": case "execute":
                    Next();
                    return ParseExecBody(t.Line);
                case "use":
                    Next();
                    return new UseStmt { Database = Ident() };
                case "backup": case "restore": return ParseBackup();
                case "print":
                    Next();
                    return new PrintStmt { Value = ParseExpr() };
                case "raiserror":
                {
                    Next();
                    var r = new RaiseErrorStmt();
                    bool paren = AcceptOp("(");
                    r.Args.Add(ParseExpr());
                    while (AcceptOp(",")) r.Args.Add(ParseExpr());
                    if (paren) ExpectOp(")");
                    // RAISERROR options after WITH, such as LOG, NOWAIT or SETERROR, are read and
                    // discarded, so they never reach the statement. SQL Server acts on each of
                    // them.
                    if (Accept("with")) { Ident(); while (AcceptOp(",")) Ident(); }
                    return r;
                }
                case "throw":
                {
                    Next();
                    var r = new RaiseErrorStmt();
                    if (!AtEnd && !IsOp(";") && !IsStatementStart(Cur))
                    {
                        var num = ParseExpr(); ExpectOp(","); var msg = ParseExpr(); ExpectOp(","); var st = ParseExpr();
                        r.Args.Add(msg); r.Args.Add(new LiteralExpr { Value = 16L, Type = SqlType.Int }); r.Args.Add(st); r.Args.Add(num);
                    }
                    return r;
                }
                // GO yields no statement and is skipped inside a batch here, while the server
                // itself does not know GO, which only client tools treat as a batch separator.
                case "go": Next(); return null;
                // WAITFOR DELAY or TIME is read and becomes a no-op that returns at once, while
                // SQL Server blocks for the delay or until the given time.
                case "waitfor":
                    Next(); Ident(); ParseExpr();
                    return new NoopStmt { What = "waitfor" };
                case "dbcc": case "checkpoint": case "grant": case "revoke": case "deny":
                {
                    // accepted and ignored: skip to the next statement start
                    Next();
                    SkipToStatementEnd();
                    return new NoopStmt { What = w };
                }
                default:
                    throw Error();
            }
        }

        void SkipToStatementEnd()
        {
            int depth = 0;
            while (!AtEnd)
            {
                if (IsOp("(")) depth++;
                else if (IsOp(")")) depth--;
                else if (depth == 0 && (IsOp(";") || (Cur.Type == TT.Ident && StatementStarts.Contains(Cur.Text) && !Cur.Is("set")))) break;
                Next();
            }
        }

        bool IsStatementStart(Token t) => t.Type == TT.Ident && StatementStarts.Contains(t.Text);

        // ---------------- SELECT ----------------
        Stmt ParseWith()
        {
            Next();
            var ctes = new List<(string, List<string>, SelectStmt)>();
            do
            {
                string name = Ident();
                List<string> cols = null;
                if (AcceptOp("("))
                {
                    cols = new List<string>();
                    do cols.Add(Ident()); while (AcceptOp(","));
                    ExpectOp(")");
                }
                Expect("as");
                ExpectOp("(");
                var q = ParseQueryExpr();
                ExpectOp(")");
                ctes.Add((name, cols, q));
            } while (AcceptOp(","));
            Stmt body;
            if (Is("select") || IsOp("(")) body = ParseSelectStatement();
            else if (Is("insert")) body = ParseInsert();
            else if (Is("update")) body = ParseUpdate();
            else if (Is("delete")) body = ParseDelete();
            else throw Error();
            if (body is SelectStmt ss) ss.With = ctes;
            else if (body is InsertStmt ins && ins.Query != null) ins.Query.With = ctes;
            else throw new SqlError(102, "Common table expressions are only supported with SELECT here.", 15);
            return body;
        }

        SelectStmt ParseSelectStatement()
        {
            var q = ParseQueryExpr();
            // ORDER BY may follow a union
            if (Is("order") && Peek().Is("by"))
            {
                Next(); Next();
                q.OrderBy = ParseOrderList();
                ParseOffsetFetch(q);
            }
            // Query hints in OPTION (...) are skipped by counting parentheses, so none of them
            // affects the query, unlike in SQL Server.
            if (Accept("option")) { ExpectOp("("); int d = 1; while (d > 0 && !AtEnd) { if (IsOp("(")) d++; if (IsOp(")")) d--; Next(); } }
            return q;
        }

        /// <summary>A select with set operators (UNION etc.).</summary>
        SelectStmt ParseQueryExpr()
        {
            SelectStmt first;
            if (IsOp("("))
            {
                Next();
                first = ParseQueryExpr();
                if (Is("order") && Peek().Is("by")) { Next(); Next(); first.OrderBy = ParseOrderList(); }
                ExpectOp(")");
            }
            else first = ParseSelectCore();
            var cur = first;
            // Set operators are chained in the order written, and INTERSECT binds no tighter than
            // the others. SQL Server evaluates INTERSECT before UNION and EXCEPT.
            while (Is("union") || Is("except") || Is("intersect"))
            {
                string op = Next().Text.ToUpperInvariant();
                if (op == "UNION" && Accept("all")) op = "UNION ALL";
                SelectStmt nxt;
                if (IsOp("(")) { Next(); nxt = ParseQueryExpr(); ExpectOp(")"); }
                else nxt = ParseSelectCore();
                cur.SetOp = op;
                cur.Next = nxt;
                cur = nxt;
                while (cur.Next != null) cur = cur.Next;
            }
            return first;
        }

        SelectStmt ParseSelectCore()
        {
            Expect("select");
            var q = new SelectStmt();
            if (Accept("all")) { }
            else if (Accept("distinct")) q.Distinct = true;
            if (Accept("top"))
            {
                if (AcceptOp("(")) { q.Top = ParseExpr(); ExpectOp(")"); }
                else q.Top = ParsePrimary();
                if (Accept("percent")) q.TopPercent = true;
                // WITH TIES is accepted but recorded nowhere on the query, so rows that tie with
                // the last TOP row are not added, as SQL Server would add them.
                if (Accept("with")) Expect("ties");
            }
            do q.Items.Add(ParseSelectItem()); while (AcceptOp(","));
            if (Accept("into")) q.Into = TableName();
            if (Accept("from")) q.From = ParseFromList();
            if (Accept("where")) q.Where = ParseExpr();
            if (Is("group") && Peek().Is("by"))
            {
                Next(); Next();
                // GROUP BY ALL is accepted and dropped, so groups with no rows passing WHERE are
                // not returned, as SQL Server returns them with null aggregates.
                Accept("all");
                do q.GroupBy.Add(ParseExpr()); while (AcceptOp(","));
            }
            if (Accept("having")) q.Having = ParseExpr();
            // Because InSetOperandContext is always false, an ORDER BY placed before UNION, EXCEPT
            // or INTERSECT is attached to that operand and parsing goes on. SQL Server rejects an
            // ORDER BY in that position as a syntax error.
            if (Is("order") && Peek().Is("by") && !InSetOperandContext())
            {
                Next(); Next();
                q.OrderBy = ParseOrderList();
                ParseOffsetFetch(q);
            }
            return q;
        }

        bool InSetOperandContext() => false;

        void ParseOffsetFetch(SelectStmt q)
        {
            if (Accept("offset"))
            {
                q.Offset = ParseExpr();
                if (!Accept("rows")) Accept("row");
                if (Accept("fetch"))
                {
                    if (!Accept("next")) Accept("first");
                    q.Fetch = ParseExpr();
                    if (!Accept("rows")) Accept("row");
                    Expect("only");
                }
            }
        }

        List<OrderItem> ParseOrderList()
        {
            var list = new List<OrderItem>();
            do
            {
                var e = ParseExpr();
                bool desc = false;
                if (Accept("desc")) desc = true; else Accept("asc");
                list.Add(new OrderItem { E = e, Desc = desc });
            } while (AcceptOp(","));
            return list;
        }

        SelectItem ParseSelectItem()
        {
            var it = new SelectItem();
            // @v = expr
            if (Cur.Type == TT.Var && (Peek().IsOp("=") || Peek().IsOp("+=") || Peek().IsOp("-=") || Peek().IsOp("*=") || Peek().IsOp("/=")))
            {
                it.AssignVar = Next().Text.ToLowerInvariant();
                it.AssignOp = Next().Text;
                it.E = ParseExpr();
                return it;
            }
            // alias = expr
            if ((IsIdentTok(Cur) || Cur.Type == TT.String) && Peek().IsOp("=") && !(Cur.Type == TT.Ident && Reserved.Contains(Cur.Text)))
            {
                it.Alias = Next().Text;
                Next();
                it.E = ParseExpr();
                return it;
            }
            // * and t.*
            if (IsOp("*")) { Next(); it.E = new StarExpr(); return it; }
            it.E = ParseExpr();
            if (it.E is ColumnExpr ce && ce.Name == "*")
            {
                it.E = new StarExpr { Qualifier = ce.Parts.Count >= 2 ? ce.Parts[ce.Parts.Count - 2] : null };
                return it;
            }
            if (Accept("as")) it.Alias = AliasToken();
            else if (IsNonReservedIdent(Cur) || Cur.Type == TT.String) it.Alias = Next().Text;
            return it;
        }

        string AliasToken()
        {
            var t = Next();
            if (t.Type == TT.Ident || t.Type == TT.QuotedIdent || t.Type == TT.String || t.Type == TT.NString) return t.Text;
            _p--;
            throw Error();
        }

        List<TableSource> ParseFromList()
        {
            var list = new List<TableSource>();
            do list.Add(ParseJoinedTable()); while (AcceptOp(","));
            return list;
        }

        TableSource ParseJoinedTable()
        {
            var left = ParseTableSource();
            while (true)
            {
                string kind = null;
                if (Is("join")) { Next(); kind = "INNER"; }
                else if (Is("inner") && Peek().Is("join")) { Next(); Next(); kind = "INNER"; }
                else if ((Is("left") || Is("right") || Is("full")) && (Peek().Is("join") || Peek().Is("outer")))
                {
                    kind = Next().Text.ToUpperInvariant();
                    Accept("outer"); Expect("join");
                }
                else if (Is("cross") && Peek().Is("join")) { Next(); Next(); kind = "CROSS"; }
                else if ((Is("cross") || Is("outer")) && Peek().Is("apply")) throw new SqlError(102, "APPLY is not supported by the stand-in.", 15);
                else break;
                var right = ParseTableSource();
                Expr on = null;
                if (kind != "CROSS") { Expect("on"); on = ParseExpr(); }
                left = new JoinSource { Left = left, Right = right, Kind = kind, On = on };
            }
            return left;
        }

        TableSource ParseTableSource()
        {
            TableSource ts;
            if (IsOp("("))
            {
                // derived table, or a parenthesised join
                if (Peek().Is("select") || Peek().Is("with") || Peek().IsOp("("))
                {
                    Next();
                    var q = ParseSelectStatement();
                    ExpectOp(")");
                    ts = new DerivedTable { Query = q };
                }
                else if (Peek().Is("values"))
                {
                    Next(); Next();
                    var rows = new List<List<Expr>>();
                    do { ExpectOp("("); var r = new List<Expr>(); do r.Add(ParseExpr()); while (AcceptOp(",")); ExpectOp(")"); rows.Add(r); } while (AcceptOp(","));
                    ExpectOp(")");
                    ts = new ValuesTable { Rows = rows };
                }
                else
                {
                    Next();
                    ts = ParseJoinedTable();
                    ExpectOp(")");
                    return ts;
                }
            }
            else if (Is("opendatasource") || Is("openrowset"))
            {
                ts = ParseOpenDataSource();
            }
            else
            {
                var parts = MultiPartName();
                var nt = new NamedTable { Name = JoinObjectName(parts) };
                if (parts.Count >= 3 && parts[parts.Count - 3].Length > 0) nt.Database = parts[parts.Count - 3];
                ts = nt;
                if (IsOp("(") && !Peek().Is("select"))
                {
                    // table hints written old style: t (nolock)
                    Next(); while (!IsOp(")") && !AtEnd) Next(); ExpectOp(")");
                }
            }
            if (Accept("as")) ts.Alias = AliasToken();
            else if (IsNonReservedIdent(Cur) && !Cur.Is("outer") && !Cur.Is("cross") && !Cur.Is("apply")) ts.Alias = Next().Text;
            if (ts is DerivedTable || ts is ValuesTable)
            {
                if (IsOp("(") && (IsIdentTok(Peek())))
                {
                    Next();
                    var cols = new List<string>();
                    do cols.Add(Ident()); while (AcceptOp(","));
                    ExpectOp(")");
                    // A column list after a derived table alias, as in (select ...) d(a, b), is
                    // read but kept only for VALUES tables, so a derived table's columns keep
                    // their inner names. SQL Server renames them.
                    if (ts is ValuesTable vt) vt.Columns = cols;
                }
            }
            // Table hints are skipped here, both WITH (NOLOCK) and the old form t (nolock) above,
            // so locking and index hints have no effect, unlike in SQL Server.
            if (Is("with") && Peek().IsOp("("))
            {
                Next(); Next(); while (!IsOp(")") && !AtEnd) Next(); ExpectOp(")");
            }
            return ts;
        }

        OpenDataSourceTable ParseOpenDataSource()
        {
            bool rowset = Next().Is("openrowset");
            ExpectOp("(");
            var t = new OpenDataSourceTable();
            t.Provider = ExpectStringToken();
            ExpectOp(rowset ? ";" : ",");
            if (rowset)
            {
                // OPENROWSET('Microsoft.Jet.OLEDB.4.0', 'Excel 5.0;Database=path', [sheet$]) or 'select * from [sheet$]'
                string conn = ExpectStringToken();
                ExpectOp(",");
                if (Cur.Type == TT.String || Cur.Type == TT.NString)
                {
                    string q = Next().Text;
                    var m = System.Text.RegularExpressions.Regex.Match(q, @"from\s+\[?([^\]]+)\]?", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    // From a pass-through query only the name after FROM is kept as the sheet,
                    // with Sheet1$ when nothing matches. SQL Server hands the whole query text to
                    // the provider.
                    t.Sheet = m.Success ? m.Groups[1].Value : "Sheet1$";
                }
                else t.Sheet = ObjectName(MultiPartName());
                ExpectOp(")");
                t.ConnectionString = "Data Source=" + (System.Text.RegularExpressions.Regex.Match(conn, @"Database=([^;]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups[1].Value);
                return t;
            }
            t.ConnectionString = ExpectStringToken();
            ExpectOp(")");
            // ...[sheet$]
            int dots = 0;
            while (IsOp(".")) { Next(); dots++; }
            t.Sheet = Ident();
            return t;
        }

        string ExpectStringToken()
        {
            if (Cur.Type == TT.String || Cur.Type == TT.NString) return Next().Text;
            throw Error();
        }

        // ---------------- INSERT / UPDATE / DELETE ----------------
        Stmt ParseInsert()
        {
            Next();
            Expr top = null;
            // INSERT TOP (n) is parsed into a local that is stored nowhere, so every row of the
            // source goes in, while SQL Server inserts only n rows.
            if (Accept("top")) { ExpectOp("("); top = ParseExpr(); ExpectOp(")"); }
            Accept("into");
            var ins = new InsertStmt();
            if (Is("opendatasource") || Is("openrowset")) ins.Target = ParseOpenDataSource();
            else
            {
                var parts = MultiPartName();
                ins.Target = new NamedTable { Name = JoinObjectName(parts), Database = parts.Count >= 3 && parts[parts.Count - 3].Length > 0 ? parts[parts.Count - 3] : null };
                if (Is("with") && Peek().IsOp("(")) { Next(); Next(); while (!IsOp(")") && !AtEnd) Next(); ExpectOp(")"); }
            }
            if (IsOp("(") && !Peek().Is("select") && !Peek().Is("with"))
            {
                Next();
                ins.Columns = new List<string>();
                do
                {
                    var parts = MultiPartName();
                    ins.Columns.Add(parts[parts.Count - 1]);
                } while (AcceptOp(","));
                ExpectOp(")");
            }
            if (Accept("values"))
            {
                ins.Values = new List<List<Expr>>();
                do
                {
                    ExpectOp("(");
                    var row = new List<Expr>();
                    if (!IsOp(")"))
                    {
                        do row.Add(Is("default") ? (Expr)new FuncExpr { Name = "__default" } .Also(_ => Next()) : ParseExpr()); while (AcceptOp(","));
                    }
                    ExpectOp(")");
                    ins.Values.Add(row);
                } while (AcceptOp(","));
            }
            else if (Is("select") || IsOp("(") || Is("with"))
            {
                ins.Query = Is("with") ? (SelectStmt)ParseWith() : ParseSelectStatement();
            }
            else if (Is("exec") || Is("execute"))
            {
                int line = Cur.Line; Next();
                ins.Exec = (ExecStmt)ParseExecBody(line);
            }
            else if (Accept("default")) { Expect("values"); ins.DefaultValues = true; }
            else throw Error();
            return ins;
        }

        Stmt ParseUpdate()
        {
            Next();
            var u = new UpdateStmt();
            // PERCENT after UPDATE TOP (n), and after DELETE TOP (n) below, is accepted and
            // dropped, so n is kept as a row count rather than the percentage SQL Server would
            // apply.
            if (Accept("top")) { ExpectOp("("); u.Top = ParseExpr(); ExpectOp(")"); Accept("percent"); }
            if (Is("opendatasource")) u.Target = ParseOpenDataSource();
            else
            {
                var parts = MultiPartName();
                u.Target = new NamedTable { Name = JoinObjectName(parts) };
            }
            if (Is("with") && Peek().IsOp("(")) { Next(); Next(); while (!IsOp(")") && !AtEnd) Next(); ExpectOp(")"); }
            Expect("set");
            do
            {
                if (Cur.Type == TT.Var)
                {
                    string v = Next().Text.ToLowerInvariant();
                    string op = Next().Text;
                    if (op != "=" && !op.EndsWith("=")) throw Error();
                    // @v = col = expr
                    if (IsIdentTok(Cur) && Peek().IsOp("="))
                    {
                        var col = new ColumnExpr { Parts = MultiPartName() };
                        Next();
                        var val = ParseExpr();
                        u.Sets.Add((col, v, "=", val));
                    }
                    else u.Sets.Add((null, v, op, ParseExpr()));
                }
                else
                {
                    var col = new ColumnExpr { Parts = MultiPartName() };
                    var opTok = Next();
                    if (opTok.Type != TT.Op || !(opTok.Text == "=" || opTok.Text == "+=" || opTok.Text == "-=" || opTok.Text == "*=" || opTok.Text == "/=")) { _p--; throw Error(); }
                    u.Sets.Add((col, null, opTok.Text, ParseExpr()));
                }
            } while (AcceptOp(","));
            if (Accept("from")) u.From = ParseFromList();
            if (Accept("where"))
            {
                if (Is("current") && Peek().Is("of")) throw new SqlError(102, "Cursors are not supported by the stand-in.", 15);
                u.Where = ParseExpr();
            }
            if (Accept("option")) { ExpectOp("("); int d = 1; while (d > 0 && !AtEnd) { if (IsOp("(")) d++; if (IsOp(")")) d--; Next(); } }
            return u;
        }

        Stmt ParseDelete()
        {
            Next();
            var d = new DeleteStmt();
            if (Accept("top")) { ExpectOp("("); d.Top = ParseExpr(); ExpectOp(")"); Accept("percent"); }
            Accept("from");
            var parts = MultiPartName();
            d.Target = new NamedTable { Name = JoinObjectName(parts) };
            if (Is("with") && Peek().IsOp("(")) { Next(); Next(); while (!IsOp(")") && !AtEnd) Next(); ExpectOp(")"); }
            if (Accept("from")) d.From = ParseFromList();
            else if (IsNonReservedIdent(Cur) && !IsStatementStart(Cur)) { d.Target.Alias = Next().Text; }
            if (Accept("where")) d.Where = ParseExpr();
            return d;
        }

        // ---------------- EXEC ----------------
        Stmt ParseExecBody(int line)
        {
            var e = new ExecStmt { Line = line };
            if (IsOp("("))
            {
                Next();
                e.Dynamic = ParseExpr();
                ExpectOp(")");
                // EXEC (...) AS USER or AS LOGIN is read and dropped, so the dynamic batch keeps
                // the caller's context, while SQL Server switches to the named principal.
                if (Is("as") && (Peek().Is("user") || Peek().Is("login"))) { Next(); Next(); ExpectOp("="); Next(); }
                return e;
            }
            if (Cur.Type == TT.Var && Peek().IsOp("="))
            {
                e.ReturnVar = Next().Text.ToLowerInvariant();
                Next();
            }
            if (Cur.Type == TT.Var) e.ProcVar = Next().Text.ToLowerInvariant();
            else
            {
                var parts = MultiPartName();
                e.Proc = parts[parts.Count - 1];
                if (IsOp(";") && Peek().Type == TT.Number) { Next(); Next(); } // proc;1
            }
            // arguments run to the end of the statement
            if (AtEnd || IsOp(";") || (Cur.Type == TT.Ident && StatementStarts.Contains(Cur.Text) && !IsArgStart())) return e;
            do
            {
                var a = new ExecArg();
                if (Cur.Type == TT.Var && Peek().IsOp("="))
                {
                    a.Name = Next().Text.ToLowerInvariant();
                    Next();
                }
                if (Is("default")) { Next(); a.Default = true; }
                else if (Cur.Type == TT.Ident && !Reserved.Contains(Cur.Text) && !Peek().IsOp("(") && !Peek().IsOp("."))
                {
                    // bare word argument: taken as a string (EXEC xp_makecab @cab, mszip, 1, @src)
                    a.Value = new LiteralExpr { Value = Next().Text, Type = SqlType.VarChar(128) };
                }
                else a.Value = ParseExpr();
                if (Accept("output") || Accept("out")) a.Output = true;
                e.Args.Add(a);
            } while (AcceptOp(","));
            if (Accept("with")) { Ident(); while (AcceptOp(",")) Ident(); }
            return e;
        }

        bool IsArgStart() => false;

        // ---------------- BACKUP / RESTORE ----------------
        Stmt ParseBackup()
        {
            bool restore = Next().Is("restore");
            var b = new BackupStmt { Restore = restore };
            if (Accept("log")) b.Log = true; else Expect("database");
            b.Database = Ident();
            if (!Accept("to")) Expect("from");
            Expect("disk");
            ExpectOp("=");
            b.Disk = ParsePrimary();
            if (Accept("with"))
            {
                // options: INIT, REPLACE, NOUNLOAD, STATS = 10, NAME = '...', MOVE 'a' TO 'b' ...
                while (!AtEnd && !IsOp(";") && !(Cur.Type == TT.Ident && StatementStarts.Contains(Cur.Text)))
                {
                    if (Accept("move")) { ParsePrimary(); Expect("to"); ParsePrimary(); }
                    else if (IsIdentTok(Cur)) { Next(); if (AcceptOp("=")) ParsePrimary(); }
                    else Next();
                    AcceptOp(",");
                }
            }
            return b;
        }

        // ---------------- DECLARE / SET ----------------
        Stmt ParseDeclare()
        {
            Next();
            var d = new DeclareStmt();
            do
            {
                if (Cur.Type != TT.Var) throw Error();
                string name = Next().Text.ToLowerInvariant();
                Accept("as");
                if (Accept("table"))
                {
                    d.TableVar = name;
                    d.TableDef = ParseTableBody(new CreateTableStmt { Name = name });
                    continue;
                }
                if (Accept("cursor")) throw new SqlError(102, "Cursors are not supported by the stand-in.", 15);
                var type = ParseType();
                Expr init = null;
                if (AcceptOp("=")) init = ParseExpr();
                d.Vars.Add((name, type, init));
            } while (AcceptOp(","));
            return d;
        }

        Stmt ParseSet()
        {
            Next();
            if (Cur.Type == TT.Var)
            {
                string v = Next().Text.ToLowerInvariant();
                var opTok = Next();
                if (opTok.Type != TT.Op || !opTok.Text.EndsWith("=")) { _p--; throw Error(); }
                return new SetVarStmt { Var = v, Op = opTok.Text, Value = ParseExpr() };
            }
            // options
            var sb = new List<string>();
            string opt = Ident().ToLowerInvariant();
            // The isolation level named after SET TRANSACTION ISOLATION LEVEL is skipped and no
            // value is recorded, while SQL Server changes the session's isolation level.
            if (opt == "transaction") { Expect("isolation"); Expect("level"); while (IsIdentTok(Cur) && !IsStatementStart(Cur)) Next(); return new SetOptionStmt { Option = "isolation" }; }
            if (opt == "identity_insert") { TableName(); string onoff = Ident(); return new SetOptionStmt { Option = opt, Value = onoff.ToLowerInvariant() }; }
            var opts = new List<string> { opt };
            while (AcceptOp(",")) opts.Add(Ident().ToLowerInvariant());
            string value;
            if (Cur.Type == TT.Number || Cur.Type == TT.String || Cur.Type == TT.Var || Cur.Type == TT.NString) value = Next().Text;
            else if (IsOp("-") && Peek().Type == TT.Number) { Next(); value = "-" + Next().Text; }
            else value = Ident().ToLowerInvariant();
            return new SetOptionStmt { Option = string.Join(",", opts), Value = value };
        }

        public SqlType ParseType()
        {
            var parts = MultiPartName();
            string name = parts[parts.Count - 1];
            if (name.Equals("double", StringComparison.OrdinalIgnoreCase)) Accept("precision");
            if (name.Equals("national", StringComparison.OrdinalIgnoreCase)) { name = "n" + Ident(); if (Accept("varying")) name = "nvarchar"; }
            if ((name.Equals("char", StringComparison.OrdinalIgnoreCase) || name.Equals("character", StringComparison.OrdinalIgnoreCase)) && Accept("varying")) name = "varchar";
            int? a1 = null, a2 = null; bool max = false;
            if (AcceptOp("("))
            {
                if (Accept("max")) max = true;
                else
                {
                    a1 = int.Parse(Next().Text, CultureInfo.InvariantCulture);
                    if (AcceptOp(",")) a2 = int.Parse(Next().Text, CultureInfo.InvariantCulture);
                }
                ExpectOp(")");
            }
            var t = SqlType.FromName(name, a1, a2, max);
            if (t == null)
            {
                // user-defined alias types are not known: treat as nvarchar
                t = SqlType.NVarChar(4000);
            }
            if (name.Equals("varchar", StringComparison.OrdinalIgnoreCase) || name.Equals("char", StringComparison.OrdinalIgnoreCase) || name.Equals("nvarchar", StringComparison.OrdinalIgnoreCase) || name.Equals("nchar", StringComparison.OrdinalIgnoreCase) || name.Equals("varbinary", StringComparison.OrdinalIgnoreCase) || name.Equals("binary", StringComparison.OrdinalIgnoreCase))
            {
                if (!a1.HasValue && !max) t = new SqlType(t.Kind, _typeDefaultLength);
            }
            return t;
        }

        int _typeDefaultLength = 1;

        /// <summary>A type in CAST/CONVERT, where a missing length means 30.</summary>
        SqlType ParseCastType()
        {
            _typeDefaultLength = 30;
            try { return ParseType(); } finally { _typeDefaultLength = 1; }
        }

        // ---------------- CREATE / ALTER / DROP ----------------
        Stmt ParseCreateOrAlter()
        {
            int startPos = Cur.Pos;
            bool alter = Next().Is("alter");
            bool createOrAlter = false;
            if (!alter && Is("or") && Peek().Is("alter")) { Next(); Next(); createOrAlter = true; }
            if (Accept("table"))
            {
                if (alter) return ParseAlterTable();
                var ct = new CreateTableStmt { Name = TableName() };
                ParseTableBody(ct);
                // ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
                while (Is("on") || Is("textimage_on") || Is("filestream_on") || (Is("with") && Peek().IsOp("(")))
                {
                    if (Accept("with")) { SkipParens(); continue; }
                    Next(); Ident();
                }
                return ct;
            }
            if (Is("view"))
            {
                Next();
                var v = new CreateViewStmt { Name = TableName(), Alter = alter || createOrAlter };
                if (IsOp("("))
                {
                    Next(); v.Columns = new List<string>();
                    do v.Columns.Add(Ident()); while (AcceptOp(","));
                    ExpectOp(")");
                }
                if (Accept("with")) { Ident(); while (AcceptOp(",")) Ident(); }
                Expect("as");
                int qs = Cur.Pos;
                v.Query = Is("with") ? (SelectStmt)ParseWith() : ParseSelectStatement();
                // WITH CHECK OPTION is accepted and recorded nowhere, so writes through the view
                // are not checked against its WHERE as SQL Server checks them.
                if (Accept("with")) { Expect("check"); Expect("option"); }
                v.Text = _src.Substring(startPos, Math.Min(_src.Length, Cur.Pos) - startPos);
                return v;
            }
            if (Is("proc") || Is("procedure") || Is("function"))
            {
                bool fn = Next().Is("function");
                var pr = new CreateProcStmt { Alter = alter, CreateOrAlter = createOrAlter, IsFunction = fn };
                pr.Name = ObjectName(MultiPartName());
                if (IsOp(";") && Peek().Type == TT.Number) { Next(); Next(); }
                bool paren = AcceptOp("(");
                while (Cur.Type == TT.Var)
                {
                    var prm = new ProcParam { Name = Next().Text.ToLowerInvariant() };
                    Accept("as");
                    prm.Type = ParseType();
                    if (Accept("varying")) { }
                    if (AcceptOp("=")) prm.Default = ParseUnaryPrimaryForDefault();
                    while (true)
                    {
                        if (Accept("output") || Accept("out")) prm.Output = true;
                        else if (Accept("readonly")) prm.ReadOnly = true;
                        else break;
                    }
                    pr.Params.Add(prm);
                    if (!AcceptOp(",")) break;
                }
                if (paren) ExpectOp(")");
                if (fn)
                {
                    Expect("returns");
                    if (Cur.Type == TT.Var || Is("table")) throw new SqlError(102, "Table-valued functions are not supported by the stand-in.", 15);
                    pr.Returns = ParseType();
                }
                if (Accept("with"))
                {
                    do { Ident(); if (Accept("as")) Ident(); } while (AcceptOp(","));
                }
                if (Accept("for")) Expect("replication");
                Expect("as");
                var body = new List<Stmt>();
                while (!AtEnd)
                {
                    if (AcceptOp(";")) continue;
                    if (Is("go")) break;
                    body.Add(ParseStatement());
                }
                pr.Body = body;
                pr.Text = _src.Substring(startPos, Cur.Pos - startPos);
                if (pr.Text.Length == 0 || Cur.Type == TT.End) pr.Text = _src.Substring(startPos);
                return pr;
            }
            if (Is("unique") || Is("clustered") || Is("nonclustered") || Is("index"))
            {
                var ci = new CreateIndexStmt();
                while (!Is("index")) { if (Next().Is("unique")) ci.Unique = true; }
                Next();
                ci.Name = Ident();
                Expect("on");
                ci.Table = TableName();
                ExpectOp("(");
                do { ci.Columns.Add(Ident()); if (!Accept("asc")) Accept("desc"); } while (AcceptOp(","));
                ExpectOp(")");
                // INCLUDE columns, index options, the filegroup and the WHERE of a filtered index
                // are all parsed and discarded. A UNIQUE filtered index is therefore stored as
                // covering every row, while SQL Server enforces uniqueness only on rows that match
                // the filter.
                while (Is("include") || Is("where") || Is("with") || Is("on"))
                {
                    if (Accept("include")) SkipParens();
                    else if (Accept("with")) SkipParens();
                    else if (Accept("on")) Ident();
                    else { Next(); ParseExpr(); }
                }
                return ci;
            }
            if (Is("database") || Is("schema") || Is("login") || Is("user") || Is("role") || Is("trigger") || Is("statistics") || Is("type") || Is("synonym") || Is("default") || Is("rule"))
            {
                string what = Next().Text;
                // skipped: the stand-in keeps one schema and no triggers
                int depth = 0;
                if (what.Equals("trigger", StringComparison.OrdinalIgnoreCase))
                {
                    while (!AtEnd && !Is("go")) Next();
                    return new NoopStmt { What = "trigger" };
                }
                SkipToStatementEnd();
                return new NoopStmt { What = what };
            }
            throw Error();
        }

        Expr ParseUnaryPrimaryForDefault()
        {
            if (IsOp("-") || IsOp("+"))
            {
                string op = Next().Text;
                var e = ParsePrimary();
                return op == "-" ? new UnaryExpr { Op = "-", E = e } : e;
            }
            if (Is("null")) { Next(); return new LiteralExpr { Value = null, Type = SqlType.Null }; }
            return ParsePrimary();
        }

        void SkipParens()
        {
            ExpectOp("(");
            int d = 1;
            while (d > 0 && !AtEnd) { if (IsOp("(")) d++; else if (IsOp(")")) d--; Next(); }
        }

        CreateTableStmt ParseTableBody(CreateTableStmt ct)
        {
            ExpectOp("(");
            do
            {
                if (IsOp(")")) break;
                if (Is("constraint") || Is("primary") || Is("unique") || Is("foreign") || Is("check") || Is("index"))
                {
                    ParseTableConstraint(ct, null);
                    continue;
                }
                ct.Columns.Add(ParseColumnDef(ct));
            } while (AcceptOp(","));
            ExpectOp(")");
            return ct;
        }

        void ParseTableConstraint(CreateTableStmt ct, AlterTableStmt at)
        {
            if (Accept("constraint")) Ident();
            if (Accept("primary"))
            {
                Expect("key");
                if (!Accept("clustered")) Accept("nonclustered");
                var cols = ParseColumnList();
                ct?.PrimaryKeys.Add(cols);
                // Under ALTER TABLE ADD, ct is null, so a primary key or unique constraint only
                // marks the statement NOOP and no key is recorded. SQL Server adds and enforces
                // the constraint.
                if (at != null) at.Action = "NOOP";
            }
            else if (Accept("unique"))
            {
                if (!Accept("clustered")) Accept("nonclustered");
                var cols = ParseColumnList();
                ct?.Uniques.Add(cols);
                if (at != null) at.Action = "NOOP";
            }
            else if (Accept("foreign"))
            {
                // Foreign keys, including a column's REFERENCES clause, are parsed and dropped, so
                // no referential check or cascade happens, unlike in SQL Server.
                Expect("key"); ParseColumnList(); Expect("references"); TableName();
                if (IsOp("(")) ParseColumnList();
                while (Is("on") || Is("not")) { if (Accept("not")) { Expect("for"); Expect("replication"); continue; } Next(); Next(); if (Is("action") || Is("null") || Is("default")) Next(); }
                if (at != null) at.Action = "NOOP";
            }
            else if (Accept("check"))
            {
                if (Accept("not")) { Expect("for"); Expect("replication"); }
                // Table CHECK constraints, like column CHECK clauses, are skipped unread, so their
                // conditions are never enforced as SQL Server enforces them.
                SkipParens();
                if (at != null) at.Action = "NOOP";
            }
            else if (Accept("default"))
            {
                // ALTER TABLE t ADD CONSTRAINT df DEFAULT (expr) FOR col
                int ds = Cur.Pos;
                var e = ParseDefaultExpr();
                string text = _src.Substring(ds, _t[_p - 1].EndPos - ds);
                Expect("for");
                string col = Ident();
                if (at != null) { at.Action = "DEFAULT"; at.Columns.Add(new ColumnDef { Name = col, Default = e, DefaultText = text }); }
            }
            else if (Accept("index"))
            {
                Ident(); if (!Accept("clustered")) Accept("nonclustered"); ParseColumnList();
            }
            else throw Error();
            if (Is("with") && Peek().IsOp("(")) { Next(); SkipParens(); }
            else if (Is("with") && Peek().Is("fillfactor")) { Next(); Next(); ExpectOp("="); Next(); }
            if (Is("on") && (Peek().Type == TT.QuotedIdent || Peek().Is("primary"))) { Next(); Next(); }
        }

        Expr ParseDefaultExpr()
        {
            return ParseExprAt(3);
        }

        List<string> ParseColumnList()
        {
            ExpectOp("(");
            var cols = new List<string>();
            do { cols.Add(Ident()); if (!Accept("asc")) Accept("desc"); } while (AcceptOp(","));
            ExpectOp(")");
            return cols;
        }

        ColumnDef ParseColumnDef(CreateTableStmt ct)
        {
            var c = new ColumnDef { Name = Ident() };
            if (Accept("as"))
            {
                int cs = Cur.Pos;
                c.Computed = ParseExpr();
                c.ComputedText = _src.Substring(cs, _t[_p - 1].EndPos - cs);
                c.Type = null;
                if (Accept("persisted")) { if (Accept("not")) Expect("null"); }
                return c;
            }
            c.Type = ParseType();
            while (true)
            {
                if (Accept("null")) c.Nullable = true;
                else if (Is("not") && Peek().Is("null")) { Next(); Next(); c.Nullable = false; }
                else if (Is("not") && Peek().Is("for")) { Next(); Next(); Expect("replication"); }
                else if (Accept("identity"))
                {
                    c.Identity = true; c.Nullable = false;
                    if (AcceptOp("("))
                    {
                        c.Seed = ParseSignedLong();
                        ExpectOp(",");
                        c.Increment = ParseSignedLong();
                        ExpectOp(")");
                    }
                }
                else if (Accept("collate")) Ident();
                else if (Accept("constraint")) Ident();
                else if (Accept("primary")) { Expect("key"); if (!Accept("clustered")) Accept("nonclustered"); c.PrimaryKey = true; c.Nullable = false; if (Is("with") && Peek().IsOp("(")) { Next(); SkipParens(); } if (Is("on") && (Peek().Type == TT.QuotedIdent || Peek().Is("primary"))) { Next(); Next(); } }
                else if (Accept("unique")) { if (!Accept("clustered")) Accept("nonclustered"); c.Unique = true; }
                else if (Accept("default"))
                {
                    int s = Cur.Pos;
                    c.Default = ParseDefaultExpr();
                    c.DefaultText = _src.Substring(s, _t[_p - 1].EndPos - s);
                }
                else if (Accept("check")) SkipParens();
                else if (Accept("references")) { TableName(); if (IsOp("(")) ParseColumnList(); while (Is("on")) { Next(); Next(); if (Is("action") || Is("null") || Is("default")) Next(); } }
                else if (Accept("rowguidcol") || Accept("sparse") || Accept("filestream")) { }
                else break;
            }
            return c;
        }

        long ParseSignedLong()
        {
            bool neg = AcceptOp("-");
            AcceptOp("+");
            long v = long.Parse(Next().Text, CultureInfo.InvariantCulture);
            return neg ? -v : v;
        }

        Stmt ParseAlterTable()
        {
            var at = new AlterTableStmt { Table = TableName() };
            if (Accept("with")) { if (!Accept("check")) Accept("nocheck"); }
            if (Accept("add"))
            {
                at.Action = "ADD";
                do
                {
                    if (Is("constraint") || Is("primary") || Is("unique") || Is("foreign") || Is("check") || Is("default"))
                    {
                        ParseTableConstraint(null, at);
                        continue;
                    }
                    Accept("column");
                    at.Columns.Add(ParseColumnDef(null));
                } while (AcceptOp(","));
                if (at.Columns.Count > 0 && at.Columns.All(c => c.Type != null || c.Computed != null) && at.Action != "DEFAULT") at.Action = "ADD";
                return at;
            }
            if (Accept("drop"))
            {
                if (Accept("constraint")) { Ident(); at.Action = "NOOP"; return at; }
                Accept("column");
                if (Is("if") && Peek().Is("exists")) { Next(); Next(); }
                at.Action = "DROP";
                do at.DropColumns.Add(Ident()); while (AcceptOp(","));
                return at;
            }
            if (Accept("alter"))
            {
                Expect("column");
                at.Action = "ALTER";
                at.Columns.Add(ParseColumnDef(null));
                return at;
            }
            if (Accept("check") || Accept("nocheck"))
            {
                Expect("constraint"); if (!Accept("all")) Ident();
                at.Action = "NOOP";
                return at;
            }
            if (Is("enable") || Is("disable")) { Next(); Expect("trigger"); if (!Accept("all")) Ident(); at.Action = "NOOP"; return at; }
            throw Error();
        }

        Stmt ParseDrop()
        {
            Next();
            var d = new DropStmt();
            string kind = Ident().ToLowerInvariant();
            if (kind == "procedure") kind = "proc";
            d.Kind = kind;
            if (Is("if") && Peek().Is("exists")) { Next(); Next(); d.IfExists = true; }
            if (kind == "index")
            {
                do { var parts = MultiPartName(); if (Accept("on")) TableName(); d.Names.Add(parts[parts.Count - 1]); } while (AcceptOp(","));
                return d;
            }
            do d.Names.Add(TableName()); while (AcceptOp(","));
            return d;
        }

        // ---------------- expressions ----------------
        public Expr ParseExpr() => ParseOr();

        /// <summary>Parses an expression at a given precedence level (3 = additive).</summary>
        Expr ParseExprAt(int level) => level == 3 ? ParseAdditive() : ParseOr();

        Expr ParseOr()
        {
            var l = ParseAnd();
            while (Is("or")) { Next(); l = new BinaryExpr { Op = "OR", L = l, R = ParseAnd() }; }
            return l;
        }

        Expr ParseAnd()
        {
            var l = ParseNot();
            while (Is("and")) { Next(); l = new BinaryExpr { Op = "AND", L = l, R = ParseNot() }; }
            return l;
        }

        Expr ParseNot()
        {
            if (Is("not")) { Next(); return new UnaryExpr { Op = "NOT", E = ParseNot() }; }
            return ParsePredicate();
        }

        Expr ParsePredicate()
        {
            if (Is("exists"))
            {
                Next(); ExpectOp("(");
                var q = ParseSelectStatement();
                ExpectOp(")");
                return new ExistsExpr { Query = q };
            }
            var l = ParseAdditive();
            while (true)
            {
                if (Cur.Type == TT.Op && (Cur.Text == "=" || Cur.Text == "<>" || Cur.Text == "!=" || Cur.Text == "<" || Cur.Text == ">" || Cur.Text == "<=" || Cur.Text == ">=" || Cur.Text == "!<" || Cur.Text == "!>"))
                {
                    string op = Next().Text;
                    if (op == "!=") op = "<>";
                    if (op == "!<") op = ">=";
                    if (op == "!>") op = "<=";
                    // also "< =" and "> =" and "< >" written with spaces
                    if ((op == "<" || op == ">") && IsOp("=") ) { Next(); op += "="; }
                    else if (op == "<" && IsOp(">")) { Next(); op = "<>"; }
                    if (Is("all") || Is("any") || Is("some"))
                    {
                        string quant = Next().Text.ToUpperInvariant();
                        ExpectOp("(");
                        var q = ParseSelectStatement();
                        ExpectOp(")");
                        l = new QuantifiedExpr { Op = op, L = l, Quant = quant, Query = q };
                        continue;
                    }
                    l = new BinaryExpr { Op = op, L = l, R = ParseAdditive() };
                    continue;
                }
                bool not = false;
                int save = _p;
                if (Is("not")) { Next(); not = true; }
                if (Accept("like"))
                {
                    var pat = ParseAdditive();
                    Expr esc = null;
                    if (Accept("escape")) esc = ParsePrimary();
                    l = new LikeExpr { E = l, Pattern = pat, Escape = esc, Not = not };
                    continue;
                }
                if (Accept("between"))
                {
                    var lo = ParseAdditive();
                    Expect("and");
                    var hi = ParseAdditive();
                    l = new BetweenExpr { E = l, Lo = lo, Hi = hi, Not = not };
                    continue;
                }
                if (Accept("in"))
                {
                    ExpectOp("(");
                    var ie = new InExpr { E = l, Not = not };
                    if (Is("select") || Is("with") || (IsOp("(") && Peek().Is("select"))) ie.Query = ParseSelectStatement();
                    else
                    {
                        ie.List = new List<Expr>();
                        do ie.List.Add(ParseExpr()); while (AcceptOp(","));
                    }
                    ExpectOp(")");
                    l = ie;
                    continue;
                }
                if (!not && Is("is"))
                {
                    Next();
                    bool n2 = Accept("not");
                    Expect("null");
                    l = new IsNullExpr { E = l, Not = n2 };
                    continue;
                }
                _p = save;
                break;
            }
            return l;
        }

        Expr ParseAdditive()
        {
            var l = ParseMultiplicative();
            while (Cur.Type == TT.Op && (Cur.Text == "+" || Cur.Text == "-" || Cur.Text == "&" || Cur.Text == "|" || Cur.Text == "^"))
            {
                string op = Next().Text;
                l = new BinaryExpr { Op = op, L = l, R = ParseMultiplicative() };
            }
            return l;
        }

        Expr ParseMultiplicative()
        {
            var l = ParseUnary();
            while (Cur.Type == TT.Op && (Cur.Text == "*" || Cur.Text == "/" || Cur.Text == "%"))
            {
                string op = Next().Text;
                l = new BinaryExpr { Op = op, L = l, R = ParseUnary() };
            }
            return l;
        }

        Expr ParseUnary()
        {
            if (IsOp("-"))
            {
                Next();
                var e = ParseUnary();
                if (e is LiteralExpr le && le.Value != null)
                {
                    if (le.Value is long l) return new LiteralExpr { Value = -l, Type = le.Type, IsNumberText = le.IsNumberText };
                    if (le.Value is double d) return new LiteralExpr { Value = -d, Type = le.Type, IsNumberText = le.IsNumberText };
                }
                return new UnaryExpr { Op = "-", E = e };
            }
            if (IsOp("+")) { Next(); return ParseUnary(); }
            if (IsOp("~")) { Next(); return new UnaryExpr { Op = "~", E = ParseUnary() }; }
            return ParsePostfix(ParsePrimary());
        }

        Expr ParsePostfix(Expr e)
        {
            // COLLATE is read and its collation name dropped, so comparisons keep their default
            // collation, while SQL Server applies the named one.
            while (Is("collate")) { Next(); Ident(); }
            return e;
        }

        Expr ParsePrimary()
        {
            var t = Cur;
            switch (t.Type)
            {
                case TT.Number:
                    Next();
                    return NumberLiteral(t.Text);
                case TT.String:
                    Next();
                    return new LiteralExpr { Value = t.Text, Type = SqlType.VarChar(Math.Max(1, t.Text.Length)) };
                case TT.NString:
                    Next();
                    return new LiteralExpr { Value = t.Text, Type = SqlType.NVarChar(Math.Max(1, t.Text.Length)) };
                case TT.Binary:
                {
                    Next();
                    string hex = t.Text.Length % 2 == 1 ? "0" + t.Text : t.Text;
                    var bytes = new byte[hex.Length / 2];
                    for (int i = 0; i < bytes.Length; i++) bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
                    return new LiteralExpr { Value = bytes, Type = new SqlType(TK.VarBinary, Math.Max(1, bytes.Length)) };
                }
                case TT.Var:
                    Next();
                    return new VarExpr { Name = t.Text.ToLowerInvariant() };
                case TT.Op:
                    if (t.Text == "(")
                    {
                        Next();
                        if (Is("select") || Is("with"))
                        {
                            var q = ParseSelectStatement();
                            ExpectOp(")");
                            return new SubqueryExpr { Query = q };
                        }
                        var e = ParseExpr();
                        if (IsOp(",")) throw Error(); // row constructors are not T-SQL
                        ExpectOp(")");
                        return e;
                    }
                    if (t.Text == "*") { Next(); return new StarExpr(); }
                    if (t.Text == "{") throw Error();
                    throw Error();
                case TT.Ident:
                case TT.QuotedIdent:
                    return ParseIdentExpr();
                default:
                    throw Error();
            }
        }

        static Expr NumberLiteral(string text)
        {
            if (text.IndexOf('e') >= 0 || text.IndexOf('E') >= 0)
                return new LiteralExpr { Value = double.Parse(text, CultureInfo.InvariantCulture), Type = SqlType.Float };
            if (text.IndexOf('.') >= 0)
            {
                string digits = text.Replace(".", "").TrimStart('0');
                int scale = text.Length - text.IndexOf('.') - 1;
                int prec = Math.Max(Math.Max(1, digits.Length), scale);
                decimal d = decimal.Parse(text, CultureInfo.InvariantCulture);
                // A literal with a point keeps its decimal(p,s) type, but its value becomes a long
                // when it is whole and under 9e15, else a double. For example, "3.00" gives digits
                // 300, scale 2, decimal(3,2) and long 3, while "0.1" is held as the nearest
                // double. SQL Server keeps numeric constants exact.
                object v = d == Math.Truncate(d) && Math.Abs(d) < 9e15m ? (object)(long)d : (double)d;
                return new LiteralExpr { Value = v, Type = SqlType.Decimal(Math.Min(38, prec), Math.Min(38, scale)), IsNumberText = true };
            }
            if (long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out long l))
            {
                if (l <= int.MaxValue) return new LiteralExpr { Value = l, Type = SqlType.Int };
                return new LiteralExpr { Value = l, Type = SqlType.Decimal(Math.Max(text.TrimStart('0').Length, 1), 0) };
            }
            return new LiteralExpr { Value = double.Parse(text, CultureInfo.InvariantCulture), Type = SqlType.Decimal(38, 0) };
        }

        static readonly HashSet<string> DatePartFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "datediff", "datepart", "dateadd", "datename", "datediff_big" };

        Expr ParseIdentExpr()
        {
            var t = Cur;
            if (t.Type == TT.Ident)
            {
                string w = t.Text.ToLowerInvariant();
                switch (w)
                {
                    case "null": Next(); return new LiteralExpr { Value = null, Type = SqlType.Null };
                    case "case": return ParseCase();
                    case "cast":
                    case "try_cast":
                        if (Peek().IsOp("("))
                        {
                            Next(); Next();
                            var e = ParseExpr();
                            Expect("as");
                            var ty = ParseCastType();
                            ExpectOp(")");
                            return new CastExpr { E = e, Type = ty };
                        }
                        break;
                    case "convert":
                    case "try_convert":
                        if (Peek().IsOp("("))
                        {
                            Next(); Next();
                            var ty = ParseCastType();
                            ExpectOp(",");
                            var e = ParseExpr();
                            int style = -1;
                            if (AcceptOp(","))
                            {
                                var se = ParseExpr();
                                if (se is LiteralExpr sl && sl.Value is long sv) style = (int)sv;
                            }
                            ExpectOp(")");
                            return new CastExpr { E = e, Type = ty, Style = style, IsConvert = true };
                        }
                        break;
                    case "exists":
                        break;
                    case "current_timestamp": Next(); return new FuncExpr { Name = "getdate" };
                    case "current_user": case "session_user": case "system_user": case "user":
                        if (!Peek().IsOp("(")) { Next(); return new FuncExpr { Name = "user_name" }; }
                        break;
                }
            }
            var parts = MultiPartName();
            if (IsOp("(") && parts[parts.Count - 1] != "*")
            {
                string fname = parts[parts.Count - 1].ToLowerInvariant();
                Next();
                var f = new FuncExpr { Name = fname };
                if (DatePartFuncs.Contains(fname))
                {
                    f.DatePartArg = Ident().ToLowerInvariant();
                    if (AcceptOp(","))
                    {
                        do f.Args.Add(ParseExpr()); while (AcceptOp(","));
                    }
                    ExpectOp(")");
                    return f;
                }
                if (IsOp(")")) { Next(); }
                else
                {
                    if (Accept("distinct")) f.Distinct = true;
                    else Accept("all");
                    if (IsOp("*")) { Next(); f.Star = true; }
                    else
                    {
                        do f.Args.Add(ParseExpr()); while (AcceptOp(","));
                    }
                    ExpectOp(")");
                }
                // WITHIN GROUP, as STRING_AGG takes it in SQL Server, is always a syntax error
                // here.
                if (Is("within") ) throw Error();
                if (Accept("over"))
                {
                    f.IsWindow = true;
                    ExpectOp("(");
                    if (Is("partition")) { Next(); Expect("by"); f.PartitionBy = new List<Expr>(); do f.PartitionBy.Add(ParseExpr()); while (AcceptOp(",")); }
                    if (Is("order")) { Next(); Expect("by"); f.OrderByExprs = new List<Expr>(); f.OrderByDesc = new List<bool>(); do { f.OrderByExprs.Add(ParseExpr()); bool desc = Accept("desc"); if (!desc) Accept("asc"); f.OrderByDesc.Add(desc); } while (AcceptOp(",")); }
                    // Only PARTITION BY and ORDER BY are read inside OVER, so a ROWS or RANGE
                    // frame makes this ExpectOp fail, while SQL Server accepts window frames.
                    ExpectOp(")");
                }
                return f;
            }
            return new ColumnExpr { Parts = parts };
        }

        Expr ParseCase()
        {
            Next();
            var c = new CaseExpr();
            if (!Is("when")) c.Operand = ParseExpr();
            while (Accept("when"))
            {
                var w = ParseExpr();
                Expect("then");
                var th = ParseExpr();
                c.Whens.Add((w, th));
            }
            if (Accept("else")) c.Else = ParseExpr();
            Expect("end");
            return c;
        }
    }

    static class ObjExt
    {
        public static T Also<T>(this T x, Action<T> a) { a(x); return x; }
    }
}
