// Stand-in for Microsoft SQL Server (stubs/SqlServer): SQL Server data types and the conversions
// between them, as the stand-in stores values in SQLite and hands them to the client.
using System;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    public enum TK
    {
        Null, Bit, TinyInt, SmallInt, Int, BigInt, Decimal, Money, SmallMoney, Float, Real,
        DateTime, SmallDateTime, Date, Time, DateTime2, VarChar, Char, NVarChar, NChar, Text, NText,
        Image, VarBinary, Binary, UniqueIdentifier, SqlVariant
    }

    /// <summary>A SQL Server type with its length, precision and scale.</summary>
    public sealed class SqlType
    {
        public readonly TK Kind;
        public readonly int Length;     // characters or bytes; -1 = max
        public readonly int Precision;
        public readonly int Scale;

        public SqlType(TK kind, int length = 0, int precision = 0, int scale = 0)
        {
            Kind = kind; Length = length; Precision = precision; Scale = scale;
        }

        public static readonly SqlType Null = new SqlType(TK.Null);
        public static readonly SqlType Bit = new SqlType(TK.Bit);
        public static readonly SqlType TinyInt = new SqlType(TK.TinyInt);
        public static readonly SqlType SmallInt = new SqlType(TK.SmallInt);
        public static readonly SqlType Int = new SqlType(TK.Int);
        public static readonly SqlType BigInt = new SqlType(TK.BigInt);
        public static readonly SqlType Float = new SqlType(TK.Float);
        public static readonly SqlType Real = new SqlType(TK.Real);
        public static readonly SqlType Money = new SqlType(TK.Money, 0, 19, 4);
        public static readonly SqlType DateTime = new SqlType(TK.DateTime);
        public static readonly SqlType Identity = new SqlType(TK.Decimal, 0, 38, 0);
        public static readonly SqlType VarChar8000 = new SqlType(TK.VarChar, 8000);
        public static readonly SqlType NVarChar4000 = new SqlType(TK.NVarChar, 4000);
        public static readonly SqlType Image = new SqlType(TK.Image, -1);
        public static SqlType VarChar(int n) => new SqlType(TK.VarChar, n);
        public static SqlType NVarChar(int n) => new SqlType(TK.NVarChar, n);
        /// <summary>
        /// A precision outside 1 to 38 or a scale above the precision is pulled into range here,
        /// while SQL Server rejects such a declaration with an error. For example, decimal(50,40)
        /// becomes decimal(38,38) through these Min and Max calls, and a negative scale becomes 0.
        /// </summary>
        public static SqlType Decimal(int p, int s) => new SqlType(TK.Decimal, 0, Math.Min(38, Math.Max(1, p)), Math.Max(0, Math.Min(s, Math.Min(38, Math.Max(1, p)))));

        public bool IsString => Kind == TK.VarChar || Kind == TK.Char || Kind == TK.NVarChar || Kind == TK.NChar || Kind == TK.Text || Kind == TK.NText;
        public bool IsUnicode => Kind == TK.NVarChar || Kind == TK.NChar || Kind == TK.NText;
        public bool IsInteger => Kind == TK.Bit || Kind == TK.TinyInt || Kind == TK.SmallInt || Kind == TK.Int || Kind == TK.BigInt;
        public bool IsExactNumeric => IsInteger || Kind == TK.Decimal || Kind == TK.Money || Kind == TK.SmallMoney;
        public bool IsNumeric => IsExactNumeric || Kind == TK.Float || Kind == TK.Real;
        public bool IsDateTime => Kind == TK.DateTime || Kind == TK.SmallDateTime || Kind == TK.Date || Kind == TK.DateTime2 || Kind == TK.Time;
        public bool IsBinary => Kind == TK.Image || Kind == TK.VarBinary || Kind == TK.Binary;

        /// <summary>SQL Server's data type precedence: the higher wins in an expression.</summary>
        public int Precedence
        {
            get
            {
                switch (Kind)
                {
                    case TK.SqlVariant: return 25;
                    case TK.DateTime2: return 23;
                    case TK.DateTime: return 22;
                    case TK.SmallDateTime: return 21;
                    case TK.Date: return 20;
                    case TK.Time: return 19;
                    case TK.Float: return 18;
                    case TK.Real: return 17;
                    case TK.Decimal: return 16;
                    case TK.Money: return 15;
                    case TK.SmallMoney: return 14;
                    case TK.BigInt: return 13;
                    case TK.Int: return 12;
                    case TK.SmallInt: return 11;
                    case TK.TinyInt: return 10;
                    case TK.Bit: return 9;
                    case TK.NText: return 8;
                    case TK.Text: return 7;
                    case TK.Image: return 6;
                    case TK.UniqueIdentifier: return 5;
                    case TK.NVarChar: return 4;
                    case TK.NChar: return 3;
                    case TK.VarChar: return 2;
                    case TK.Char: return 1;
                    case TK.VarBinary: return 0;
                    case TK.Binary: return -1;
                    default: return -10; // NULL gives way to anything
                }
            }
        }

        /// <summary>Precision and scale of an exact number seen as a decimal.</summary>
        public (int p, int s) AsDecimal()
        {
            switch (Kind)
            {
                case TK.Bit: return (1, 0);
                case TK.TinyInt: return (3, 0);
                case TK.SmallInt: return (5, 0);
                case TK.Int: return (10, 0);
                case TK.BigInt: return (19, 0);
                case TK.Money: return (19, 4);
                case TK.SmallMoney: return (10, 4);
                case TK.Decimal: return (Precision, Scale);
                default: return (38, 10);
            }
        }

        public static SqlType Higher(SqlType a, SqlType b)
        {
            if (a == null) return b;
            if (b == null) return a;
            if (a.Kind == TK.Null) return b;
            if (b.Kind == TK.Null) return a;
            if (a.Precedence == b.Precedence)
            {
                if (a.Kind == TK.Decimal)
                {
                    int s = Math.Max(a.Scale, b.Scale);
                    int ip = Math.Max(a.Precision - a.Scale, b.Precision - b.Scale);
                    return Decimal(Math.Min(38, ip + s), s);
                }
                if (a.IsString)
                    return new SqlType(a.Kind, (a.Length < 0 || b.Length < 0) ? -1 : Math.Max(a.Length, b.Length));
                return a;
            }
            return a.Precedence > b.Precedence ? a : b;
        }

        public static SqlType FromName(string name, int? a1 = null, int? a2 = null, bool max = false)
        {
            string n = name.ToLowerInvariant();
            int len = max ? -1 : (a1 ?? 1);
            switch (n)
            {
                case "bit": return Bit;
                case "tinyint": return TinyInt;
                case "smallint": return SmallInt;
                case "int": case "integer": return Int;
                case "bigint": return BigInt;
                case "decimal": case "numeric": case "dec": return Decimal(a1 ?? 18, a2 ?? 0);
                case "money": return Money;
                case "smallmoney": return new SqlType(TK.SmallMoney, 0, 10, 4);
                case "float":
                    return (a1.HasValue && a1.Value <= 24) ? Real : Float;
                case "real": return Real;
                case "double": return Float;
                case "datetime": return DateTime;
                case "smalldatetime": return new SqlType(TK.SmallDateTime);
                case "date": return new SqlType(TK.Date);
                case "time": return new SqlType(TK.Time, 0, 16, a1 ?? 7);
                case "datetime2": return new SqlType(TK.DateTime2, 0, 27, a1 ?? 7);
                // datetimeoffset becomes datetime2 with the same fractional precision, so the time
                // zone offset that SQL Server keeps with a datetimeoffset value is not kept.
                case "datetimeoffset": return new SqlType(TK.DateTime2, 0, 27, a1 ?? 7);
                case "varchar": return new SqlType(TK.VarChar, len);
                case "char": case "character": return new SqlType(TK.Char, len);
                case "nvarchar": return new SqlType(TK.NVarChar, len);
                case "nchar": return new SqlType(TK.NChar, len);
                case "sysname": return new SqlType(TK.NVarChar, 128);
                case "text": return new SqlType(TK.Text, -1);
                case "ntext": return new SqlType(TK.NText, -1);
                // xml is treated as nvarchar(max), whereas SQL Server has a separate xml type with
                // its own checks and methods.
                case "xml": return new SqlType(TK.NVarChar, -1);
                case "image": return Image;
                case "varbinary": return new SqlType(TK.VarBinary, len);
                case "binary": return new SqlType(TK.Binary, len);
                case "timestamp": case "rowversion": return new SqlType(TK.Binary, 8);
                case "uniqueidentifier": return new SqlType(TK.UniqueIdentifier);
                case "sql_variant": return new SqlType(TK.SqlVariant);
                default: return null;
            }
        }

        /// <summary>Parses a type written as T-SQL: "decimal(18,2)", "varchar(max)".</summary>
        public static SqlType Parse(string text)
        {
            text = text.Trim();
            int p = text.IndexOf('(');
            // An unknown type name falls back to varchar(8000), here and at the end of the method,
            // where SQL Server fails with an error that it cannot find the data type.
            if (p < 0) return FromName(text.Trim('[', ']', ' ')) ?? VarChar8000;
            string name = text.Substring(0, p).Trim().Trim('[', ']');
            string args = text.Substring(p + 1).TrimEnd(')', ' ');
            var parts = args.Split(',');
            if (parts[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase)) return FromName(name, null, null, true);
            int? a1 = int.TryParse(parts[0].Trim(), out int x1) ? x1 : (int?)null;
            int? a2 = parts.Length > 1 && int.TryParse(parts[1].Trim(), out int x2) ? x2 : (int?)null;
            return FromName(name, a1, a2) ?? VarChar8000;
        }

        public override string ToString()
        {
            switch (Kind)
            {
                case TK.Decimal: return $"decimal({Precision},{Scale})";
                case TK.VarChar: case TK.Char: case TK.NVarChar: case TK.NChar: case TK.VarBinary: case TK.Binary:
                    return $"{Kind.ToString().ToLowerInvariant()}({(Length < 0 ? "max" : Length.ToString())})";
                case TK.Null: return "int";
                default: return Kind.ToString().ToLowerInvariant();
            }
        }

        /// <summary>The name SQL Server gives the type in messages.</summary>
        public string MessageName => Kind == TK.Decimal ? "numeric" : Kind.ToString().ToLowerInvariant();
    }

    /// <summary>An error that reaches the client as a SQL Server error message.</summary>
    public sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;
        public readonly byte State;
        public SqlError(int number, string message, byte cls = 16, byte state = 1) : base(message)
        {
            Number = number; Class = cls; State = state;
        }
    }

    /// <summary>Conversions between stored values (long, double, string, byte[], null) and SQL Server types.</summary>
    public static class Conv
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static bool IsNull(object v) => v == null || v is DBNull;

        /// <summary>Converts a value from one SQL Server type to another, giving the stored form.</summary>
        public static object Cast(object v, SqlType from, SqlType to, int style = -1)
        {
            if (IsNull(v)) return null;
            if (to == null || to.Kind == TK.Null || to.Kind == TK.SqlVariant) return v;
            from ??= Guess(v);
            try
            {
                if (to.IsInteger) return ToInteger(v, from, to);
                switch (to.Kind)
                {
                    case TK.Decimal: case TK.Money: case TK.SmallMoney:
                        return ToDecimalStored(v, from, to);
                    case TK.Float: case TK.Real:
                        return ToDouble(v, from, to);
                    case TK.DateTime: case TK.SmallDateTime: case TK.Date: case TK.DateTime2: case TK.Time:
                        return FormatDate(ToDateTime(v, from, to, style), to);
                    case TK.VarChar: case TK.Char: case TK.NVarChar: case TK.NChar: case TK.Text: case TK.NText:
                    {
                        string s = ToStringValue(v, from, style);
                        // Byte counts for non-Unicode text always use code page 936 (Text936),
                        // whatever the collation. SQL Server takes the code page from the
                        // collation, so a varchar length limit can cut text at a different place
                        // than it would there.
                        int size = to.IsUnicode ? s.Length : Text936.GetByteCount(s);
                        if (to.Length > 0 && size > to.Length && !(to.Kind == TK.Text || to.Kind == TK.NText))
                        {
                            // a number that does not fit gives '*' (int) or an error (decimal), text is cut
                            if (from != null && from.IsNumeric && from.IsInteger) s = "*";
                            else if (from != null && from.IsNumeric) throw new SqlError(8115, $"Arithmetic overflow error converting {from.MessageName} to data type {to.MessageName}.");
                            else if (to.IsUnicode) s = s.Substring(0, to.Length);
                            else
                            {
                                int n = 0, bytes = 0;
                                while (n < s.Length && bytes + Text936.GetByteCount(s.Substring(n, 1)) <= to.Length) { bytes += Text936.GetByteCount(s.Substring(n, 1)); n++; }
                                s = s.Substring(0, n);
                            }
                        }
                        if (to.Length > 0 && (to.Kind == TK.Char || to.Kind == TK.NChar) && s.Length < to.Length) s = s.PadRight(to.Length);
                        return s;
                    }
                    case TK.Image: case TK.VarBinary: case TK.Binary:
                        if (v is byte[]) return v;
                        if (v is string str) return from.IsUnicode ? Encoding.Unicode.GetBytes(str) : Text936.GetBytes(str);
                        // Any long becomes the four big-endian bytes of its low 32 bits. SQL
                        // Server gives eight bytes when it converts a bigint to binary, so for a
                        // bigint such as 5000000000 the high part is lost here.
                        if (v is long l) { var b = BitConverter.GetBytes((int)l); Array.Reverse(b); return b; }
                        return v;
                    case TK.UniqueIdentifier:
                        return Guid.Parse(v.ToString()).ToString().ToUpperInvariant();
                }
            }
            catch (SqlError) { throw; }
            catch (Exception)
            {
                throw ConversionError(v, from, to);
            }
            return v;
        }

        public static SqlError ConversionError(object v, SqlType from, SqlType to)
        {
            if (to.IsDateTime)
                return new SqlError(241, "Conversion failed when converting date and/or time from character string.");
            if (to.Kind == TK.Decimal || to.Kind == TK.Money || to.Kind == TK.Float || to.Kind == TK.Real)
                return new SqlError(8114, $"Error converting data type {(from ?? SqlType.VarChar8000).MessageName} to {to.MessageName}.");
            return new SqlError(245, $"Conversion failed when converting the {(from ?? SqlType.VarChar8000).MessageName} value '{v}' to data type {to.MessageName}.");
        }

        public static SqlType Guess(object v)
        {
            switch (v)
            {
                case null: return SqlType.Null;
                case long l: return l >= int.MinValue && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                case int _: return SqlType.Int;
                case double _: return SqlType.Float;
                case decimal _: return SqlType.Decimal(38, 10);
                case bool _: return SqlType.Bit;
                case byte[] _: return SqlType.Image;
                case DateTime _: return SqlType.DateTime;
                default: return SqlType.VarChar8000;
            }
        }

        static object ToInteger(object v, SqlType from, SqlType to)
        {
            long r;
            switch (v)
            {
                case long l: r = l; break;
                case int i: r = i; break;
                case bool b: r = b ? 1 : 0; break;
                case double d:
                    if (to.Kind == TK.Bit) r = d != 0 ? 1 : 0;
                    else r = (long)Math.Truncate(d);
                    break;
                case decimal m: r = (long)Math.Truncate(m); break;
                case string s:
                {
                    if (from.IsDateTime) { r = (long)(ParseDate(s) - new System.DateTime(1900, 1, 1)).TotalDays; break; }
                    string t = s.Trim();
                    if (t.Length == 0) { r = 0; break; }
                    if (to.Kind == TK.Bit)
                    {
                        if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) { r = 1; break; }
                        if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) { r = 0; break; }
                    }
                    if (long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out r)) break;
                    if (to.Kind == TK.Bit && decimal.TryParse(t, NumberStyles.Number, Inv, out decimal bd)) { r = bd != 0 ? 1 : 0; break; }
                    throw ConversionError(v, from, to);
                }
                case byte[] bytes:
                {
                    r = 0;
                    foreach (byte x in bytes) r = (r << 8) | x;
                    break;
                }
                default: throw ConversionError(v, from, to);
            }
            if (to.Kind == TK.Bit) return r != 0 ? 1L : 0L;
            if (to.Kind == TK.Int && (r < int.MinValue || r > int.MaxValue))
                throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int.");
            if (to.Kind == TK.SmallInt && (r < short.MinValue || r > short.MaxValue))
                throw new SqlError(8115, "Arithmetic overflow error converting expression to data type smallint.");
            if (to.Kind == TK.TinyInt && (r < 0 || r > 255))
                throw new SqlError(8115, "Arithmetic overflow error converting expression to data type tinyint.");
            return r;
        }

        public static decimal ToDecimal(object v, SqlType from, SqlType to)
        {
            switch (v)
            {
                case long l: return l;
                case int i: return i;
                case bool b: return b ? 1 : 0;
                case double d:
                    if (double.IsNaN(d) || double.IsInfinity(d)) throw ConversionError(v, from, to);
                    return (decimal)d;
                case decimal m: return m;
                case string s:
                {
                    string t = s.Trim();
                    if (from != null && from.IsDateTime) return (decimal)(ParseDate(s) - new System.DateTime(1900, 1, 1)).TotalDays;
                    if ((to.Kind == TK.Money || to.Kind == TK.SmallMoney) && t.Length == 0) return 0m;
                    if (decimal.TryParse(t, NumberStyles.Float, Inv, out decimal r)) return r;
                    throw ConversionError(v, from, to);
                }
                default: throw ConversionError(v, from, to);
            }
        }

        static object ToDecimalStored(object v, SqlType from, SqlType to)
        {
            decimal d = ToDecimal(v, from, to);
            // The scale is capped at 28 because System.Decimal holds no more, while SQL Server
            // allows scales up to 38; a decimal(38,30) value is rounded to 28 places here.
            int scale = to.Kind == TK.Decimal ? Math.Min(28, to.Scale) : 4;
            d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
            if (to.Kind == TK.Decimal)
            {
                decimal limit = Pow10(to.Precision - to.Scale);
                if (Math.Abs(d) >= limit)
                    throw new SqlError(8115, "Arithmetic overflow error converting " + (from?.MessageName ?? "numeric") + " to data type numeric.");
            }
            // A decimal or money result is stored as a long when it is whole and as a double
            // otherwise. Only about 15 to 17 significant digits survive as a double, while SQL
            // Server keeps up to 38 digits exactly.
            if (d == Math.Truncate(d) && Math.Abs(d) < 9e15m) return (long)d;
            return (double)d;
        }

        static decimal Pow10(int n)
        {
            if (n >= 28) return decimal.MaxValue;
            decimal r = 1;
            for (int i = 0; i < n; i++) r *= 10;
            return r;
        }

        static object ToDouble(object v, SqlType from, SqlType to)
        {
            switch (v)
            {
                case long l: return (double)l;
                case double d: return d;
                case decimal m: return (double)m;
                case bool b: return b ? 1.0 : 0.0;
                case string s:
                {
                    if (from != null && from.IsDateTime) return (ParseDate(s) - new System.DateTime(1900, 1, 1)).TotalDays;
                    string t = s.Trim();
                    if (t.Length == 0) return 0.0;
                    if (double.TryParse(t, NumberStyles.Float, Inv, out double r)) return r;
                    throw ConversionError(v, from, to);
                }
                default: throw ConversionError(v, from, to);
            }
        }

        static System.DateTime ToDateTime(object v, SqlType from, SqlType to, int style)
        {
            switch (v)
            {
                case System.DateTime dt: return dt;
                case long l: return new System.DateTime(1900, 1, 1).AddDays(l);
                case double d: return new System.DateTime(1900, 1, 1).AddDays(d);
                case string s: return ParseDate(s, style);
                default: throw ConversionError(v, from, to);
            }
        }

        public static string FormatDate(System.DateTime dt, SqlType to)
        {
            if (to != null && to.Kind == TK.Date) dt = dt.Date;
            if (to != null && to.Kind == TK.SmallDateTime) dt = new System.DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0).AddMinutes(dt.Second >= 30 ? 1 : 0);
            if (to == null || to.Kind == TK.DateTime)
            {
                // datetime keeps time in 1/300 s ticks
                long ticks300 = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                dt = dt.Date.AddMilliseconds(ticks300 / 0.3);
            }
            return dt.ToString(DateFormat, Inv);
        }

        static readonly string[] MonthNames = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };

        public static bool TryParseDate(string s, out System.DateTime result, int style = -1)
        {
            result = default;
            if (s == null) return false;
            string t = s.Trim();
            if (t.Length == 0) { result = new System.DateTime(1900, 1, 1); return true; }
            // the forms the stand-in itself stores, ISO and ODBC
            string[] fixedForms =
            {
                "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
                "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF",
                "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff", "yyyyMMdd HH:mm", "yyyyMMddHHmmss", "HH:mm:ss", "HH:mm:ss.fff", "HH:mm"
            };
            if (System.DateTime.TryParseExact(t, fixedForms, Inv, DateTimeStyles.AllowWhiteSpaces, out result)) { if (result.Year == 1 && !t.Contains("-") && t.Length <= 12 && t.Contains(":")) result = new System.DateTime(1900, 1, 1) + result.TimeOfDay; return true; }
            // general form: date part with / - . separators, optional time with AM/PM (also the Chinese AM/PM marks)
            string datePart = t, timePart = null, ampm = null;
            var m2 = System.Text.RegularExpressions.Regex.Match(t,
                @"^(?<d>.*?)\s*(?<ap1>上午|下午)?\s*(?<t>\d{1,2}:\d{1,2}(:\d{1,2}(\.\d+)?)?)?\s*(?<ap>AM|PM|A\.M\.|P\.M\.)?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (m2.Success)
            {
                datePart = m2.Groups["d"].Value.Trim();
                timePart = m2.Groups["t"].Success && m2.Groups["t"].Length > 0 ? m2.Groups["t"].Value : null;
                ampm = m2.Groups["ap"].Success && m2.Groups["ap"].Length > 0 ? m2.Groups["ap"].Value : (m2.Groups["ap1"].Success && m2.Groups["ap1"].Length > 0 ? m2.Groups["ap1"].Value : null);
            }
            int year, month, day;
            if (datePart.Length == 0)
            {
                year = 1900; month = 1; day = 1;
            }
            else
            {
                var parts = System.Text.RegularExpressions.Regex.Split(datePart.TrimEnd('T'), @"[/\-\.年月日\s,]+");
                var nums = new System.Collections.Generic.List<string>();
                int monthByName = 0;
                foreach (var p in parts)
                {
                    if (p.Length == 0) continue;
                    int mi = Array.IndexOf(MonthNames, p.Length >= 3 ? p.Substring(0, 3).ToLowerInvariant() : p.ToLowerInvariant());
                    if (mi >= 0 && !char.IsDigit(p[0])) { monthByName = mi + 1; continue; }
                    nums.Add(p);
                }
                if (monthByName > 0)
                {
                    if (nums.Count != 2) return false;
                    month = monthByName;
                    if (nums[0].Length == 4) { year = int.Parse(nums[0]); day = int.Parse(nums[1]); }
                    else { day = int.Parse(nums[0]); year = int.Parse(nums[1]); }
                }
                else
                {
                    if (nums.Count != 3) return false;
                    foreach (var n in nums) if (!int.TryParse(n, out _)) return false;
                    if (nums[0].Length == 4)
                    {
                        year = int.Parse(nums[0]); month = int.Parse(nums[1]); day = int.Parse(nums[2]);
                    }
                    else
                    {
                        int a = int.Parse(nums[0]), b = int.Parse(nums[1]);
                        year = int.Parse(nums[2]);
                        if (nums[2].Length <= 2) year += year < 50 ? 2000 : 1900;
                        bool dmy = style == 103 || style == 104 || style == 105 || style == 3 || style == 4 || style == 5;
                        // A first number above 12 switches to day-month order by itself. SQL
                        // Server keeps the SET DATEFORMAT order (mdy by default for us_english)
                        // and gives an out-of-range error for '13/01/2020' rather than reading it
                        // as 13 January.
                        if (dmy || a > 12) { day = a; month = b; }
                        else { month = a; day = b; }
                    }
                }
            }
            int hh = 0, mm = 0; double ss = 0;
            if (timePart != null)
            {
                var tp = timePart.Split(':');
                hh = int.Parse(tp[0]);
                mm = tp.Length > 1 ? int.Parse(tp[1]) : 0;
                ss = tp.Length > 2 ? double.Parse(tp[2], Inv) : 0;
            }
            if (ampm != null)
            {
                bool pm = ampm.StartsWith("P", StringComparison.OrdinalIgnoreCase) || ampm == "下午";
                if (pm && hh < 12) hh += 12;
                if (!pm && hh == 12) hh = 0;
            }
            try
            {
                result = new System.DateTime(year, month, day, hh, mm, 0).AddMilliseconds(Math.Round(ss * 1000));
                return true;
            }
            catch { return false; }
        }

        public static System.DateTime ParseDate(string s, int style = -1)
        {
            if (TryParseDate(s, out var d, style)) return d;
            // An impossible date such as '2020-02-30' splits into valid numbers but fails in the
            // DateTime constructor, so it also ends here with error 241. SQL Server gives 242, an
            // out-of-range value error, for that case.
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        static readonly string[] MonthAbbr = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        /// <summary>Text of a value converted to varchar, as SQL Server writes it.</summary>
        public static string ToStringValue(object v, SqlType from, int style = -1)
        {
            switch (v)
            {
                case string s:
                    if (from != null && from.IsDateTime) return FormatDateStyle(ParseDate(s), style, from);
                    return s;
                case long l:
                    if (from != null && (from.Kind == TK.Decimal || from.Kind == TK.Money || from.Kind == TK.SmallMoney))
                        return FormatDecimal(l, from);
                    if (from != null && from.Kind == TK.Float) return l.ToString(Inv);
                    return l.ToString(Inv);
                case double d:
                    if (from != null && (from.Kind == TK.Decimal || from.Kind == TK.Money || from.Kind == TK.SmallMoney))
                        return FormatDecimal((decimal)d, from);
                    if (from != null && from.IsInteger) return ((long)d).ToString(Inv);
                    return FormatFloat(d);
                case decimal m:
                    return from != null && (from.Kind == TK.Decimal || from.Kind == TK.Money) ? FormatDecimal(m, from) : m.ToString(Inv);
                case bool b: return b ? "1" : "0";
                case byte[] bytes: return (from != null && from.IsUnicode) ? Encoding.Unicode.GetString(bytes) : Text936.GetString(bytes);
                case System.DateTime dt: return FormatDateStyle(dt, style, from);
                default: return v.ToString();
            }
        }

        static string FormatFloat(double d)
        {
            // SQL Server writes float to varchar with at most 6 significant digits (style 0)
            if (d == Math.Truncate(d) && Math.Abs(d) < 1e6) return ((long)d).ToString(Inv);
            string r = d.ToString("G6", Inv);
            if (r.Contains("E"))
            {
                r = d.ToString("0.#####e+000", Inv);
            }
            return r;
        }

        public static string FormatDecimal(decimal d, SqlType t)
        {
            int scale = t.Kind == TK.Decimal ? Math.Min(28, t.Scale) : (t.Kind == TK.Money || t.Kind == TK.SmallMoney ? 2 : 0);
            d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
            return d.ToString("F" + scale, Inv);
        }

        public static string FormatDateStyle(System.DateTime dt, int style, SqlType from)
        {
            switch (style)
            {
                case 1: return dt.ToString("MM/dd/yy", Inv);
                case 101: return dt.ToString("MM/dd/yyyy", Inv);
                case 2: return dt.ToString("yy.MM.dd", Inv);
                case 102: return dt.ToString("yyyy.MM.dd", Inv);
                case 3: return dt.ToString("dd/MM/yy", Inv);
                case 103: return dt.ToString("dd/MM/yyyy", Inv);
                case 4: return dt.ToString("dd.MM.yy", Inv);
                case 104: return dt.ToString("dd.MM.yyyy", Inv);
                case 5: return dt.ToString("dd-MM-yy", Inv);
                case 105: return dt.ToString("dd-MM-yyyy", Inv);
                case 8: case 108: case 24: return dt.ToString("HH:mm:ss", Inv);
                case 10: return dt.ToString("MM-dd-yy", Inv);
                case 110: return dt.ToString("MM-dd-yyyy", Inv);
                case 11: return dt.ToString("yy/MM/dd", Inv);
                case 111: return dt.ToString("yyyy/MM/dd", Inv);
                case 12: return dt.ToString("yyMMdd", Inv);
                case 112: return dt.ToString("yyyyMMdd", Inv);
                case 20: case 120: return dt.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: case 25: return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return dt.ToString("yyyy-MM-dd", Inv);
                case 126: case 127: return dt.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default:
                    // With no listed style, datetime2 and time values also take the 'May  5 2011
                    // 12:00AM' form below. SQL Server writes those types as '2011-05-05
                    // 00:00:00.0000000' and '00:00:00.0000000'. A style number that is not listed
                    // lands here too, where SQL Server raises an error that the style is not
                    // valid.
                    if (from != null && from.Kind == TK.Date) return dt.ToString("yyyy-MM-dd", Inv);
                    // style 0/100: "May  5 2011 12:00AM"
                    int h12 = dt.Hour % 12; if (h12 == 0) h12 = 12;
                    return $"{MonthAbbr[dt.Month - 1]} {dt.Day,2} {dt.Year} {h12,2}:{dt.Minute:00}{(dt.Hour < 12 ? "AM" : "PM")}";
            }
        }

        /// <summary>The value the client gets for a stored value of a column of type t.</summary>
        public static object ToClient(object v, SqlType t)
        {
            if (IsNull(v)) return null;
            switch (t.Kind)
            {
                case TK.Bit: return Convert.ToInt64(Cast(v, null, SqlType.Bit)) != 0;
                case TK.TinyInt: return (byte)(long)Cast(v, null, SqlType.TinyInt);
                case TK.SmallInt: return (short)(long)Cast(v, null, SqlType.SmallInt);
                case TK.Int: return (int)(long)Cast(v, null, SqlType.Int);
                case TK.BigInt: return (long)Cast(v, null, SqlType.BigInt);
                case TK.Decimal: case TK.Money: case TK.SmallMoney:
                {
                    decimal d = ToDecimal(v, Guess(v), t);
                    int scale = t.Kind == TK.Decimal ? Math.Min(28, t.Scale) : 4;
                    return Math.Round(d, scale, MidpointRounding.AwayFromZero);
                }
                case TK.Float: case TK.Real: return (double)ToDouble(v, Guess(v), t);
                case TK.DateTime: case TK.SmallDateTime: case TK.Date: case TK.DateTime2: case TK.Time:
                    return v is System.DateTime dt ? dt : ToDateTime(v, Guess(v), t, -1);
                case TK.Image: case TK.VarBinary: case TK.Binary:
                    return v is byte[] ? v : Cast(v, null, t);
                case TK.UniqueIdentifier:
                    return Guid.Parse(v.ToString());
                default:
                    return ToStringValue(v, v is string ? SqlType.VarChar8000 : Guess(v));
            }
        }

        /// <summary>The stored form of a value the client sent (a parameter).</summary>
        public static object FromClient(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case byte x: return (long)x;
                case short x: return (long)x;
                case int x: return (long)x;
                case long x: return x;
                case decimal m: return m == Math.Truncate(m) && Math.Abs(m) < 9e15m ? (object)(long)m : (double)m;
                case float f: return (double)f;
                case double d: return d;
                // A DateTime parameter is stored only to the millisecond, so finer fractions that
                // a datetime2 or time parameter carries in SQL Server are dropped.
                case System.DateTime dt: return dt.ToString(DateFormat, Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                default: return v;
            }
        }

        static Encoding _gbk;
        public static Encoding Text936
        {
            get
            {
                if (_gbk == null)
                {
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    _gbk = Encoding.GetEncoding(936);
                }
                return _gbk;
            }
        }
    }
}
