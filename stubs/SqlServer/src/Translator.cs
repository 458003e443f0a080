// Stand-in for Microsoft SQL Server (stubs/SqlServer): turns T-SQL expressions and statements into
// SQLite SQL, working out SQL Server's types on the way so that implicit conversions, collation and
// result column types come out as SQL Server's would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class OutCol
    {
        public string Name;
        public SqlType Type;   // null = not known: judged from the values
        public string Table;   // base table, when a plain column
    }

    public sealed class SrcInfo
    {
        public string Alias;         // name that qualifies its columns (alias or table name)
        public string SqlRef;        // what the SQL writes for it
        public string TableName;
        public List<ColumnMeta> Cols;  // null = unknown
        public ObjectMeta Meta;
    }

    public sealed class Scope
    {
        public Scope Parent;
        public List<SrcInfo> Sources = new List<SrcInfo>();
        public List<SelectItem> SelectItems; public List<OutCol> SelectOut; // for ORDER BY aliases
        public Dictionary<string, List<ColumnMeta>> Ctes;
        public IEnumerable<SrcInfo> All() => Sources;
        public Dictionary<string, List<ColumnMeta>> FindCtes()
        {
            for (var s = this; s != null; s = s.Parent) if (s.Ctes != null) return s.Ctes;
            return null;
        }
    }

    public sealed class SelectPlan
    {
        public string Sql;
        public List<OutCol> Cols = new List<OutCol>();
    }

    public interface ITranslatorHost
    {
        Catalog Catalog { get; }
        ObjectMeta FindTemp(string name);
        SqlType VarType(string name);         // null when not declared
        string ExternalTable(OpenDataSourceTable t, out List<ColumnMeta> cols);
        long? ObjectId(string name);
    }

    public sealed class Translator
    {
        readonly ITranslatorHost _h;
        public readonly Dictionary<string, string> Params = new Dictionary<string, string>(); // param name -> variable name
        readonly Dictionary<string, string> _varParam = new Dictionary<string, string>();

        public Translator(ITranslatorHost host) { _h = host; }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        string Param(string varName)
        {
            if (!_varParam.TryGetValue(varName, out var p))
            {
                p = "@p" + _varParam.Count;
                _varParam[varName] = p;
                Params[p] = varName;
            }
            return p;
        }

        // ======================= expressions =======================
        public string E(Expr e, Scope sc, out SqlType t)
        {
            switch (e)
            {
                case LiteralExpr l: t = l.Type; return LitSql(l.Value);
                case VarExpr v: return Var(v.Name, out t);
                case ColumnExpr c: return Column(c, sc, out t);
                case BinaryExpr b: return Binary(b, sc, out t);
                case UnaryExpr u:
                {
                    if (u.Op == "NOT") { string s = Bool(u.E, sc); t = SqlType.Bit; return "(NOT " + s + ")"; }
                    string x = E(u.E, sc, out t);
                    if (t != null && t.IsString && u.Op == "-") { x = $"__num({x})"; }
                    return u.Op == "~" ? $"(~{x})" : $"(-{x})";
                }
                case FuncExpr f: return Func(f, sc, out t);
                case CastExpr ce:
                {
                    string x = E(ce.E, sc, out var ft);
                    t = ce.Type;
                    if (ce.E is LiteralExpr le && le.Value == null) return "NULL";
                    return $"__cv({x},{Lit(TypeName(ft))},{Lit(t.ToString())},{ce.Style})";
                }
                case CaseExpr cs: return Case(cs, sc, out t);
                case SubqueryExpr sq:
                {
                    var plan = Select(sq.Query, sc, false);
                    t = plan.Cols.Count > 0 ? plan.Cols[0].Type : null;
                    return "(" + plan.Sql + ")";
                }
                case ExistsExpr ex:
                {
                    var plan = Select(ex.Query, sc, false);
                    t = SqlType.Bit;
                    return "EXISTS (" + plan.Sql + ")";
                }
                case InExpr ie: t = SqlType.Bit; return In(ie, sc);
                case BetweenExpr be:
                {
                    t = SqlType.Bit;
                    string x = E(be.E, sc, out var xt);
                    string lo = E(be.Lo, sc, out var lt);
                    string hi = E(be.Hi, sc, out var ht);
                    Harmonize(ref x, xt, ref lo, lt, out bool s1);
                    string x2 = E(be.E, sc, out _);
                    Harmonize(ref x2, xt, ref hi, ht, out bool s2);
                    string col = (s1 || s2) ? " COLLATE TSQL" : "";
                    if (x2 != x) return $"({(be.Not ? "NOT " : "")}({x}{col} >= {lo} AND {x2}{col} <= {hi}))";
                    return $"({x}{col} {(be.Not ? "NOT " : "")}BETWEEN {lo} AND {hi})";
                }
                case LikeExpr lk:
                {
                    t = SqlType.Bit;
                    string x = E(lk.E, sc, out var xt);
                    if (xt != null && !xt.IsString) x = $"__str({x},{Lit(TypeName(xt))})";
                    string p = E(lk.Pattern, sc, out var pt);
                    if (pt != null && !pt.IsString) p = $"__str({p},{Lit(TypeName(pt))})";
                    string esc = lk.Escape != null ? " ESCAPE " + E(lk.Escape, sc, out _) : "";
                    return $"({x} {(lk.Not ? "NOT " : "")}LIKE {p}{esc})";
                }
                case IsNullExpr isn:
                {
                    t = SqlType.Bit;
                    string x = E(isn.E, sc, out _);
                    return $"({x} IS {(isn.Not ? "NOT " : "")}NULL)";
                }
                case StarExpr _:
                    t = null; return "*";
                case QuantifiedExpr qe:
                {
                    t = SqlType.Bit;
                    string x = E(qe.L, sc, out var xt);
                    var plan = Select(qe.Query, sc, false, true);
                    string inner = "__q." + Q("__c0");
                    string cmp = $"({x} {qe.Op} {inner})";
                    if (qe.Quant == "ALL")
                        return $"(NOT EXISTS (SELECT 1 FROM ({plan.Sql}) AS __q WHERE NOT {cmp} OR {inner} IS NULL))";
                    return $"(EXISTS (SELECT 1 FROM ({plan.Sql}) AS __q WHERE {cmp}))";
                }
            }
            throw new SqlError(102, "Unsupported expression.", 15);
        }

        /// <summary>An expression used as a condition.</summary>
        public string Bool(Expr e, Scope sc)
        {
            string s = E(e, sc, out var t);
            return s;
        }

        public static string TypeName(SqlType t) => t == null ? "" : t.ToString();

        public static string LitSql(object v)
        {
            switch (v)
            {
                case null: return "NULL";
                case long l: return l.ToString(Inv);
                case double d:
                {
                    string s = d.ToString("R", Inv);
                    if (!s.Contains(".") && !s.Contains("E") && !s.Contains("e")) s += ".0";
                    return s;
                }
                case string s: return Lit(s);
                case byte[] b: return "X'" + Convert.ToHexString(b) + "'";
                default: return Lit(Convert.ToString(v, Inv));
            }
        }

        static readonly Dictionary<string, string> SystemVarLiterals = new Dictionary<string, string>
        {
            ["@@version"] = "'Microsoft SQL Server 2008 R2 (SP3) - 10.50.6000.34 (X64) (stand-in over SQLite)'",
            ["@@servername"] = "'STANDIN'",
            ["@@servicename"] = "'MSSQLSERVER'",
            ["@@language"] = "'us_english'",
            ["@@datefirst"] = "7",
            ["@@max_precision"] = "38",
            ["@@textsize"] = "2147483647",
            ["@@options"] = "5496",
            ["@@procid"] = "0",
            ["@@fetch_status"] = "-1",
            ["@@lock_timeout"] = "-1",
            ["@@nestlevel"] = "0",
            ["@@microsoftversion"] = "171050560",
        };

        string Var(string name, out SqlType t)
        {
            if (name.StartsWith("@@"))
            {
                if (SystemVarLiterals.TryGetValue(name, out var lit))
                {
                    t = lit.StartsWith("'") ? SqlType.NVarChar(256) : SqlType.Int;
                    return lit;
                }
                switch (name)
                {
                    case "@@identity": t = SqlType.Identity; break;
                    case "@@rowcount": case "@@error": case "@@trancount": case "@@spid": t = SqlType.Int; break;
                    default: throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
                }
                return Param(name);
            }
            t = _h.VarType(name);
            if (t == null) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
            return Param(name);
        }

        string Column(ColumnExpr c, Scope sc, out SqlType t)
        {
            string name = c.Name;
            if (c.Parts.Count >= 2)
            {
                string q = c.Parts[c.Parts.Count - 2];
                for (var s = sc; s != null; s = s.Parent)
                {
                    foreach (var src in s.Sources)
                    {
                        if (string.Equals(src.Alias, q, StringComparison.OrdinalIgnoreCase))
                        {
                            var cm = src.Cols?.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                            if (cm == null && src.Cols != null && !name.Equals("rowid", StringComparison.OrdinalIgnoreCase))
                                throw new SqlError(207, $"Invalid column name '{name}'.");
                            t = cm?.Type;
                            return Ref(src, cm?.Name ?? name);
                        }
                    }
                }
                throw new SqlError(4104, $"The multi-part identifier \"{string.Join(".", c.Parts)}\" could not be bound.");
            }
            bool anyUnknown = false;
            for (var s = sc; s != null; s = s.Parent)
            {
                foreach (var src in s.Sources)
                {
                    if (src.Cols == null) { anyUnknown = true; continue; }
                    var cm = src.Cols.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (cm != null)
                    {
                        t = cm.Type;
                        return Ref(src, cm.Name);
                    }
                }
                if (s.SelectItems != null)
                {
                    for (int i = 0; i < s.SelectItems.Count; i++)
                        if (string.Equals(s.SelectItems[i].Alias, name, StringComparison.OrdinalIgnoreCase))
                        {
                            t = s.SelectOut != null && i < s.SelectOut.Count ? s.SelectOut[i].Type : null;
                            return Q(s.SelectItems[i].Alias);
                        }
                }
                if (anyUnknown) break;
            }
            t = null;
            if (!anyUnknown && sc != null && sc.Sources.Count > 0)
                throw new SqlError(207, $"Invalid column name '{name}'.");
            if (!anyUnknown && (sc == null || sc.Sources.Count == 0))
                throw new SqlError(207, $"Invalid column name '{name}'.");
            return Q(name);
        }

        static string Ref(SrcInfo src, string col) => src.SqlRef == null ? Q(col) : src.SqlRef + "." + Q(col);

        static bool IsNumericOrBit(SqlType t) => t != null && t.IsNumeric;
        static bool IsStr(SqlType t) => t != null && t.IsString;
        static bool IsDt(SqlType t) => t != null && t.IsDateTime;

        /// <summary>Applies SQL Server's implicit conversions to the two sides of a comparison.</summary>
        void Harmonize(ref string l, SqlType lt, ref string r, SqlType rt, out bool stringCompare)
        {
            stringCompare = false;
            if (IsDt(lt) && IsStr(rt)) { r = $"__dt({r})"; return; }
            if (IsStr(lt) && IsDt(rt)) { l = $"__dt({l})"; return; }
            if (IsDt(lt) && IsNumericOrBit(rt)) { r = $"__dt({r})"; return; }
            if (IsNumericOrBit(lt) && IsDt(rt)) { l = $"__dt({l})"; return; }
            if (IsNumericOrBit(lt) && IsStr(rt)) { r = $"__num({r})"; return; }
            if (IsStr(lt) && IsNumericOrBit(rt)) { l = $"__num({l})"; return; }
            if (IsStr(lt) && IsStr(rt)) { stringCompare = true; return; }
            if ((lt == null && IsStr(rt)) || (IsStr(lt) && rt == null)) { stringCompare = true; return; }
        }

        string Binary(BinaryExpr b, Scope sc, out SqlType t)
        {
            switch (b.Op)
            {
                case "AND": case "OR":
                    t = SqlType.Bit;
                    return $"({Bool(b.L, sc)} {b.Op} {Bool(b.R, sc)})";
                case "=": case "<>": case "<": case ">": case "<=": case ">=":
                {
                    t = SqlType.Bit;
                    string l = E(b.L, sc, out var lt);
                    string r = E(b.R, sc, out var rt);
                    Harmonize(ref l, lt, ref r, rt, out bool sc2);
                    if (sc2) return $"({l} {b.Op} {r} COLLATE TSQL)";
                    return $"({l} {b.Op} {r})";
                }
            }
            {
                string l = E(b.L, sc, out var lt);
                string r = E(b.R, sc, out var rt);
                switch (b.Op)
                {
                    case "+":
                        if (IsStr(lt) && IsStr(rt))
                        {
                            t = new SqlType(lt.IsUnicode || rt.IsUnicode ? TK.NVarChar : TK.VarChar, lt.Length < 0 || rt.Length < 0 ? -1 : Math.Min(8000, lt.Length + rt.Length));
                            return $"({l} || {r})";
                        }
                        if (IsDt(lt) && (IsNumericOrBit(rt) || IsStr(rt))) { t = lt; return $"__dateadd('day',{r},{l})"; }
                        if (IsDt(rt) && IsNumericOrBit(lt)) { t = rt; return $"__dateadd('day',{l},{r})"; }
                        if (lt == null || rt == null || lt.Kind == TK.Null && rt.Kind == TK.Null)
                        {
                            t = lt ?? rt;
                            if (t != null && t.Kind == TK.Null) t = null;
                            if (IsStr(t)) return $"__add({l},{r})";
                            if (t != null && t.IsNumeric) return $"({l} + {r})";
                            return $"__add({l},{r})";
                        }
                        if (IsStr(lt)) l = $"__num({l})";
                        if (IsStr(rt)) r = $"__num({r})";
                        t = ArithType("+", lt, rt);
                        return $"({l} + {r})";
                    case "-":
                        if (IsDt(lt) && IsDt(rt)) { t = SqlType.DateTime; return $"__dtdiffdays({l},{r})"; }
                        if (IsDt(lt)) { t = lt; return $"__dateadd('day',-({r}),{l})"; }
                        if (IsStr(lt)) l = $"__num({l})";
                        if (IsStr(rt)) r = $"__num({r})";
                        t = ArithType("-", lt, rt);
                        return $"({l} - {r})";
                    case "*": case "/": case "%":
                    {
                        if (IsStr(lt)) l = $"__num({l})";
                        if (IsStr(rt)) r = $"__num({r})";
                        t = ArithType(b.Op, lt, rt);
                        if (b.Op == "/")
                        {
                            if (t == null || !t.IsInteger) return $"__div({l},{r},0)";
                            return $"__div({l},{r},1)";
                        }
                        if (b.Op == "%") return $"__mod({l},{r})";
                        return $"({l} * {r})";
                    }
                    case "&": case "|":
                        t = ArithType("+", lt, rt); return $"({l} {b.Op} {r})";
                    case "^":
                        t = ArithType("+", lt, rt); return $"(({l} | {r}) - ({l} & {r}))";
                }
            }
            throw new SqlError(102, "Unsupported operator " + b.Op, 15);
        }

        /// <summary>Result type of arithmetic, after SQL Server's rules for decimal precision and scale.</summary>
        public static SqlType ArithType(string op, SqlType a, SqlType b)
        {
            if (a == null || b == null) return a ?? b;
            if (a.Kind == TK.Null) return b.Kind == TK.Null ? SqlType.Int : b;
            if (b.Kind == TK.Null) return a;
            if (a.IsString) a = SqlType.Int.Precedence > b.Precedence ? SqlType.Int : b;
            if (b.IsString) b = a;
            var hi = SqlType.Higher(a, b);
            if (hi.Kind == TK.Float || hi.Kind == TK.Real) return SqlType.Float;
            if (hi.Kind == TK.Money || hi.Kind == TK.SmallMoney)
            {
                if (op == "*" || op == "/") { if (a.Kind == TK.Decimal || b.Kind == TK.Decimal) { } else return SqlType.Money; }
                else return SqlType.Money;
            }
            if (hi.IsInteger)
            {
                if (hi.Kind == TK.Bit || hi.Kind == TK.TinyInt || hi.Kind == TK.SmallInt) return SqlType.Int;
                return hi;
            }
            if (hi.Kind == TK.Decimal || hi.Kind == TK.Money)
            {
                var (p1, s1) = a.AsDecimal();
                var (p2, s2) = b.AsDecimal();
                int p, s;
                switch (op)
                {
                    case "+": case "-":
                        s = Math.Max(s1, s2); p = Math.Max(p1 - s1, p2 - s2) + s + 1; break;
                    case "*":
                        p = p1 + p2 + 1; s = s1 + s2; break;
                    case "/":
                        s = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + s; break;
                    default:
                        s = Math.Max(s1, s2); p = Math.Min(p1 - s1, p2 - s2) + s; break;
                }
                if (p > 38)
                {
                    int intDigits = p - s;
                    int minScale = Math.Min(s, 6);
                    s = Math.Max(minScale, 38 - intDigits);
                    if (s > 38) s = 38;
                    p = 38;
                    if (s < 0) s = 0;
                }
                return SqlType.Decimal(p, s);
            }
            return hi;
        }

        string Case(CaseExpr cs, Scope sc, out SqlType t)
        {
            var sb = new StringBuilder("CASE");
            SqlType ot = null;
            string op = null;
            if (cs.Operand != null) op = E(cs.Operand, sc, out ot);
            t = null;
            bool anyResult = false;
            var parts = new List<(string w, string th)>();
            foreach (var (w, th) in cs.Whens)
            {
                string ws;
                if (cs.Operand != null)
                {
                    string l = op, r = E(w, sc, out var wt);
                    Harmonize(ref l, ot, ref r, wt, out bool strc);
                    ws = strc ? $"{l} = {r} COLLATE TSQL" : $"{l} = {r}";
                    sb.Append(" WHEN ").Append(ws);
                }
                else sb.Append(" WHEN ").Append(Bool(w, sc));
                string ts = E(th, sc, out var tt);
                t = anyResult ? SqlType.Higher(t, tt) : tt;
                anyResult = true;
                sb.Append(" THEN ").Append(ts);
            }
            if (cs.Else != null)
            {
                string es = E(cs.Else, sc, out var et);
                t = anyResult ? SqlType.Higher(t, et) : et;
                sb.Append(" ELSE ").Append(es);
            }
            sb.Append(" END");
            return sb.ToString();
        }

        string In(InExpr ie, Scope sc)
        {
            string x = E(ie.E, sc, out var xt);
            string not = ie.Not ? "NOT " : "";
            if (ie.Query != null)
            {
                var plan = Select(ie.Query, sc, false, true);
                var qt = plan.Cols.Count > 0 ? plan.Cols[0].Type : null;
                string inner = plan.Sql;
                string lx = x, rx = "__c0";
                Harmonize(ref lx, xt, ref rx, qt, out bool strc);
                if (rx != "__c0") inner = $"SELECT {rx.Replace("__c0", Q("__c0"))} FROM ({plan.Sql})";
                return $"({lx}{(strc ? " COLLATE TSQL" : "")} {not}IN ({inner}))";
            }
            var items = new List<string>();
            bool str = false;
            string xx = x;
            foreach (var it in ie.List)
            {
                string s = E(it, sc, out var itT);
                string l = x;
                Harmonize(ref l, xt, ref s, itT, out bool strc);
                if (l != x) xx = l;
                str |= strc;
                items.Add(s);
            }
            return $"({xx}{(str ? " COLLATE TSQL" : "")} {not}IN ({string.Join(", ", items)}))";
        }

        // ---------------- functions ----------------
        string Arg(FuncExpr f, int i, Scope sc, out SqlType t)
        {
            if (i >= f.Args.Count) throw new SqlError(174, $"The {f.Name} function requires {i + 1} argument(s).", 15);
            return E(f.Args[i], sc, out t);
        }

        string StrArg(FuncExpr f, int i, Scope sc, out SqlType t)
        {
            string s = Arg(f, i, sc, out t);
            if (t != null && !t.IsString && t.Kind != TK.Null) { s = $"__str({s},{Lit(TypeName(t))})"; t = SqlType.VarChar(30); }
            return s;
        }

        static readonly HashSet<string> Aggregates = new HashSet<string> { "count", "count_big", "sum", "avg", "min", "max", "stdev", "stdevp", "var", "varp", "checksum_agg", "string_agg" };

        string Func(FuncExpr f, Scope sc, out SqlType t)
        {
            string n = f.Name;
            if (f.IsWindow) return Window(f, sc, out t);
            string dist = f.Distinct ? "DISTINCT " : "";
            switch (n)
            {
                case "count":
                case "count_big":
                    t = n == "count" ? SqlType.Int : SqlType.BigInt;
                    if (f.Star) return "count(*)";
                    return $"count({dist}{Arg(f, 0, sc, out _)})";
                case "sum":
                {
                    string a = Arg(f, 0, sc, out var at);
                    if (IsStr(at)) a = $"__num({a})";
                    t = SumType(at);
                    return $"sum({dist}{a})";
                }
                case "avg":
                {
                    string a = Arg(f, 0, sc, out var at);
                    if (IsStr(at)) a = $"__num({a})";
                    if (at != null && at.IsInteger) { t = at.Kind == TK.BigInt ? SqlType.BigInt : SqlType.Int; return $"CAST(avg({dist}{a}) AS INTEGER)"; }
                    if (at != null && at.Kind == TK.Decimal) t = SqlType.Decimal(38, Math.Max(6, at.Scale));
                    else if (at != null && (at.Kind == TK.Money || at.Kind == TK.SmallMoney)) t = SqlType.Money;
                    else t = SqlType.Float;
                    return $"avg({dist}{a})";
                }
                case "min": case "max":
                {
                    string a = Arg(f, 0, sc, out t);
                    return $"{n}({dist}{a})";
                }
                case "stdev": case "stdevp": case "var": case "varp":
                {
                    string a = Arg(f, 0, sc, out _);
                    t = SqlType.Float;
                    return $"__{n}({a})";
                }
                case "string_agg":
                {
                    string a = StrArg(f, 0, sc, out t);
                    string sep = Arg(f, 1, sc, out _);
                    return $"group_concat({a},{sep})";
                }
                case "isnull":
                {
                    string a = Arg(f, 0, sc, out var at);
                    string b = Arg(f, 1, sc, out var bt);
                    t = at == null || at.Kind == TK.Null ? bt : at;
                    if (IsDt(at) && IsStr(bt)) b = $"__dt({b})";
                    else if (at != null && at.IsNumeric && IsStr(bt)) b = $"__num({b})";
                    return $"ifnull({a},{b})";
                }
                case "coalesce":
                {
                    var parts = new List<string>();
                    t = null;
                    foreach (var x in f.Args) { parts.Add(E(x, sc, out var xt)); t = t == null ? xt : SqlType.Higher(t, xt); }
                    if (parts.Count == 1) return parts[0];
                    return $"coalesce({string.Join(",", parts)})";
                }
                case "nullif":
                {
                    string a = Arg(f, 0, sc, out t);
                    string b = Arg(f, 1, sc, out var bt);
                    Harmonize(ref a, t, ref b, bt, out bool strc);
                    return strc ? $"CASE WHEN {a} = {b} COLLATE TSQL THEN NULL ELSE {a} END" : $"nullif({a},{b})";
                }
                case "iif":
                {
                    string c = Bool(f.Args[0], sc);
                    string a = Arg(f, 1, sc, out var at);
                    string b = Arg(f, 2, sc, out var bt);
                    t = SqlType.Higher(at, bt);
                    return $"CASE WHEN {c} THEN {a} ELSE {b} END";
                }
                case "len":
                    t = SqlType.Int; return $"__len({StrArg(f, 0, sc, out _)})";
                case "datalength":
                {
                    string a = Arg(f, 0, sc, out var at);
                    t = SqlType.Int;
                    return $"__datalength({a},{Lit(TypeName(at))})";
                }
                case "left": case "right":
                {
                    string a = StrArg(f, 0, sc, out var at);
                    string b = Arg(f, 1, sc, out _);
                    t = at != null && at.IsString ? new SqlType(at.IsUnicode ? TK.NVarChar : TK.VarChar, at.Length) : SqlType.VarChar8000;
                    return $"__{n}({a},{b})";
                }
                case "substring":
                {
                    string a = StrArg(f, 0, sc, out var at);
                    t = at != null && at.IsString ? new SqlType(at.IsUnicode ? TK.NVarChar : TK.VarChar, at.Length) : SqlType.VarChar8000;
                    if (at != null && at.IsBinary) t = new SqlType(TK.VarBinary, -1);
                    return $"__substring({a},{Arg(f, 1, sc, out _)},{Arg(f, 2, sc, out _)})";
                }
                case "charindex":
                    t = SqlType.Int;
                    return f.Args.Count > 2
                        ? $"__charindex({StrArg(f, 0, sc, out _)},{StrArg(f, 1, sc, out _)},{Arg(f, 2, sc, out _)})"
                        : $"__charindex({StrArg(f, 0, sc, out _)},{StrArg(f, 1, sc, out _)},1)";
                case "patindex":
                    t = SqlType.Int;
                    return $"__patindex({StrArg(f, 0, sc, out _)},{StrArg(f, 1, sc, out _)})";
                case "upper": case "lower":
                {
                    string a = StrArg(f, 0, sc, out t);
                    return $"__{n}({a})";
                }
                case "ltrim": case "rtrim": case "trim":
                {
                    string a = StrArg(f, 0, sc, out t);
                    return $"{n}({a},' ')";
                }
                case "replace":
                {
                    string a = StrArg(f, 0, sc, out t);
                    if (t != null && t.IsString) t = new SqlType(t.IsUnicode ? TK.NVarChar : TK.VarChar, t.Length < 0 ? -1 : 8000);
                    return $"__replace({a},{StrArg(f, 1, sc, out _)},{StrArg(f, 2, sc, out _)})";
                }
                case "replicate":
                {
                    string a = StrArg(f, 0, sc, out t);
                    t = new SqlType(t != null && t.IsUnicode ? TK.NVarChar : TK.VarChar, 8000);
                    return $"__replicate({a},{Arg(f, 1, sc, out _)})";
                }
                case "space":
                    t = SqlType.VarChar(8000); return $"__replicate(' ',{Arg(f, 0, sc, out _)})";
                case "reverse":
                    { string a = StrArg(f, 0, sc, out t); return $"__reverse({a})"; }
                case "stuff":
                    { string a = StrArg(f, 0, sc, out t); return $"__stuff({a},{Arg(f, 1, sc, out _)},{Arg(f, 2, sc, out _)},{StrArg(f, 3, sc, out _)})"; }
                case "str":
                {
                    t = SqlType.VarChar(f.Args.Count > 1 ? 30 : 10);
                    string a = Arg(f, 0, sc, out _);
                    string l = f.Args.Count > 1 ? Arg(f, 1, sc, out _) : "10";
                    string d = f.Args.Count > 2 ? Arg(f, 2, sc, out _) : "0";
                    return $"__strfn({a},{l},{d})";
                }
                // Returns varchar(1), and nchar below returns nvarchar(1); SQL Server types CHAR
                // as char(1) and NCHAR as nchar(1).
                case "char": t = SqlType.VarChar(1); return $"__char({Arg(f, 0, sc, out _)})";
                case "nchar": t = SqlType.NVarChar(1); return $"__char({Arg(f, 0, sc, out _)})";
                case "ascii": case "unicode": t = SqlType.Int; return $"__unicode({StrArg(f, 0, sc, out _)})";
                // Any second argument (the quote character) is ignored and brackets are always
                // used, and there is no length check, while SQL Server returns NULL for input
                // longer than 128 characters.
                case "quotename": t = SqlType.NVarChar(258); return $"('[' || replace({StrArg(f, 0, sc, out _)},']',']]') || ']')";
                case "concat":
                {
                    var parts = f.Args.Select(x => { string s = E(x, sc, out var xt); if (xt != null && !xt.IsString) s = $"__str({s},{Lit(TypeName(xt))})"; return $"ifnull({s},'')"; }).ToList();
                    // The result is always varchar(8000), even when an argument is Unicode; SQL
                    // Server's CONCAT gives nvarchar in that case.
                    t = SqlType.VarChar(8000);
                    return "(" + string.Join(" || ", parts) + ")";
                }
                // All five are typed datetime here; SQL Server types SYSDATETIME and
                // SYSUTCDATETIME as datetime2(7).
                case "getdate": case "sysdatetime": case "current_timestamp": case "getutcdate": case "sysutcdatetime":
                    t = SqlType.DateTime;
                    return n.Contains("utc") ? "__getutcdate()" : "__getdate()";
                case "datediff": case "datediff_big":
                    t = n == "datediff" ? SqlType.Int : SqlType.BigInt;
                    return $"__datediff({Lit(f.DatePartArg)},{Arg(f, 0, sc, out _)},{Arg(f, 1, sc, out _)})";
                case "dateadd":
                {
                    string num = Arg(f, 0, sc, out _);
                    string d = Arg(f, 1, sc, out var dt);
                    t = IsDt(dt) ? dt : SqlType.DateTime;
                    return $"__dateadd({Lit(f.DatePartArg)},{num},{d})";
                }
                case "datepart":
                    t = SqlType.Int; return $"__datepart({Lit(f.DatePartArg)},{Arg(f, 0, sc, out _)})";
                case "datename":
                    t = SqlType.NVarChar(30); return $"__datename({Lit(f.DatePartArg)},{Arg(f, 0, sc, out _)})";
                case "year": case "month": case "day":
                    t = SqlType.Int; return $"__datepart({Lit(n)},{Arg(f, 0, sc, out _)})";
                case "isdate": t = SqlType.Int; return $"__isdate({Arg(f, 0, sc, out _)})";
                case "isnumeric": t = SqlType.Int; return $"__isnumeric({Arg(f, 0, sc, out _)})";
                // Any second argument (months to add) is ignored, whereas SQL Server's EOMONTH
                // shifts the date by it.
                case "eomonth": t = new SqlType(TK.Date); return $"__eomonth({Arg(f, 0, sc, out _)})";
                case "abs":
                    { string a = Arg(f, 0, sc, out t); if (IsStr(t)) { a = $"__num({a})"; t = SqlType.Float; } return $"abs({a})"; }
                case "round":
                {
                    string a = Arg(f, 0, sc, out t);
                    if (IsStr(t)) { a = $"__num({a})"; t = SqlType.Float; }
                    if (t != null && t.Kind == TK.Decimal) t = SqlType.Decimal(Math.Min(38, t.Precision + 1), t.Scale);
                    string trunc = f.Args.Count > 2 ? Arg(f, 2, sc, out _) : "0";
                    return $"__round({a},{Arg(f, 1, sc, out _)},{trunc})";
                }
                case "ceiling": case "floor":
                {
                    string a = Arg(f, 0, sc, out t);
                    if (t != null && t.Kind == TK.Decimal) t = SqlType.Decimal(t.Precision, 0);
                    if (IsStr(t)) t = SqlType.Float;
                    return $"__{n}({a})";
                }
                case "power":
                {
                    string a = Arg(f, 0, sc, out t);
                    if (t != null && t.Kind == TK.Decimal) t = SqlType.Decimal(38, t.Scale);
                    return $"__power({a},{Arg(f, 1, sc, out _)})";
                }
                case "sqrt": case "exp": case "log": case "log10": case "sin": case "cos": case "tan": case "atan": case "asin": case "acos":
                    t = SqlType.Float; return $"__math({Lit(n)},{Arg(f, 0, sc, out _)})";
                case "sign": { string a = Arg(f, 0, sc, out t); return $"__sign({a})"; }
                case "pi": t = SqlType.Float; return "3.141592653589793";
                // A seed argument is ignored, so RAND(seed) does not give the repeatable value it
                // gives in SQL Server.
                case "rand": t = SqlType.Float; return "__rand()";
                case "newid": t = new SqlType(TK.UniqueIdentifier); return "__newid()";
                case "scope_identity": case "ident_current":
                    if (n == "ident_current") { t = SqlType.Identity; return $"__ident_current({Arg(f, 0, sc, out _)})"; }
                    // SCOPE_IDENTITY reads the same value as @@identity here; SQL Server keeps the
                    // two apart when a trigger inserts into a table with an identity column.
                    t = SqlType.Identity; return Param("@@identity");
                case "object_id":
                {
                    t = SqlType.Int;
                    if (f.Args.Count >= 1 && f.Args[0] is LiteralExpr le && le.Value is string s)
                    {
                        var id = _h.ObjectId(s);
                        return id.HasValue ? id.Value.ToString(Inv) : "NULL";
                    }
                    return $"__object_id({Arg(f, 0, sc, out _)})";
                }
                case "object_name": t = SqlType.NVarChar(128); return $"__object_name({Arg(f, 0, sc, out _)})";
                case "objectproperty":
                    t = SqlType.Int; return $"__objectproperty({Arg(f, 0, sc, out _)},{Arg(f, 1, sc, out _)})";
                case "col_length":
                    t = SqlType.SmallInt; return $"__col_length({Arg(f, 0, sc, out _)},{Arg(f, 1, sc, out _)})";
                // Arguments are ignored: DB_NAME and DB_ID always describe the current database
                // and DB_ID is fixed at 1, while SQL Server looks up the database given in the
                // argument and returns its real id.
                case "db_name": t = SqlType.NVarChar(128); return "__db_name()";
                case "db_id": t = SqlType.SmallInt; return "1";
                case "user_name": case "suser_name": case "suser_sname": case "current_user": case "system_user": case "user_id": case "schema_name":
                    // Every one of these returns the text 'dbo' and ignores any argument; SQL
                    // Server returns the session's login or user names, and USER_ID returns an int
                    // rather than a string.
                    t = SqlType.NVarChar(128); return n == "schema_name" ? "'dbo'" : "'dbo'";
                // Fixed value; SQL Server returns the workstation name the client sent at login.
                case "host_name": t = SqlType.NVarChar(128); return "'localhost'";
                // Fixed value; SQL Server returns the application name from the client's login.
                case "app_name": t = SqlType.NVarChar(128); return "'stand-in'";
                // The property argument is ignored; SQL Server returns the value of the property
                // named.
                case "serverproperty": t = SqlType.NVarChar(128); return "'stand-in'";
                case "error_message": t = SqlType.NVarChar(4000); return Param("@@error_message");
                case "error_number": t = SqlType.Int; return Param("@@error_number");
                // Severity, state, line and procedure are fixed values here; SQL Server reports
                // those of the error caught in the CATCH block.
                case "error_severity": t = SqlType.Int; return "16";
                case "error_state": t = SqlType.Int; return "1";
                case "error_line": t = SqlType.Int; return "0";
                case "error_procedure": t = SqlType.NVarChar(128); return "NULL";
                case "xact_state": t = SqlType.SmallInt; return Param("@@xact_state");
                case "checksum": case "binary_checksum":
                    t = SqlType.Int; return $"__checksum({string.Join(",", f.Args.Select(x => E(x, sc, out _)))})";
                case "__default":
                    t = null; return "NULL";
            }
            // a user function kept as T-SQL
            var fm = _h.Catalog.Find(n);
            if (fm != null && fm.Type == "FN")
            {
                var args = f.Args.Select(x => E(x, sc, out _)).ToList();
                t = fm.Columns.Count > 0 ? fm.Columns[0].Type : null;
                return $"__udf({Lit(n)}{(args.Count > 0 ? "," : "")}{string.Join(",", args)})";
            }
            throw new SqlError(195, $"'{n}' is not a recognized built-in function name.", 15);
        }

        static SqlType SumType(SqlType at)
        {
            if (at == null) return null;
            switch (at.Kind)
            {
                case TK.Bit: case TK.TinyInt: case TK.SmallInt: case TK.Int: return SqlType.Int;
                case TK.BigInt: return SqlType.BigInt;
                case TK.Decimal: return SqlType.Decimal(38, at.Scale);
                case TK.Money: case TK.SmallMoney: return SqlType.Money;
                case TK.Null: return SqlType.Int;
                default: return SqlType.Float;
            }
        }

        string Window(FuncExpr f, Scope sc, out SqlType t)
        {
            string inner;
            switch (f.Name)
            {
                case "row_number": t = SqlType.BigInt; inner = "row_number()"; break;
                case "rank": t = SqlType.BigInt; inner = "rank()"; break;
                case "dense_rank": t = SqlType.BigInt; inner = "dense_rank()"; break;
                case "ntile": t = SqlType.BigInt; inner = $"ntile({Arg(f, 0, sc, out _)})"; break;
                default:
                    var g = new FuncExpr { Name = f.Name, Args = f.Args, Distinct = f.Distinct, Star = f.Star };
                    inner = Func(g, sc, out t);
                    break;
            }
            var sb = new StringBuilder(inner).Append(" OVER (");
            if (f.PartitionBy != null) sb.Append("PARTITION BY ").Append(string.Join(", ", f.PartitionBy.Select(x => E(x, sc, out _))));
            if (f.OrderByExprs != null)
            {
                if (f.PartitionBy != null) sb.Append(' ');
                sb.Append("ORDER BY ");
                for (int i = 0; i < f.OrderByExprs.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    sb.Append(E(f.OrderByExprs[i], sc, out var ot));
                    if (IsStr(ot)) sb.Append(" COLLATE TSQL");
                    if (f.OrderByDesc[i]) sb.Append(" DESC");
                }
            }
            sb.Append(')');
            return sb.ToString();
        }

        // ======================= table sources =======================
        public SrcInfo ResolveTable(string name, string alias, string database, Scope sc)
        {
            var ctes = sc?.FindCtes();
            if (ctes != null && ctes.TryGetValue(name, out var cteCols))
                return new SrcInfo { Alias = alias ?? name, TableName = name, SqlRef = Q(alias ?? name), Cols = cteCols };
            ObjectMeta meta = null;
            if (name.StartsWith("#") || name.StartsWith("@")) meta = _h.FindTemp(name);
            else meta = _h.Catalog.Find(name);
            if (meta == null)
            {
                if (name.StartsWith("@")) throw new SqlError(1087, $"Must declare the table variable \"{name}\".", 15);
                throw new SqlError(208, $"Invalid object name '{name}'.");
            }
            if (meta.Type == "P" || meta.Type == "FN") throw new SqlError(208, $"Invalid object name '{name}'.");
            return new SrcInfo { Alias = alias ?? meta.Name, TableName = meta.Name, Meta = meta, SqlRef = Q(alias ?? TableSqlName(meta)), Cols = meta.Columns };
        }

        public static string TableSqlName(ObjectMeta m) => m.IsTemp ? TempName(m.Name) : m.Name;
        public static string TempName(string n) => n.StartsWith("@") ? "#" + n : n;

        string From(TableSource ts, Scope sc, Scope outer)
        {
            switch (ts)
            {
                case NamedTable nt:
                {
                    var src = ResolveTable(nt.Name, nt.Alias, nt.Database, outer);
                    sc.Sources.Add(src);
                    string baseName = src.Meta != null ? Q(TableSqlName(src.Meta)) : Q(nt.Name);
                    return nt.Alias != null ? $"{baseName} AS {Q(nt.Alias)}" : baseName;
                }
                case DerivedTable dt:
                {
                    var plan = Select(dt.Query, outer, false, false, true);
                    string alias = dt.Alias ?? ("__d" + sc.Sources.Count);
                    var cols = plan.Cols.Select(c => new ColumnMeta { Name = c.Name, Type = c.Type }).ToList();
                    sc.Sources.Add(new SrcInfo { Alias = alias, SqlRef = Q(alias), Cols = cols });
                    return $"({plan.Sql}) AS {Q(alias)}";
                }
                case ValuesTable vt:
                {
                    string alias = vt.Alias ?? ("__v" + sc.Sources.Count);
                    var cols = new List<ColumnMeta>();
                    var rows = new List<string>();
                    for (int r = 0; r < vt.Rows.Count; r++)
                    {
                        var vals = new List<string>();
                        for (int i = 0; i < vt.Rows[r].Count; i++)
                        {
                            string s = E(vt.Rows[r][i], outer, out var it);
                            string cn = vt.Columns != null && i < vt.Columns.Count ? vt.Columns[i] : "column" + (i + 1);
                            if (r == 0) { cols.Add(new ColumnMeta { Name = cn, Type = it }); vals.Add($"{s} AS {Q(cn)}"); }
                            else vals.Add(s);
                        }
                        rows.Add("SELECT " + string.Join(", ", vals));
                    }
                    sc.Sources.Add(new SrcInfo { Alias = alias, SqlRef = Q(alias), Cols = cols });
                    return $"({string.Join(" UNION ALL ", rows)}) AS {Q(alias)}";
                }
                case JoinSource js:
                {
                    string l = From(js.Left, sc, outer);
                    string r = From(js.Right, sc, outer);
                    if (js.Kind == "CROSS") return $"{l} CROSS JOIN {r}";
                    // ON may see every source joined so far
                    var onScope = new Scope { Parent = outer, Sources = sc.Sources, Ctes = sc.Ctes };
                    string on = Bool(js.On, onScope);
                    string kind = js.Kind == "INNER" ? "JOIN" : js.Kind + " JOIN";
                    return $"{l} {kind} {r} ON {on}";
                }
                case OpenDataSourceTable od:
                {
                    string name = _h.ExternalTable(od, out var cols);
                    string alias = od.Alias ?? name;
                    sc.Sources.Add(new SrcInfo { Alias = alias, SqlRef = Q(alias), Cols = cols, TableName = name });
                    return $"{Q(name)} AS {Q(alias)}";
                }
            }
            throw new SqlError(102, "Unsupported table source.", 15);
        }

        // ======================= SELECT =======================
        /// <summary>
        /// Translates a query. forceAliases names every output column __c0, __c1 ... (for wrapping);
        /// nameAll gives each output its T-SQL name (derived tables and views).
        /// </summary>
        public SelectPlan Select(SelectStmt q, Scope outer, bool top, bool forceAliases = false, bool nameAll = false)
        {
            var plan = new SelectPlan();
            var sb = new StringBuilder();
            Scope cteScope = outer;
            if (q.With != null)
            {
                cteScope = new Scope { Parent = outer, Ctes = new Dictionary<string, List<ColumnMeta>>(StringComparer.OrdinalIgnoreCase) };
                var parts = new List<string>();
                foreach (var (name, cols, cq) in q.With)
                {
                    // recursive CTEs see themselves with the anchor's columns
                    var anchor = cq.Next != null ? CloneCore(cq) : cq;
                    var ap = Select(anchor, cteScope, false, false, true);
                    var metaCols = ap.Cols.Select((c, i) => new ColumnMeta { Name = cols != null && i < cols.Count ? cols[i] : c.Name, Type = c.Type }).ToList();
                    cteScope.Ctes[name] = metaCols;
                    var p = Select(cq, cteScope, false, false, true);
                    parts.Add($"{Q(name)}({string.Join(", ", metaCols.Select(c => Q(c.Name)))}) AS ({p.Sql})");
                }
                sb.Append("WITH ").Append(q.With.Any(w => w.q.Next != null) ? "RECURSIVE " : "").Append(string.Join(", ", parts)).Append(' ');
            }
            // ORDER BY written after the last member of a union applies to the whole
            List<OrderItem> unionOrder = null;
            if (q.Next != null)
            {
                var last = q; while (last.Next != null) last = last.Next;
                if (last.OrderBy.Count > 0) { unionOrder = last.OrderBy; }
            }
            var first = Core(q, cteScope, plan, forceAliases, nameAll, q.Next != null, unionOrder != null ? null : q);
            sb.Append(first);
            var cur = q;
            while (cur.Next != null)
            {
                var nextPlan = new SelectPlan();
                string nxt = Core(cur.Next, cteScope, nextPlan, false, false, true, null, cur.Next.Next == null && unionOrder != null);
                sb.Append(' ').Append(cur.SetOp).Append(' ').Append(nxt);
                for (int i = 0; i < plan.Cols.Count && i < nextPlan.Cols.Count; i++)
                    plan.Cols[i].Type = plan.Cols[i].Type == null ? nextPlan.Cols[i].Type : (nextPlan.Cols[i].Type == null ? plan.Cols[i].Type : SqlType.Higher(plan.Cols[i].Type, nextPlan.Cols[i].Type));
                cur = cur.Next;
            }
            if (unionOrder != null)
            {
                // order by names or positions of the first member's output
                var obs = new List<string>();
                foreach (var o in unionOrder)
                {
                    string s;
                    if (o.E is LiteralExpr le && le.Value is long pos) s = pos.ToString(Inv);
                    else if (o.E is ColumnExpr ce)
                    {
                        int idx = plan.Cols.FindIndex(c => string.Equals(c.Name, ce.Name, StringComparison.OrdinalIgnoreCase));
                        s = idx >= 0 ? (idx + 1).ToString(Inv) : Q(ce.Name);
                        if (idx >= 0 && IsStr(plan.Cols[idx].Type)) s += " COLLATE TSQL";
                    }
                    else throw new SqlError(104, "ORDER BY items must appear in the select list if the statement contains a UNION, INTERSECT or EXCEPT operator.");
                    obs.Add(s + (o.Desc ? " DESC" : ""));
                }
                sb.Append(" ORDER BY ").Append(string.Join(", ", obs));
            }
            plan.Sql = sb.ToString();
            return plan;
        }

        static SelectStmt CloneCore(SelectStmt q)
        {
            return new SelectStmt { Distinct = q.Distinct, Top = q.Top, Items = q.Items, From = q.From, Where = q.Where, GroupBy = q.GroupBy, Having = q.Having };
        }

        string Core(SelectStmt q, Scope outer, SelectPlan plan, bool forceAliases, bool nameAll, bool inCompound, SelectStmt orderOwner, bool lastOfCompound = false)
        {
            var sc = new Scope { Parent = outer };
            var sb = new StringBuilder("SELECT ");
            if (q.Distinct) sb.Append("DISTINCT ");
            var from = new List<string>();
            foreach (var ts in q.From) from.Add(From(ts, sc, outer == null ? sc : new Scope { Parent = outer, Sources = sc.Sources, Ctes = outer.FindCtes() }));
            // output columns
            var items = new List<string>();
            int ci = 0;
            sc.SelectItems = q.Items;
            var outs = new List<OutCol>();
            foreach (var it in q.Items)
            {
                if (it.E is StarExpr st)
                {
                    var srcs = st.Qualifier == null ? sc.Sources : sc.Sources.Where(s => string.Equals(s.Alias, st.Qualifier, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (st.Qualifier != null && srcs.Count == 0) throw new SqlError(4104, $"The multi-part identifier \"{st.Qualifier}\" could not be bound.");
                    if (sc.Sources.Count == 0) throw new SqlError(263, "Must specify table to select from.");
                    foreach (var src in srcs)
                    {
                        if (src.Cols == null)
                        {
                            items.Add(src.SqlRef + ".*");
                            outs.Add(new OutCol { Name = "*", Type = null });
                            continue;
                        }
                        foreach (var c in src.Cols)
                        {
                            string alias = forceAliases ? "__c" + ci : c.Name;
                            items.Add($"{src.SqlRef}.{Q(c.Name)}{(forceAliases || nameAll ? " AS " + Q(alias) : "")}");
                            outs.Add(new OutCol { Name = c.Name, Type = c.Type, Table = src.TableName });
                            ci++;
                        }
                    }
                    continue;
                }
                string s = E(it.E, sc, out var t);
                string name = it.Alias ?? (it.E is ColumnExpr ce ? ce.Name : "");
                if (it.AssignVar != null) name = it.AssignVar;
                if (forceAliases) s += " AS " + Q("__c" + ci);
                else if (it.Alias != null) s += " AS " + Q(it.Alias);
                else if (nameAll) s += " AS " + Q(name.Length > 0 ? name : "__c" + ci);
                items.Add(s);
                outs.Add(new OutCol { Name = name, Type = t, Table = it.E is ColumnExpr ? sc.Sources.FirstOrDefault()?.TableName : null });
                ci++;
            }
            sc.SelectOut = outs;
            plan.Cols.AddRange(outs);
            sb.Append(string.Join(", ", items));
            if (from.Count > 0) sb.Append(" FROM ").Append(string.Join(", ", from));
            if (q.Where != null) sb.Append(" WHERE ").Append(Bool(q.Where, sc));
            if (q.GroupBy.Count > 0)
            {
                sb.Append(" GROUP BY ").Append(string.Join(", ", q.GroupBy.Select(g => { string s = E(g, sc, out var gt); return IsStr(gt) ? s + " COLLATE TSQL" : s; })));
            }
            if (q.Having != null) sb.Append(" HAVING ").Append(Bool(q.Having, sc));
            bool needWrap = inCompound && (q.OrderBy.Count > 0 && !lastOfCompound || q.Top != null);
            string orderSql = "";
            if (q.OrderBy.Count > 0 && !lastOfCompound)
            {
                var obs = new List<string>();
                foreach (var o in q.OrderBy)
                {
                    string s;
                    if (o.E is LiteralExpr le && le.Value is long pos) { s = pos.ToString(Inv); if (pos >= 1 && pos <= outs.Count && IsStr(outs[(int)pos - 1].Type)) s += " COLLATE TSQL"; }
                    else
                    {
                        s = E(o.E, sc, out var ot);
                        if (IsStr(ot)) s += " COLLATE TSQL";
                    }
                    obs.Add(s + (o.Desc ? " DESC" : ""));
                }
                orderSql = " ORDER BY " + string.Join(", ", obs);
            }
            sb.Append(orderSql);
            if (q.Top != null)
            {
                string n = E(q.Top, sc, out _);
                if (q.TopPercent)
                {
                    string fromPart = from.Count > 0 ? " FROM " + string.Join(", ", from) : "";
                    string wherePart = q.Where != null ? " WHERE " + Bool(q.Where, sc) : "";
                    sb.Append($" LIMIT (SELECT CAST((count(*) * ({n}) + 99) / 100 AS INTEGER){fromPart}{wherePart})");
                }
                else sb.Append(" LIMIT ").Append(n);
            }
            else if (q.Offset != null)
            {
                sb.Append(" LIMIT ").Append(q.Fetch != null ? E(q.Fetch, sc, out _) : "-1").Append(" OFFSET ").Append(E(q.Offset, sc, out _));
            }
            string res = sb.ToString();
            if (needWrap) res = "SELECT * FROM (" + res + ")";
            return res;
        }

        // ======================= DML =======================
        public string ConvertTo(string sql, SqlType from, SqlType to, Expr src = null)
        {
            if (to == null) return sql;
            if (src is LiteralExpr le && le.Value == null) return "NULL";
            if (from != null && from.Kind == to.Kind && !(to.Kind == TK.Decimal && (from.Scale > to.Scale || from.Precision > to.Precision)) && !(to.Kind == TK.Char || to.Kind == TK.NChar)) return sql;
            if (from != null && from.IsString && to.IsString && !(to.Kind == TK.Char || to.Kind == TK.NChar)) return sql;
            if (from != null && from.IsInteger && to.IsInteger && to.Kind != TK.Bit && from.Precedence <= to.Precedence) return sql;
            return $"__cv({sql},{Lit(TypeName(from))},{Lit(to.ToString())},-1)";
        }

        public string DefaultSql(ColumnMeta c)
        {
            if (c.DefaultSql == null) return "NULL";
            var p = new Parser(c.DefaultSql);
            var e = p.ParseExpr();
            string s = E(e, new Scope(), out var t);
            return ConvertTo(s, t, c.Type, e);
        }

        public string Insert(InsertStmt ins, Scope outer, out ObjectMeta target, string selectSqlOverride = null, List<OutCol> selectCols = null)
        {
            var nt = (NamedTable)ins.Target;
            var src = ResolveTable(nt.Name, null, nt.Database, outer);
            target = src.Meta;
            if (target.Type != "U" && target.Type != "V") throw new SqlError(208, $"Invalid object name '{nt.Name}'.");
            var cols = new List<ColumnMeta>();
            if (ins.Columns != null)
            {
                foreach (var cn in ins.Columns)
                {
                    var c = target.Column(cn) ?? throw new SqlError(207, $"Invalid column name '{cn}'.");
                    if (c.ComputedSql != null) throw new SqlError(271, $"The column \"{c.Name}\" cannot be modified because it is either a computed column or is the result of a UNION operator.");
                    cols.Add(c);
                }
            }
            else cols.AddRange(target.Columns.Where(c => !c.Identity && c.ComputedSql == null));
            var missing = target.Columns.Where(c => !cols.Contains(c) && !c.Identity && c.ComputedSql == null && c.DefaultSql != null).ToList();
            var allCols = cols.Concat(missing).ToList();
            string tname = Q(TableSqlName(target));
            var sb = new StringBuilder();
            sb.Append("INSERT INTO ").Append(tname);
            if (allCols.Count > 0) sb.Append(" (").Append(string.Join(", ", allCols.Select(c => Q(c.Name)))).Append(')');
            var scope = new Scope { Parent = outer };
            if (ins.DefaultValues || (ins.Values != null && allCols.Count == 0))
            {
                if (allCols.Count == 0) { sb.Append(" DEFAULT VALUES"); return sb.ToString(); }
                sb.Append(" VALUES (").Append(string.Join(", ", allCols.Select(DefaultSql))).Append(')');
                return sb.ToString();
            }
            if (ins.Values != null)
            {
                sb.Append(" VALUES ");
                var rows = new List<string>();
                foreach (var row in ins.Values)
                {
                    if (row.Count != cols.Count)
                        throw new SqlError(cols.Count > row.Count ? 109 : 110, cols.Count > row.Count
                            ? "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement."
                            : "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                    var vals = new List<string>();
                    for (int i = 0; i < cols.Count; i++)
                    {
                        if (row[i] is FuncExpr fe && fe.Name == "__default") { vals.Add(DefaultSql(cols[i])); continue; }
                        string s = E(row[i], scope, out var t);
                        vals.Add(ConvertTo(s, t, cols[i].Type, row[i]));
                    }
                    foreach (var m in missing) vals.Add(DefaultSql(m));
                    rows.Add("(" + string.Join(", ", vals) + ")");
                }
                sb.Append(string.Join(", ", rows));
                return sb.ToString();
            }
            // INSERT ... SELECT (or rows handed in by the caller)
            string inner;
            List<OutCol> icols;
            if (selectSqlOverride != null) { inner = selectSqlOverride; icols = selectCols; }
            else
            {
                var plan = Select(ins.Query, outer, false, true);
                inner = plan.Sql; icols = plan.Cols;
            }
            if (icols.Count != cols.Count)
                throw new SqlError(120, "The select list for the INSERT statement contains " + (icols.Count < cols.Count ? "fewer" : "more") + " items than the insert list. The number of SELECT values must match the number of INSERT columns.");
            var sel = new List<string>();
            for (int i = 0; i < cols.Count; i++) sel.Add(ConvertTo(Q("__c" + i), icols[i].Type, cols[i].Type));
            foreach (var m in missing) sel.Add(DefaultSql(m));
            sb.Append(" SELECT ").Append(string.Join(", ", sel)).Append(" FROM (").Append(inner).Append(") AS __src WHERE 1");
            return sb.ToString();
        }

        public string Update(UpdateStmt u, Scope outer, out ObjectMeta target)
        {
            var nt = (NamedTable)u.Target;
            var sc = new Scope { Parent = outer };
            var fromParts = new List<string>();
            var extraWhere = new List<string>();
            // the target may be an alias of a FROM source
            TableSource targetSource = null;
            var flat = new List<TableSource>();
            foreach (var ts in u.From) Flatten(ts, flat);
            foreach (var ts in flat)
                if (ts is NamedTable n2 && (string.Equals(n2.Alias, nt.Name, StringComparison.OrdinalIgnoreCase) || (n2.Alias == null && string.Equals(n2.Name, nt.Name, StringComparison.OrdinalIgnoreCase))))
                { targetSource = ts; break; }
            SrcInfo tsrc;
            if (targetSource != null)
            {
                var n2 = (NamedTable)targetSource;
                tsrc = ResolveTable(n2.Name, n2.Alias, n2.Database, outer);
            }
            else tsrc = ResolveTable(nt.Name, null, nt.Database, outer);
            target = tsrc.Meta;
            if (target.Type != "U") throw new SqlError(4405, $"View or function '{target.Name}' is not updatable because the modification affects multiple base tables.");
            sc.Sources.Add(tsrc);
            string tname = Q(TableSqlName(target));
            string head = "UPDATE " + tname + (targetSource?.Alias != null ? " AS " + Q(targetSource.Alias) : "");
            if (u.From.Count > 0)
            {
                // every source but the target goes to FROM; join conditions go to WHERE
                foreach (var ts in flat)
                {
                    if (ts == targetSource) continue;
                    fromParts.Add(From(ts, sc, new Scope { Parent = outer, Sources = sc.Sources }));
                }
                CollectJoinConditions(u.From, extraWhere, sc);
            }
            var sets = new List<string>();
            foreach (var (col, v, op, value) in u.Sets)
            {
                if (col == null) throw new SqlError(102, "SET @variable in UPDATE is not supported by the stand-in.", 15);
                var cm = target.Column(col.Name) ?? throw new SqlError(207, $"Invalid column name '{col.Name}'.");
                Expr val = value;
                if (op != "=") val = new BinaryExpr { Op = op.Substring(0, 1), L = new ColumnExpr { Parts = new List<string> { cm.Name } }, R = value };
                if (val is FuncExpr fe && fe.Name == "__default") { sets.Add($"{Q(cm.Name)} = {DefaultSql(cm)}"); continue; }
                string s = E(val, sc, out var t);
                sets.Add($"{Q(cm.Name)} = {ConvertTo(s, t, cm.Type, val)}");
            }
            var sb = new StringBuilder(head).Append(" SET ").Append(string.Join(", ", sets));
            if (fromParts.Count > 0) sb.Append(" FROM ").Append(string.Join(", ", fromParts));
            var where = new List<string>(extraWhere);
            if (u.Where != null) where.Add(Bool(u.Where, sc));
            if (u.Top != null)
            {
                string w = where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "";
                where.Clear();
                where.Add($"rowid IN (SELECT rowid FROM {tname}{w} LIMIT {E(u.Top, sc, out _)})");
            }
            if (where.Count > 0) sb.Append(" WHERE ").Append(string.Join(" AND ", where));
            return sb.ToString();
        }

        static void Flatten(TableSource ts, List<TableSource> into)
        {
            if (ts is JoinSource j)
            {
                if (j.Kind != "INNER" && j.Kind != "CROSS") throw new SqlError(102, "Only inner joins are supported in UPDATE/DELETE ... FROM by the stand-in.", 15);
                Flatten(j.Left, into); Flatten(j.Right, into);
            }
            else into.Add(ts);
        }

        void CollectJoinConditions(List<TableSource> from, List<string> into, Scope sc)
        {
            foreach (var ts in from) Collect(ts);
            void Collect(TableSource ts)
            {
                if (ts is JoinSource j)
                {
                    Collect(j.Left); Collect(j.Right);
                    if (j.On != null) into.Add(Bool(j.On, sc));
                }
            }
        }

        public string Delete(DeleteStmt d, Scope outer, out ObjectMeta target)
        {
            var nt = (NamedTable)d.Target;
            var sc = new Scope { Parent = outer };
            var flat = new List<TableSource>();
            foreach (var ts in d.From) Flatten(ts, flat);
            TableSource targetSource = null;
            foreach (var ts in flat)
                if (ts is NamedTable n2 && (string.Equals(n2.Alias, nt.Name, StringComparison.OrdinalIgnoreCase) || string.Equals(n2.Name, nt.Name, StringComparison.OrdinalIgnoreCase)))
                { targetSource = ts; break; }
            var tsrc = targetSource != null ? ResolveTable(((NamedTable)targetSource).Name, null, null, outer) : ResolveTable(nt.Name, nt.Alias, nt.Database, outer);
            target = tsrc.Meta;
            if (target.Type != "U") throw new SqlError(4405, $"View or function '{target.Name}' is not updatable.");
            string tname = Q(TableSqlName(target));
            if (d.From.Count == 0 && d.Top == null)
            {
                sc.Sources.Add(tsrc);
                var sb = new StringBuilder("DELETE FROM ").Append(tname);
                if (nt.Alias != null) sb.Append(" AS ").Append(Q(nt.Alias));
                if (d.Where != null) sb.Append(" WHERE ").Append(Bool(d.Where, sc));
                return sb.ToString();
            }
            // DELETE t FROM t JOIN ... / TOP: pick rowids with a select
            string sel;
            if (d.From.Count > 0)
            {
                var fromParts = new List<string>();
                var sc2 = new Scope { Parent = outer };
                string keyRef = null;
                foreach (var ts in flat)
                {
                    fromParts.Add(From(ts, sc2, new Scope { Parent = outer, Sources = sc2.Sources }));
                    if (ts == targetSource) keyRef = sc2.Sources[sc2.Sources.Count - 1].SqlRef;
                }
                if (keyRef == null) throw new SqlError(102, "The DELETE target must appear in its FROM list.", 15);
                var where = new List<string>();
                CollectJoinConditions(d.From, where, sc2);
                if (d.Where != null) where.Add(Bool(d.Where, sc2));
                sel = $"SELECT {keyRef}.rowid FROM {string.Join(", ", fromParts)}{(where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")}";
            }
            else
            {
                sc.Sources.Add(tsrc);
                sel = $"SELECT rowid FROM {tname}{(d.Where != null ? " WHERE " + Bool(d.Where, sc) : "")}";
            }
            if (d.Top != null) sel += " LIMIT " + E(d.Top, sc, out _);
            return $"DELETE FROM {tname} WHERE rowid IN ({sel})";
        }
    }
}
