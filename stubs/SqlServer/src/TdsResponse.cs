// Stand-in for Microsoft SQL Server (stubs/SqlServer): writes the TDS token stream of a reply
// (COLMETADATA, ROW, DONE*, ERROR/INFO, ENVCHANGE, LOGINACK, RETURNSTATUS, RETURNVALUE).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class TdsResponse : IResults
    {
        readonly TdsConnection _c;
        readonly MemoryStream _ms = new MemoryStream();
        List<OutCol> _cols;

        public TdsResponse(TdsConnection c) { _c = c; }

        public byte[] ToArray() => _ms.ToArray();

        void B(byte b) => _ms.WriteByte(b);
        void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        void U32(long v) { B((byte)v); B((byte)(v >> 8)); B((byte)(v >> 16)); B((byte)(v >> 24)); }
        void U64(ulong v) { for (int i = 0; i < 8; i++) B((byte)(v >> (8 * i))); }
        void Bytes(byte[] b) => _ms.Write(b, 0, b.Length);
        void BVarchar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarchar(string s) { s ??= ""; if (s.Length > 65535) s = s.Substring(0, 65535); U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        // ---------------- login ----------------
        public void WriteLoginAck(uint version)
        {
            var body = new MemoryStream();
            body.WriteByte(1); // SQL_TSQL
            body.WriteByte((byte)(version >> 24)); body.WriteByte((byte)(version >> 16)); body.WriteByte((byte)(version >> 8)); body.WriteByte((byte)version);
            // The LOGINACK always carries this fixed program name and the fixed server version
            // bytes below, apart from the TDS version passed in; a real SQL Server reports its own
            // build.
            string prog = "Microsoft SQL Server";
            body.WriteByte((byte)prog.Length);
            var pb = Encoding.Unicode.GetBytes(prog); body.Write(pb, 0, pb.Length);
            body.WriteByte(10); body.WriteByte(50); body.WriteByte(0x06); body.WriteByte(0x40);
            B(0xAD); U16((int)body.Length); Bytes(body.ToArray());
        }

        /// <summary>
        /// Always announces this one fixed collation, whereas SQL Server sends the collation of the
        /// database the session is in.
        /// </summary>
        public void WriteEnvCollation() => WriteEnvRaw(7, Collation.ChinesePrcCiAs, Array.Empty<byte>());

        public void WriteEnvRaw(byte type, byte[] newValue, byte[] oldValue)
        {
            B(0xE3);
            U16(1 + 1 + newValue.Length + 1 + oldValue.Length);
            B(type);
            B((byte)newValue.Length); Bytes(newValue);
            B((byte)oldValue.Length); Bytes(oldValue);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            newValue ??= ""; oldValue ??= "";
            B(0xE3);
            U16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
            B(type);
            BVarchar(newValue);
            BVarchar(oldValue);
        }

        public void TranChange(byte type, long descriptor)
        {
            var d = BitConverter.GetBytes(descriptor);
            if (type == 8) WriteEnvRaw(8, d, Array.Empty<byte>());
            else WriteEnvRaw(type, Array.Empty<byte>(), d);
        }

        // ---------------- messages and DONE ----------------
        public void Message(SqlError e, bool isError, string proc, int line)
        {
            var body = new MemoryStream();
            void W16(int v) { body.WriteByte((byte)v); body.WriteByte((byte)(v >> 8)); }
            void W32(int v) { W16(v); W16(v >> 16); }
            W32(e.Number);
            body.WriteByte(e.State);
            body.WriteByte(isError ? Math.Max((byte)11, e.Class) : Math.Min((byte)10, e.Class));
            string msg = e.Message ?? "";
            if (msg.Length > 4000) msg = msg.Substring(0, 4000);
            W16(msg.Length); var mb = Encoding.Unicode.GetBytes(msg); body.Write(mb, 0, mb.Length);
            // Messages always name the server STANDIN; SQL Server puts its own instance name here.
            string server = "STANDIN";
            body.WriteByte((byte)server.Length); var sb = Encoding.Unicode.GetBytes(server); body.Write(sb, 0, sb.Length);
            proc ??= "";
            if (proc.Length > 128) proc = proc.Substring(0, 128);
            body.WriteByte((byte)proc.Length); var pb = Encoding.Unicode.GetBytes(proc); body.Write(pb, 0, pb.Length);
            if (_c.Tds72) W32(Math.Max(1, line)); else W16(Math.Max(1, line));
            B(isError ? (byte)0xAA : (byte)0xAB);
            U16((int)body.Length);
            Bytes(body.ToArray());
        }

        public void WriteDone(byte token, ushort status, ushort curCmd, long count)
        {
            B(token);
            U16(status);
            U16(curCmd);
            if (_c.Tds72) U64((ulong)count); else U32(count);
        }

        public void Done(ushort status, ushort curCmd, long count, bool inProc) => WriteDone(inProc ? (byte)0xFF : (byte)0xFD, status, curCmd, count);

        public void ReturnStatus(int v) { B(0x79); U32(v); }

        public void ReturnValue(int ordinal, string name, SqlType type, object value)
        {
            B(0xAC);
            U16(ordinal);
            string n = name ?? "";
            BVarchar(n);
            B(0x01);
            if (type.Kind == TK.Text || type.Kind == TK.NText || type.Kind == TK.Image)
                type = type.Kind == TK.Image ? new SqlType(TK.VarBinary, -1) : new SqlType(type.Kind == TK.Text ? TK.VarChar : TK.NVarChar, -1);
            if (_c.Tds72) U32(0); else U16(0);
            U16(0x0001);
            var col = new OutCol { Name = n, Type = type };
            object cv;
            try { cv = Conv.ToClient(value, type); }
            catch (SqlError) { cv = null; }
            WriteTypeInfo(col);
            WriteValue(col, cv);
        }

        // ---------------- result sets ----------------
        public void Metadata(List<OutCol> cols)
        {
            _cols = cols;
            B(0x81);
            U16(cols.Count);
            foreach (var c in cols)
            {
                if (_c.Tds72) U32(0); else U16(0);
                // Every column is flagged nullable, where SQL Server sets this flag only for
                // columns that allow NULL.
                U16(0x0001 | 0x0008); // nullable, updateable unknown
                WriteTypeInfo(c);
                if (c.Type.Kind == TK.Text || c.Type.Kind == TK.NText || c.Type.Kind == TK.Image)
                {
                    if (_c.Tds72) B(1);
                    UsVarchar(string.IsNullOrEmpty(c.Table) ? "t" : c.Table);
                }
                BVarchar(c.Name == "*" ? "" : c.Name);
            }
        }

        public void Row(object[] values)
        {
            B(0xD1);
            for (int i = 0; i < _cols.Count; i++) WriteValue(_cols[i], values[i]);
        }

        void WriteTypeInfo(OutCol c)
        {
            var t = c.Type;
            switch (t.Kind)
            {
                case TK.Bit: B(0x68); B(1); break;
                case TK.TinyInt: B(0x26); B(1); break;
                case TK.SmallInt: B(0x26); B(2); break;
                case TK.Int: B(0x26); B(4); break;
                case TK.BigInt: B(0x26); B(8); break;
                // Decimals are always declared with length 17 whatever their precision, whereas
                // SQL Server sends 5, 9, 13 or 17 bytes according to the precision.
                case TK.Decimal: B(0x6C); B(17); B((byte)t.Precision); B((byte)t.Scale); break;
                case TK.Money: B(0x6E); B(8); break;
                case TK.SmallMoney: B(0x6E); B(4); break;
                case TK.Float: B(0x6D); B(8); break;
                case TK.Real: B(0x6D); B(4); break;
                // date, time and datetime2 all go to the client as datetime, so anything finer
                // than datetime's 1/300 second is lost; SQL Server sends them as their own TDS
                // types to clients of TDS 7.3 and later.
                case TK.DateTime: case TK.DateTime2: case TK.Date: case TK.Time: B(0x6F); B(8); break;
                case TK.SmallDateTime: B(0x6F); B(4); break;
                case TK.UniqueIdentifier: B(0x24); B(16); break;
                case TK.VarChar: case TK.Char:
                    B(t.Kind == TK.VarChar || t.Length < 0 ? (byte)0xA7 : (byte)0xAF);
                    U16(t.Length < 0 ? 0xFFFF : Math.Max(1, Math.Min(8000, t.Length)));
                    Bytes(Collation.ChinesePrcCiAs);
                    break;
                case TK.NVarChar: case TK.NChar:
                    B(t.Kind == TK.NVarChar || t.Length < 0 ? (byte)0xE7 : (byte)0xEF);
                    U16(t.Length < 0 ? 0xFFFF : Math.Max(2, Math.Min(8000, t.Length * 2)));
                    Bytes(Collation.ChinesePrcCiAs);
                    break;
                case TK.Text: B(0x23); U32(0x7FFFFFFF); Bytes(Collation.ChinesePrcCiAs); break;
                case TK.NText: B(0x63); U32(0x7FFFFFFE); Bytes(Collation.ChinesePrcCiAs); break;
                case TK.Image: B(0x22); U32(0x7FFFFFFF); break;
                case TK.VarBinary: case TK.Binary:
                    B(t.Kind == TK.VarBinary || t.Length < 0 ? (byte)0xA5 : (byte)0xAD);
                    U16(t.Length < 0 ? 0xFFFF : Math.Max(1, Math.Min(8000, t.Length)));
                    break;
                default:
                    B(0xE7); U16(8000); Bytes(Collation.ChinesePrcCiAs); break;
            }
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        void WriteValue(OutCol c, object v)
        {
            var t = c.Type;
            switch (t.Kind)
            {
                case TK.Bit: if (v == null) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } break;
                case TK.TinyInt: if (v == null) B(0); else { B(1); B((byte)v); } break;
                case TK.SmallInt: if (v == null) B(0); else { B(2); U16((short)v); } break;
                case TK.Int: if (v == null) B(0); else { B(4); U32((int)v); } break;
                case TK.BigInt: if (v == null) B(0); else { B(8); U64((ulong)(long)v); } break;
                case TK.Decimal:
                {
                    if (v == null) { B(0); break; }
                    decimal d = (decimal)v;
                    var scaled = Scaled(d, t.Scale);
                    B(17);
                    B(d < 0 ? (byte)0 : (byte)1);
                    var bytes = scaled.ToByteArray(isUnsigned: true, isBigEndian: false);
                    for (int i = 0; i < 16; i++) B(i < bytes.Length ? bytes[i] : (byte)0);
                    break;
                }
                case TK.Money: case TK.SmallMoney:
                {
                    if (v == null) { B(0); break; }
                    long m = (long)Math.Round((decimal)v * 10000m);
                    if (t.Kind == TK.SmallMoney) { B(4); U32((int)m); }
                    else { B(8); U32((int)(m >> 32)); U32((uint)m); }
                    break;
                }
                case TK.Float:
                    if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                    break;
                case TK.Real:
                    if (v == null) B(0); else { B(4); Bytes(BitConverter.GetBytes((float)Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                    break;
                case TK.DateTime: case TK.DateTime2: case TK.Date: case TK.Time:
                {
                    if (v == null) { B(0); break; }
                    var dt = (DateTime)v;
                    int days = (int)(dt.Date - Base1900).TotalDays;
                    long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { ticks = 0; days++; }
                    B(8); U32(days); U32(ticks);
                    break;
                }
                case TK.SmallDateTime:
                {
                    if (v == null) { B(0); break; }
                    var dt = (DateTime)v;
                    B(4); U16((int)(dt.Date - Base1900).TotalDays); U16((int)dt.TimeOfDay.TotalMinutes);
                    break;
                }
                case TK.UniqueIdentifier:
                    if (v == null) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); }
                    break;
                case TK.VarChar: case TK.Char: case TK.NVarChar: case TK.NChar:
                {
                    byte[] data = v == null ? null : (t.IsUnicode ? Encoding.Unicode.GetBytes((string)v) : Conv.Text936.GetBytes((string)v));
                    if (t.Length < 0) WritePlp(data);
                    else if (data == null) U16(0xFFFF);
                    else { U16(data.Length); Bytes(data); }
                    break;
                }
                case TK.VarBinary: case TK.Binary:
                {
                    var data = v as byte[];
                    if (t.Length < 0) WritePlp(data);
                    else if (data == null) U16(0xFFFF);
                    else { U16(data.Length); Bytes(data); }
                    break;
                }
                case TK.Text: case TK.NText: case TK.Image:
                {
                    if (v == null) { B(0); break; }
                    byte[] data = v as byte[] ?? (t.Kind == TK.NText ? Encoding.Unicode.GetBytes((string)v) : Conv.Text936.GetBytes((string)v));
                    // The text pointer and timestamp are all zeros, where SQL Server sends a real
                    // pointer to the stored value.
                    B(16); Bytes(new byte[16]); Bytes(new byte[8]);
                    U32(data.Length); Bytes(data);
                    break;
                }
                default:
                {
                    string s = v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
                    if (s == null) U16(0xFFFF);
                    else { var d = Encoding.Unicode.GetBytes(s); U16(d.Length); Bytes(d); }
                    break;
                }
            }
        }

        void WritePlp(byte[] data)
        {
            if (data == null) { U64(0xFFFFFFFFFFFFFFFF); return; }
            U64((ulong)data.Length);
            if (data.Length > 0) { U32(data.Length); Bytes(data); }
            U32(0);
        }

        /// <summary>|d| * 10^scale as an integer, without decimal's overflow.</summary>
        static BigInteger Scaled(decimal d, int scale)
        {
            int[] bits = decimal.GetBits(d);
            var mant = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
            int ds = (bits[3] >> 16) & 0xFF;
            if (ds < scale) mant *= BigInteger.Pow(10, scale - ds);
            else if (ds > scale)
            {
                var div = BigInteger.Pow(10, ds - scale);
                var q = BigInteger.DivRem(mant, div, out var rem);
                if (rem * 2 >= div) q += 1;
                mant = q;
            }
            return mant;
        }
    }
}
