// Stand-in for Microsoft SQL Server (stubs/SqlServer): SQL Server's built-in functions, collation
// and LIKE, registered as SQLite functions on each connection.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly ConcurrentDictionary<string, SqlType> TypeCache = new ConcurrentDictionary<string, SqlType>();

        [ThreadStatic] public static SqlError LastError;

        static SqlType T(string s) => string.IsNullOrEmpty(s) ? null : TypeCache.GetOrAdd(s, SqlType.Parse);

        static Exception Fail(SqlError e) { LastError = e; return e; }

        static object Norm(object v) => v is DBNull ? null : v;

        static object Ret(object v) => v ?? DBNull.Value;

        /// <summary>Case- and trailing-space-insensitive comparison, in GBK order (pinyin for common Chinese).</summary>
        public static int Compare(string a, string b)
        {
            a = (a ?? "").TrimEnd(' ');
            b = (b ?? "").TrimEnd(' ');
            if (a.Length == b.Length && string.Equals(a, b, StringComparison.OrdinalIgnoreCase)) return 0;
            bool ascii = true;
            foreach (char c in a) if (c > 0x7f) { ascii = false; break; }
            if (ascii) foreach (char c in b) if (c > 0x7f) { ascii = false; break; }
            if (ascii)
            {
                int r = string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
                return r;
            }
            var ba = Conv.Text936.GetBytes(a.ToUpperInvariant());
            var bb = Conv.Text936.GetBytes(b.ToUpperInvariant());
            int n = Math.Min(ba.Length, bb.Length);
            for (int i = 0; i < n; i++)
                if (ba[i] != bb[i]) return ba[i] < bb[i] ? -1 : 1;
            if (ba.Length != bb.Length) return ba.Length < bb.Length ? -1 : 1;
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static readonly ConcurrentDictionary<string, Regex> LikeCache = new ConcurrentDictionary<string, Regex>();

        public static bool Like(string value, string pattern, char? escape)
        {
            string key = (escape?.ToString() ?? "") + "\u0001" + pattern;
            var re = LikeCache.GetOrAdd(key, _ => new Regex(LikeToRegex(pattern, escape), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant));
            return re.IsMatch(value);
        }

        static string LikeToRegex(string p, char? esc)
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (esc.HasValue && c == esc.Value && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[')
                {
                    int j = p.IndexOf(']', i + 1);
                    if (j < 0) { sb.Append("\\["); continue; }
                    string body = p.Substring(i + 1, j - i - 1);
                    bool neg = body.StartsWith("^");
                    if (neg) body = body.Substring(1);
                    var cls = new StringBuilder();
                    foreach (char x in body) cls.Append(x == '-' ? "-" : Regex.Escape(x.ToString()).Replace("]", "\\]"));
                    sb.Append('[').Append(neg ? "^" : "").Append(cls).Append(']');
                    i = j;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            // trailing spaces in the value do not stop a match that ends in a literal
            sb.Append(" *$");
            return sb.ToString();
        }

        public static object ToNumber(object v)
        {
            v = Norm(v);
            switch (v)
            {
                case null: return null;
                case long _: case double _: return v;
                // Binary gives its length in bytes here, unlike SQL Server, which reads the bytes
                // themselves as the number, so 0x0102 becomes 2 rather than 258.
                case byte[] b: return (long)b.Length;
                case string s:
                {
                    string t = s.Trim();
                    if (t.Length == 0) return 0L;
                    if (long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                    if (double.TryParse(t, NumberStyles.Float, Inv, out double d)) return d;
                    // 'true' and 'false' convert to 1 and 0 here, while SQL Server refuses them as
                    // int values with a conversion error.
                    if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                    if (t.StartsWith("$") && double.TryParse(t.Substring(1), NumberStyles.Float, Inv, out d)) return d;
                    throw Fail(new SqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type int."));
                }
            }
            return v;
        }

        static double D(object v) => v is long l ? l : v is double d ? d : Convert.ToDouble(ToNumber(v), Inv);
        static long L(object v) => v is long l ? l : v is double d ? (long)d : Convert.ToInt64(ToNumber(v), Inv);

        static string S(object v)
        {
            v = Norm(v);
            if (v == null) return null;
            if (v is string s) return s;
            return Conv.ToStringValue(v, Conv.Guess(v));
        }

        static DateTime? Dt(object v)
        {
            v = Norm(v);
            if (v == null) return null;
            if (v is string s) { if (Conv.TryParseDate(s, out var d)) return d; throw Fail(new SqlError(241, "Conversion failed when converting date and/or time from character string.")); }
            if (v is long l) return new DateTime(1900, 1, 1).AddDays(l);
            if (v is double dd) return new DateTime(1900, 1, 1).AddDays(dd);
            throw Fail(new SqlError(241, "Conversion failed when converting date and/or time from character string."));
        }

        static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                default: throw Fail(new SqlError(155, $"'{p}' is not a recognized datepart option."));
            }
        }

        public static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "dayofyear": case "day": return (long)(b.Date - a.Date).TotalDays;
                case "week":
                {
                    var sa = a.Date.AddDays(-(int)a.DayOfWeek);
                    var sb = b.Date.AddDays(-(int)b.DayOfWeek);
                    return (long)(sb - sa).TotalDays / 7;
                }
                case "weekday": return (long)(b.Date - a.Date).TotalDays;
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                default: return (long)(b - a).TotalMilliseconds;
            }
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        public static DateTime DateAdd(string part, double n, DateTime d)
        {
            int i = (int)Math.Truncate(n);
            switch (Part(part))
            {
                case "year": return d.AddYears(i);
                case "quarter": return d.AddMonths(3 * i);
                case "month": return d.AddMonths(i);
                case "dayofyear": case "day": case "weekday": return d.AddDays(i);
                case "week": return d.AddDays(7 * i);
                case "hour": return d.AddHours(i);
                case "minute": return d.AddMinutes(i);
                case "second": return d.AddSeconds(i);
                default: return d.AddMilliseconds(i);
            }
        }

        public static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                // Weeks and weekdays are fixed to Sunday as the first day, which matches SQL
                // Server under its us_english default DATEFIRST of 7. This method takes no
                // DATEFIRST setting, whereas SQL Server's result follows SET DATEFIRST.
                case "week": return (d.DayOfYear - 1 + (int)new DateTime(d.Year, 1, 1).DayOfWeek) / 7 + 1;
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                default: return d.Millisecond;
            }
        }

        public static void Register(SqliteConnection con, Session session)
        {
            con.CreateCollation("TSQL", (a, b) => Compare(a, b));

            con.CreateFunction("__cv", (object v, string from, string to, long style) =>
            {
                try { return Ret(Conv.Cast(Norm(v), T(from), T(to), (int)style)); }
                catch (SqlError e) { throw Fail(e); }
            }, true);
            con.CreateFunction("__dt", (object v) =>
            {
                v = Norm(v);
                if (v == null) return DBNull.Value;
                var d = Dt(v);
                return (object)Conv.FormatDate(d.Value, SqlType.DateTime);
            }, true);
            con.CreateFunction("__num", (object v) => Ret(ToNumber(v)), true);
            con.CreateFunction("__str", (object v, string from) =>
            {
                v = Norm(v);
                if (v == null) return DBNull.Value;
                return (object)Conv.ToStringValue(v, T(from) ?? Conv.Guess(v));
            }, true);
            con.CreateFunction("__add", (object a, object b) =>
            {
                a = Norm(a); b = Norm(b);
                if (a == null || b == null) return DBNull.Value;
                if (a is string sa && b is string sb) return (object)(sa + sb);
                var x = ToNumber(a); var y = ToNumber(b);
                if (x is long lx && y is long ly) return lx + ly;
                return D(x) + D(y);
            }, true);
            con.CreateFunction("__div", (object a, object b, long intdiv) =>
            {
                a = Norm(a); b = Norm(b);
                if (a == null || b == null) return DBNull.Value;
                var x = ToNumber(a); var y = ToNumber(b);
                if (D(y) == 0) throw Fail(new SqlError(8134, "Divide by zero error encountered."));
                if (intdiv != 0 && x is long lx && y is long ly) return lx / ly;
                return (object)(D(x) / D(y));
            }, true);
            con.CreateFunction("__mod", (object a, object b) =>
            {
                a = Norm(a); b = Norm(b);
                if (a == null || b == null) return DBNull.Value;
                var x = ToNumber(a); var y = ToNumber(b);
                if (D(y) == 0) throw Fail(new SqlError(8134, "Divide by zero error encountered."));
                if (x is long lx && y is long ly) return lx % ly;
                return (object)(D(x) % D(y));
            }, true);
            con.CreateFunction("__dtdiffdays", (object a, object b) =>
            {
                var x = Dt(a); var y = Dt(b);
                if (x == null || y == null) return DBNull.Value;
                return (object)Conv.FormatDate(new DateTime(1900, 1, 1) + (x.Value - y.Value), SqlType.DateTime);
            }, true);

            // LIKE, case-insensitive with SQL Server's [ ] classes
            con.CreateFunction("like", (object p, object v) =>
            {
                string ps = S(p), vs = S(v);
                if (ps == null || vs == null) return DBNull.Value;
                return (object)(Like(vs, ps, null) ? 1L : 0L);
            }, true);
            con.CreateFunction("like", (object p, object v, object e) =>
            {
                string ps = S(p), vs = S(v), es = S(e);
                if (ps == null || vs == null) return DBNull.Value;
                return (object)(Like(vs, ps, string.IsNullOrEmpty(es) ? (char?)null : es[0]) ? 1L : 0L);
            }, true);

            // strings
            con.CreateFunction("__len", (object v) => { string s = S(v); return s == null ? DBNull.Value : (object)(long)s.TrimEnd(' ').Length; }, true);
            con.CreateFunction("__datalength", (object v, string t) =>
            {
                v = Norm(v);
                if (v == null) return DBNull.Value;
                if (v is byte[] b) return (long)b.Length;
                var ty = T(t);
                if (v is string s) return (long)(ty != null && ty.IsUnicode ? s.Length * 2 : Conv.Text936.GetByteCount(s));
                if (ty != null && ty.Kind == TK.BigInt) return 8L;
                if (ty != null && ty.Kind == TK.DateTime) return 8L;
                // Every other non-string, non-binary value counts as 4 bytes, so a float gives 4
                // here, where SQL Server's DATALENGTH gives 8.
                return (object)4L;
            }, true);
            con.CreateFunction("__left", (object v, object n) =>
            {
                string s = S(v); if (s == null || Norm(n) == null) return DBNull.Value;
                long k = L(n); if (k < 0) throw Fail(new SqlError(536, "Invalid length parameter passed to the left function."));
                return (object)(k >= s.Length ? s : s.Substring(0, (int)k));
            }, true);
            con.CreateFunction("__right", (object v, object n) =>
            {
                string s = S(v); if (s == null || Norm(n) == null) return DBNull.Value;
                long k = L(n); if (k < 0) throw Fail(new SqlError(536, "Invalid length parameter passed to the right function."));
                return (object)(k >= s.Length ? s : s.Substring(s.Length - (int)k));
            }, true);
            con.CreateFunction("__substring", (object v, object st, object ln) =>
            {
                v = Norm(v);
                if (v == null || Norm(st) == null || Norm(ln) == null) return DBNull.Value;
                long start = L(st), len = L(ln);
                if (len < 0) throw Fail(new SqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function."));
                long end = start + len; // exclusive, 1-based
                if (start < 1) start = 1;
                if (v is byte[] b)
                {
                    if (start > b.Length || end <= start) return new byte[0];
                    int cnt = (int)Math.Min(b.Length - (start - 1), end - start);
                    var r = new byte[cnt]; Array.Copy(b, start - 1, r, 0, cnt); return r;
                }
                string s = S(v);
                if (start > s.Length || end <= start) return "";
                return (object)s.Substring((int)start - 1, (int)Math.Min(s.Length - (start - 1), end - start));
            }, true);
            con.CreateFunction("__charindex", (object f, object v, object st) =>
            {
                string find = S(f), s = S(v);
                if (find == null || s == null) return DBNull.Value;
                long start = Norm(st) == null ? 1 : Math.Max(1, L(st));
                if (find.Length == 0) return 0L;
                if (start > s.Length) return 0L;
                int i = s.IndexOf(find, (int)start - 1, StringComparison.OrdinalIgnoreCase);
                return (object)(long)(i + 1);
            }, true);
            con.CreateFunction("__patindex", (object p, object v) =>
            {
                string ps = S(p), s = S(v);
                if (ps == null || s == null) return DBNull.Value;
                string core = ps;
                bool lead = core.StartsWith("%"), trail = core.EndsWith("%");
                if (lead) core = core.Substring(1);
                if (trail && core.Length > 0) core = core.Substring(0, core.Length - 1);
                var re = new Regex(LikeToRegex(core, null).TrimStart('^').Replace(" *$", ""), RegexOptions.IgnoreCase);
                // Only a leading % frees the start, and the end is never anchored. So
                // PATINDEX('abc', 'abcd') gives 1 here and PATINDEX('%abc', 'xabcd') gives 2,
                // where SQL Server needs the pattern to reach the end of the string and gives 0
                // for both.
                if (!lead) { var m0 = re.Match(s); return (object)(m0.Success && m0.Index == 0 ? 1L : 0L); }
                var m = re.Match(s);
                return (object)(m.Success ? (long)(m.Index + 1) : 0L);
            }, true);
            con.CreateFunction("__upper", (object v) => { string s = S(v); return s == null ? DBNull.Value : (object)s.ToUpperInvariant(); }, true);
            con.CreateFunction("__lower", (object v) => { string s = S(v); return s == null ? DBNull.Value : (object)s.ToLowerInvariant(); }, true);
            con.CreateFunction("__replace", (object v, object a, object b) =>
            {
                string s = S(v), f = S(a), r = S(b);
                if (s == null || f == null || r == null) return DBNull.Value;
                if (f.Length == 0) return s;
                return (object)s.Replace(f, r, StringComparison.OrdinalIgnoreCase);
            }, true);
            con.CreateFunction("__replicate", (object v, object n) =>
            {
                string s = S(v); if (s == null || Norm(n) == null) return DBNull.Value;
                long k = L(n); if (k < 0) return DBNull.Value;
                var sb = new StringBuilder();
                // The loop stops only once the text reaches 8000 characters, so the result can run
                // past 8000: REPLICATE('abc', 3000) gives 8001 characters here. SQL Server cuts a
                // non-max result at exactly 8000 and does not cut a max one.
                for (long i = 0; i < k && sb.Length < 8000; i++) sb.Append(s);
                return (object)sb.ToString();
            }, true);
            con.CreateFunction("__reverse", (object v) => { string s = S(v); if (s == null) return DBNull.Value; var a = s.ToCharArray(); Array.Reverse(a); return (object)new string(a); }, true);
            con.CreateFunction("__stuff", (object v, object st, object ln, object ins) =>
            {
                string s = S(v), i2 = S(ins) ?? "";
                if (s == null) return DBNull.Value;
                long start = L(st), len = L(ln);
                if (start < 1 || start > s.Length || len < 0) return DBNull.Value;
                int del = (int)Math.Min(len, s.Length - (start - 1));
                return (object)(s.Substring(0, (int)start - 1) + i2 + s.Substring((int)start - 1 + del));
            }, true);
            con.CreateFunction("__strfn", (object v, object ln, object dec) =>
            {
                if (Norm(v) == null) return DBNull.Value;
                double d = D(ToNumber(v)); int l = (int)L(ln), dc = (int)Math.Min(16, L(dec));
                string s = Math.Round(d, dc, MidpointRounding.AwayFromZero).ToString("F" + dc, Inv);
                if (s.Length > l) return (object)new string('*', l);
                return (object)s.PadLeft(l);
            }, true);
            // Any code becomes the UTF-16 character with that value here, whereas SQL Server's
            // CHAR returns NULL for codes outside 0 to 255.
            con.CreateFunction("__char", (object v) => Norm(v) == null ? DBNull.Value : (object)((char)L(v)).ToString(), true);
            con.CreateFunction("__unicode", (object v) => { string s = S(v); return string.IsNullOrEmpty(s) ? DBNull.Value : (object)(long)s[0]; }, true);

            // dates
            con.CreateFunction("__getdate", () => Conv.FormatDate(session.Now(), SqlType.DateTime), false);
            con.CreateFunction("__getutcdate", () => Conv.FormatDate(session.Now().ToUniversalTime(), SqlType.DateTime), false);
            con.CreateFunction("__datediff", (string p, object a, object b) =>
            {
                var x = Dt(a); var y = Dt(b);
                if (x == null || y == null) return DBNull.Value;
                return (object)DateDiff(p, x.Value, y.Value);
            }, true);
            con.CreateFunction("__dateadd", (string p, object n, object d) =>
            {
                var x = Dt(d);
                if (x == null || Norm(n) == null) return DBNull.Value;
                return (object)Conv.FormatDate(DateAdd(p, D(ToNumber(n)), x.Value), SqlType.DateTime);
            }, true);
            con.CreateFunction("__datepart", (string p, object d) =>
            {
                var x = Dt(d);
                if (x == null) return DBNull.Value;
                return (object)DatePart(p, x.Value);
            }, true);
            con.CreateFunction("__datename", (string p, object d) =>
            {
                var x = Dt(d);
                if (x == null) return DBNull.Value;
                string part = Part(p);
                if (part == "month") return x.Value.ToString("MMMM", Inv);
                if (part == "weekday") return x.Value.DayOfWeek.ToString();
                return (object)DatePart(p, x.Value).ToString(Inv);
            }, true);
            con.CreateFunction("__isdate", (object v) =>
            {
                v = Norm(v);
                if (v is string s) return (long)(s.Trim().Length > 0 && Conv.TryParseDate(s, out _) ? 1 : 0);
                return 0L;
            }, true);
            con.CreateFunction("__isnumeric", (object v) =>
            {
                v = Norm(v);
                if (v is long || v is double) return 1L;
                if (v is string s) { s = s.Trim(); return (long)(s.Length > 0 && (double.TryParse(s, NumberStyles.Any, Inv, out _)) ? 1 : 0); }
                return 0L;
            }, true);
            con.CreateFunction("__eomonth", (object d) =>
            {
                var x = Dt(d); if (x == null) return DBNull.Value;
                var e = new DateTime(x.Value.Year, x.Value.Month, 1).AddMonths(1).AddDays(-1);
                return (object)Conv.FormatDate(e, new SqlType(TK.Date));
            }, true);

            // numbers
            con.CreateFunction("__round", (object v, object n, object f) =>
            {
                v = Norm(v);
                if (v == null) return DBNull.Value;
                int dec = (int)L(n); bool trunc = Norm(f) != null && L(f) != 0;
                var x = ToNumber(v);
                if (x is long lx && dec >= 0) return lx;
                decimal m = x is long l2 ? l2 : (decimal)D(x);
                decimal scale = 1;
                for (int i = 0; i < Math.Abs(dec); i++) scale *= 10;
                decimal r;
                if (dec >= 0) r = trunc ? Math.Truncate(m * scale) / scale : Math.Round(m, Math.Min(dec, 28), MidpointRounding.AwayFromZero);
                else r = (trunc ? Math.Truncate(m / scale) : Math.Round(m / scale, MidpointRounding.AwayFromZero)) * scale;
                if (x is long) return (long)r;
                return (object)(double)r;
            }, true);
            con.CreateFunction("__ceiling", (object v) => { v = Norm(v); if (v == null) return DBNull.Value; var x = ToNumber(v); return x is long ? x : (object)Math.Ceiling(D(x)); }, true);
            con.CreateFunction("__floor", (object v) => { v = Norm(v); if (v == null) return DBNull.Value; var x = ToNumber(v); return x is long ? x : (object)Math.Floor(D(x)); }, true);
            con.CreateFunction("__power", (object v, object p) =>
            {
                if (Norm(v) == null || Norm(p) == null) return DBNull.Value;
                var x = ToNumber(v);
                double r = Math.Pow(D(x), D(ToNumber(p)));
                // An integer base with a fractional result stays a float here, so POWER(2, -1)
                // gives 0.5, where SQL Server keeps the type of the first argument and gives 0.
                if (x is long && r == Math.Truncate(r) && Math.Abs(r) < 9e18) return (long)r;
                return (object)r;
            }, true);
            con.CreateFunction("__math", (string f, object v) =>
            {
                if (Norm(v) == null) return DBNull.Value;
                // Values outside a function's domain give NaN or an infinity here, as with
                // SQRT(-1) or LOG(0), where SQL Server raises an invalid floating point operation
                // error.
                double x = D(ToNumber(v));
                switch (f)
                {
                    case "sqrt": return Math.Sqrt(x);
                    case "exp": return Math.Exp(x);
                    case "log": return Math.Log(x);
                    case "log10": return Math.Log10(x);
                    case "sin": return Math.Sin(x);
                    case "cos": return Math.Cos(x);
                    case "tan": return Math.Tan(x);
                    case "atan": return Math.Atan(x);
                    case "asin": return Math.Asin(x);
                    default: return (object)Math.Acos(x);
                }
            }, true);
            con.CreateFunction("__sign", (object v) => { if (Norm(v) == null) return DBNull.Value; var x = ToNumber(v); return x is long l ? (object)(long)Math.Sign(l) : (double)Math.Sign(D(x)); }, true);
            var rnd = new Random();
            con.CreateFunction("__rand", () => rnd.NextDouble(), false);
            con.CreateFunction("__newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            con.CreateFunction("__checksum", (object[] args) =>
            {
                int h = 17;
                // string.GetHashCode on .NET Core is randomized per process, so these checksums
                // differ from SQL Server's CHECKSUM values and can change each time the program
                // starts.
                foreach (var a in args) h = h * 31 + (S(a)?.ToUpperInvariant().GetHashCode() ?? 0);
                return (long)h;
            }, true);

            // catalog
            con.CreateFunction("__object_id", (object n) =>
            {
                string s = S(n); if (s == null) return DBNull.Value;
                var id = session.ObjectIdFor(con, s);
                return id.HasValue ? (object)id.Value : DBNull.Value;
            }, false);
            con.CreateFunction("__object_name", (object id) =>
            {
                if (Norm(id) == null) return DBNull.Value;
                var name = session.ObjectNameFor(con, L(id));
                return (object)name ?? DBNull.Value;
            }, false);
            con.CreateFunction("__objectproperty", (object id, object prop) =>
            {
                if (Norm(id) == null) return DBNull.Value;
                string type = session.ObjectTypeFor(con, L(id));
                if (type == null) return DBNull.Value;
                switch ((S(prop) ?? "").ToLowerInvariant())
                {
                    case "isprocedure": return type == "P" ? 1L : 0L;
                    case "isusertable": case "istable": return type == "U" ? 1L : 0L;
                    case "isview": return type == "V" ? 1L : 0L;
                    case "isscalarfunction": return type == "FN" ? 1L : 0L;
                    case "ismsshipped": return 0L;
                    // An unknown property name gives 0 here, while SQL Server's OBJECTPROPERTY
                    // returns NULL for it.
                    default: return (object)0L;
                }
            }, false);
            con.CreateFunction("__col_length", (object t, object c) =>
            {
                var len = session.ColLength(con, S(t), S(c));
                return len.HasValue ? (object)len.Value : DBNull.Value;
            }, false);
            con.CreateFunction("__ident_current", (object t) =>
            {
                var v = session.IdentCurrent(con, S(t));
                return v.HasValue ? (object)v.Value : DBNull.Value;
            }, false);
            con.CreateFunction("__db_name", () => session.DatabaseName(con), false);
            con.CreateFunction("__udf", (object[] args) => Ret(session.CallFunction(con, S(args[0]), args)), false);
        }
    }
}
