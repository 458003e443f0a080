// Stand-in for Microsoft SQL Server (stubs/SqlServer): the TDS 7.x protocol as SqlClient speaks it:
// pre-login without encryption, SQL login, SQL batches, RPC (sp_executesql and procedures),
// transaction-manager requests, attention, and the token stream of results.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Accepts TCP connections on every configured port, gives each connection its own thread, and
    /// rebuilds TDS messages from the packets it reads. Each message is sent by packet type to
    /// pre-login, login, SQL batch, RPC or transaction-manager handling. Requests run on the
    /// login's Session under a lock, and the reply tokens are split into packets of the negotiated
    /// size. A login must succeed before any request is accepted. A reset bit in a request's status
    /// makes the next reply reset the session before the work runs.
    /// </summary>
    public static class PacketType
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, Bulk = 7, FedAuth = 8, TransMgr = 14, Login7 = 16, Sspi = 17, PreLogin = 18;
    }

    /// <summary>Collation Chinese_PRC_CI_AS: LCID 0x0804, case- kana- width-insensitive, sort id 0.</summary>
    public static class Collation
    {
        public static readonly byte[] ChinesePrcCiAs = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        public static Encoding EncodingFor(byte[] col)
        {
            if (col == null || col.Length < 5) return Conv.Text936;
            int lcid = col[0] | (col[1] << 8) | ((col[2] & 0x0F) << 16);
            byte sortId = col[4];
            int cp;
            if (sortId != 0)
            {
                switch (sortId)
                {
                    case 30: case 31: case 32: case 33: case 34: cp = 437; break;
                    case 40: case 41: case 42: case 43: case 44: case 49: case 55: case 56: case 57: case 58: case 59: case 60: case 61: cp = 850; break;
                    default: cp = 1252; break;
                }
            }
            else
            {
                switch (lcid & 0xFFFF)
                {
                    case 0x0804: case 0x1004: cp = 936; break;
                    case 0x0404: case 0x0C04: case 0x1404: cp = 950; break;
                    case 0x0411: cp = 932; break;
                    case 0x0412: cp = 949; break;
                    case 0x0419: case 0x0422: case 0x0423: cp = 1251; break;
                    case 0x0408: cp = 1253; break;
                    case 0x041F: cp = 1254; break;
                    case 0x040D: cp = 1255; break;
                    case 0x0401: cp = 1256; break;
                    case 0x041E: cp = 874; break;
                    case 0x0405: case 0x040E: case 0x0415: case 0x0418: cp = 1250; break;
                    // Only the LCIDs listed here get their own code page, and any sort id not
                    // listed above falls to 1252. SQL Server instead uses the code page that
                    // belongs to each collation, so other languages' varchar data decodes
                    // differently here.
                    default: cp = 1252; break;
                }
            }
            if (cp == 936) return Conv.Text936;
            try { return Encoding.GetEncoding(cp); } catch { return Encoding.Latin1; }
        }
    }

    public sealed class TdsServer
    {
        readonly Engine _engine;
        TcpListener _listener;

        public TdsServer(Engine engine) { _engine = engine; }

        public void Run(CancellationToken ct)
        {
            var addr = IPAddress.Parse(_engine.Settings.Address);
            var ports = new List<int> { _engine.Settings.Port };
            foreach (var p in _engine.Settings.AlsoPorts ?? new List<int>()) if (!ports.Contains(p)) ports.Add(p);
            var listeners = new List<TcpListener>();
            foreach (var port in ports)
            {
                var l = new TcpListener(addr, port);
                l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                try { l.Start(); }
                catch (SocketException e) when (port != _engine.Settings.Port)
                {
                    Console.Error.WriteLine($"port {port} not served: {e.Message}");
                    continue;
                }
                listeners.Add(l);
            }
            Console.WriteLine($"SQL Server stand-in listening on {addr}:{string.Join(",", listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port))} (login {_engine.Settings.Login}, data {_engine.DataDir})");
            ct.Register(() => { foreach (var l in listeners) try { l.Stop(); } catch { } });
            var threads = new List<Thread>();
            foreach (var l in listeners)
            {
                var t = new Thread(() => Accept(l, ct)) { IsBackground = true, Name = "accept" };
                t.Start();
                threads.Add(t);
            }
            foreach (var t in threads) t.Join();
        }

        void Accept(TcpListener listener, CancellationToken ct)
        {
            while (!ct.IsCancellationRequested)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { if (ct.IsCancellationRequested) break; continue; }
                catch (ObjectDisposedException) { break; }
                catch (InvalidOperationException) { break; }
                var t = new Thread(() => new TdsConnection(_engine, client).Serve()) { IsBackground = true, Name = "tds" };
                t.Start();
            }
        }
    }

    public sealed class TdsConnection
    {
        readonly Engine _engine;
        readonly TcpClient _client;
        readonly NetworkStream _net;
        Session _session;
        int _packetSize = 4096;
        uint _tdsVersion = 0x74000004;
        byte _packetId;

        public TdsConnection(Engine engine, TcpClient client)
        {
            _engine = engine;
            _client = client;
            _client.NoDelay = true;
            _net = client.GetStream();
        }

        public bool Tds72 => _tdsVersion >= 0x72000000;

        public void Serve()
        {
            try
            {
                while (true)
                {
                    var (type, status, payload) = ReadMessage();
                    if (payload == null) break;
                    switch (type)
                    {
                        case PacketType.PreLogin: HandlePreLogin(payload); break;
                        case PacketType.Login7: if (!HandleLogin(payload)) return; break;
                        case PacketType.SqlBatch: HandleRequest(status, () => HandleBatch(payload)); break;
                        case PacketType.Rpc: HandleRequest(status, () => HandleRpc(payload)); break;
                        case PacketType.TransMgr: HandleRequest(status, () => HandleTransMgr(payload)); break;
                        case PacketType.Attention:
                        {
                            var w = new TdsResponse(this);
                            w.WriteDone(0xFD, DoneStatus.Attn, 0, 0);
                            Send(w.ToArray());
                            break;
                        }
                        // Bulk load, federated authentication and SSPI packets all land in this
                        // branch and get error 50000. SQL Server serves each of these packet
                        // types.
                        default:
                        {
                            var w = new TdsResponse(this);
                            w.Message(new SqlError(50000, $"The stand-in does not handle TDS packets of type {type}."), true, null, 0);
                            w.WriteDone(0xFD, DoneStatus.Error, 0, 0);
                            Send(w.ToArray());
                            break;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection failed: " + e); }
            finally
            {
                try { _session?.Close(); } catch { }
                try { _client.Close(); } catch { }
            }
        }

        // ---------------- packets ----------------
        (byte type, byte status, byte[] payload) ReadMessage()
        {
            var ms = new MemoryStream();
            var header = new byte[8];
            byte type = 0, firstStatus = 0;
            bool first = true;
            while (true)
            {
                if (!ReadExact(header, 8)) return (0, 0, null);
                byte t = header[0], st = header[1];
                int len = (header[2] << 8) | header[3];
                if (len < 8) throw new IOException("bad TDS packet length");
                var body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return (0, 0, null);
                if (first) { type = t; firstStatus = st; first = false; }
                if (t == PacketType.Attention && type != PacketType.Attention)
                {
                    // attention in the middle of a request: drop the request
                    return (PacketType.Attention, st, Array.Empty<byte>());
                }
                ms.Write(body, 0, body.Length);
                if ((st & 0x01) != 0) break;
            }
            return (type, firstStatus, ms.ToArray());
        }

        bool ReadExact(byte[] buf, int n)
        {
            int off = 0;
            while (off < n)
            {
                int r = _net.Read(buf, off, n - off);
                if (r <= 0) return false;
                off += r;
            }
            return true;
        }

        public void Send(byte[] data, byte type = PacketType.Reply)
        {
            int max = Math.Max(512, _packetSize) - 8;
            int off = 0;
            using var ms = new MemoryStream();
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                ms.WriteByte(type);
                ms.WriteByte((byte)(last ? 0x01 : 0x00));
                int len = n + 8;
                ms.WriteByte((byte)(len >> 8)); ms.WriteByte((byte)len);
                int spid = _session?.Spid ?? 0;
                ms.WriteByte((byte)(spid >> 8)); ms.WriteByte((byte)spid);
                ms.WriteByte(_packetId++);
                ms.WriteByte(0);
                ms.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            var bytes = ms.ToArray();
            _net.Write(bytes, 0, bytes.Length);
            _net.Flush();
        }

        // ---------------- pre-login and login ----------------
        void HandlePreLogin(byte[] p)
        {
            // options the client sent: we answer VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            var opts = new List<(byte token, byte[] data)>
            {
                (0x00, new byte[] { 10, 50, 0x06, 0x40, 0, 0 }),  // 10.50.1600
                (0x01, new byte[] { 0x02 }),                    // ENCRYPT_NOT_SUP
                (0x02, new byte[] { 0x00 }),                    // instance matches
                (0x03, Array.Empty<byte>()),
                (0x04, new byte[] { 0x00 }),                    // no MARS
            };
            // Encryption is always answered as not supported and MARS as off, whatever the client
            // sent. SQL Server can negotiate TLS and MARS, so a client that insists on encryption
            // fails to connect here, and one that wants MARS does not get it.
            int headerLen = opts.Count * 5 + 1;
            var ms = new MemoryStream();
            int off = headerLen;
            foreach (var (tok, data) in opts)
            {
                ms.WriteByte(tok);
                ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
                ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length);
                off += data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var (_, data) in opts) ms.Write(data, 0, data.Length);
            Send(ms.ToArray());
        }

        static string ReadUcs2(byte[] p, int offPos, int lenPos)
        {
            int off = p[offPos] | (p[offPos + 1] << 8);
            int len = p[lenPos] | (p[lenPos + 1] << 8);
            if (len == 0 || off + len * 2 > p.Length) return "";
            return Encoding.Unicode.GetString(p, off, len * 2);
        }

        bool HandleLogin(byte[] p)
        {
            uint clientVersion = (uint)(p[4] | (p[5] << 8) | (p[6] << 16) | (p[7] << 24));
            int packetSize = p[8] | (p[9] << 8) | (p[10] << 16) | (p[11] << 24);
            byte optionFlags2 = p[25];
            bool integrated = (optionFlags2 & 0x80) != 0;
            string host = ReadUcs2(p, 36, 38);
            string user = ReadUcs2(p, 40, 42);
            int pwOff = p[44] | (p[45] << 8), pwLen = p[46] | (p[47] << 8);
            var pw = new byte[pwLen * 2];
            for (int i = 0; i < pw.Length && pwOff + i < p.Length; i++)
            {
                byte b = (byte)(p[pwOff + i] ^ 0xA5);
                pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string app = ReadUcs2(p, 48, 50);
            string database = ReadUcs2(p, 68, 70);

            // the TDS version we answer with: the client's, within what we know
            if (clientVersion >= 0x74000004) _tdsVersion = 0x74000004;
            else if (clientVersion >= 0x730B0003) _tdsVersion = 0x730B0003;
            else if (clientVersion >= 0x730A0003) _tdsVersion = 0x730A0003;
            else if (clientVersion >= 0x72090002) _tdsVersion = 0x72090002;
            else _tdsVersion = 0x71000001;
            if (packetSize >= 512 && packetSize <= 32767) _packetSize = packetSize;
            else if (packetSize > 32767) _packetSize = 32767;

            var w = new TdsResponse(this);
            var settings = _engine.Settings;
            // Integrated security passes or fails on a setting alone, with no SSPI exchange and no
            // check of the Windows identity. SQL Server authenticates that identity through SSPI
            // packets, and those packets would reach the error branch in Serve instead.
            bool ok = integrated ? settings.AcceptIntegratedSecurity
                                 : string.Equals(user, settings.Login, StringComparison.OrdinalIgnoreCase) && password == settings.Password;
            if (!ok)
            {
                w.Message(new SqlError(18456, $"Login failed for user '{user}'.", 14, 1), true, null, 1);
                w.WriteDone(0xFD, DoneStatus.Error, 0, 0);
                Send(w.ToArray());
                return false;
            }
            if (string.IsNullOrEmpty(database)) database = settings.DefaultDatabase;
            if (!_engine.Exists(database))
            {
                w.Message(new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11, 1), true, null, 1);
                w.Message(new SqlError(18456, $"Login failed for user '{user}'.", 14, 1), true, null, 1);
                w.WriteDone(0xFD, DoneStatus.Error, 0, 0);
                Send(w.ToArray());
                return false;
            }
            // match the database name's spelling as created
            foreach (var n in _engine.DatabaseNames) if (string.Equals(n, database, StringComparison.OrdinalIgnoreCase)) database = n;
            _session = new Session(_engine, database) { AppName = app, HostName = host, UserName = user };
            try { _session.Connection(database); }
            catch (SqlError e)
            {
                w.Message(e, true, null, 1);
                w.WriteDone(0xFD, DoneStatus.Error, 0, 0);
                Send(w.ToArray());
                return false;
            }
            w.EnvChange(1, database, "master");
            w.Message(new SqlError(5701, $"Changed database context to '{database}'.", 0, 2), false, null, 1);
            w.WriteEnvCollation();
            w.EnvChange(2, "us_english", "");
            w.Message(new SqlError(5703, "Changed language setting to us_english.", 0, 1), false, null, 1);
            w.WriteLoginAck(_tdsVersion);
            w.EnvChange(4, _packetSize.ToString(), _packetSize.ToString());
            w.WriteDone(0xFD, 0, 0, 0);
            Send(w.ToArray());
            return true;
        }

        // ---------------- requests ----------------
        void HandleRequest(byte status, Action work)
        {
            if (_session == null) throw new IOException("request before login");
            _reset = (status & 0x18) != 0;
            work();
        }

        bool _reset;

        TdsResponse Begin()
        {
            var w = new TdsResponse(this);
            if (_reset)
            {
                _session.Reset(null);
                w.WriteEnvRaw(18, Array.Empty<byte>(), Array.Empty<byte>());
                _reset = false;
            }
            return w;
        }

        int SkipAllHeaders(byte[] p)
        {
            if (!Tds72 || p.Length < 4) return 0;
            int total = p[0] | (p[1] << 8) | (p[2] << 16) | (p[3] << 24);
            if (total < 4 || total > p.Length) return 0;
            return total;
        }

        void HandleBatch(byte[] p)
        {
            var w = Begin();
            int off = SkipAllHeaders(p);
            string sql = Encoding.Unicode.GetString(p, off, p.Length - off);
            bool ok;
            lock (_session) ok = new Interpreter(_session, w).RunBatch(sql);
            w.WriteDone(0xFD, (ushort)((ok ? 0 : DoneStatus.Error) | (_session.TranCount > 0 ? DoneStatus.InXact : 0)), 0, 0);
            Send(w.ToArray());
        }

        void HandleTransMgr(byte[] p)
        {
            var w = Begin();
            int off = SkipAllHeaders(p);
            int req = p[off] | (p[off + 1] << 8);
            off += 2;
            try
            {
                switch (req)
                {
                    case 5: // begin
                        _session.BeginTran(w);
                        break;
                    case 7: // commit
                    {
                        string name = ReadBVarchar(p, ref off);
                        byte flags = off < p.Length ? p[off++] : (byte)0;
                        while (_session.TranCount > 1) _session.TranCount--;
                        _session.Commit(w);
                        if ((flags & 0x01) != 0) _session.BeginTran(w);
                        break;
                    }
                    case 8: // rollback
                    {
                        string name = ReadBVarchar(p, ref off);
                        byte flags = off < p.Length ? p[off++] : (byte)0;
                        if (!string.IsNullOrEmpty(name) && _session.TranCount > 0)
                        {
                            Session.Exec(_session.TranConnection, "ROLLBACK TO " + Translator.Q(name));
                        }
                        else
                        {
                            _session.RollbackAll(w, false);
                            if ((flags & 0x01) != 0) _session.BeginTran(w);
                        }
                        break;
                    }
                    case 9: // save
                    {
                        string name = ReadBVarchar(p, ref off);
                        Session.Exec(_session.TranConnection ?? _session.Con, "SAVEPOINT " + Translator.Q(name));
                        break;
                    }
                    default:
                        // Requests to enlist in or propagate a distributed transaction all fail
                        // here. SQL Server handles them through the distributed transaction
                        // coordinator.
                        throw new SqlError(50000, "Distributed transactions are not supported by the stand-in.");
                }
                w.WriteDone(0xFD, (ushort)(_session.TranCount > 0 ? DoneStatus.InXact : 0), 0, 0);
            }
            catch (Exception e)
            {
                var se = e as SqlError ?? (e is Microsoft.Data.Sqlite.SqliteException sq ? Interpreter.MapError(sq) : new SqlError(50000, e.Message));
                w.Message(se, true, null, 1);
                w.WriteDone(0xFD, DoneStatus.Error, 0, 0);
            }
            Send(w.ToArray());
        }

        static string ReadBVarchar(byte[] p, ref int off)
        {
            if (off >= p.Length) return "";
            int n = p[off++];
            string s = Encoding.Unicode.GetString(p, off, n * 2);
            off += n * 2;
            return s;
        }

        static readonly Dictionary<int, string> ProcIds = new Dictionary<int, string>
        {
            [1] = "sp_cursor", [2] = "sp_cursoropen", [3] = "sp_cursorprepare", [4] = "sp_cursorexecute", [5] = "sp_cursorprepexec",
            [6] = "sp_cursorunprepare", [7] = "sp_cursorfetch", [8] = "sp_cursoroption", [9] = "sp_cursorclose", [10] = "sp_executesql",
            [11] = "sp_prepare", [12] = "sp_execute", [13] = "sp_prepexec", [14] = "sp_prepexecrpc", [15] = "sp_unprepare",
        };

        void HandleRpc(byte[] p)
        {
            var w = Begin();
            int off = SkipAllHeaders(p);
            while (off < p.Length)
            {
                int nameLen = p[off] | (p[off + 1] << 8);
                off += 2;
                string proc;
                if (nameLen == 0xFFFF)
                {
                    int id = p[off] | (p[off + 1] << 8);
                    off += 2;
                    proc = ProcIds.TryGetValue(id, out var n) ? n : "proc#" + id;
                }
                else
                {
                    proc = Encoding.Unicode.GetString(p, off, nameLen * 2);
                    off += nameLen * 2;
                }
                off += 2; // option flags
                var ps = new List<RpcParam>();
                SqlError parseError = null;
                try
                {
                    int ordinal = 0;
                    while (off < p.Length && p[off] != 0x80 && p[off] != 0xFF && p[off] != 0xFE)
                    {
                        var rp = TdsParams.Read(p, ref off);
                        rp.Ordinal = ordinal++;
                        ps.Add(rp);
                    }
                }
                catch (SqlError e) { parseError = e; off = p.Length; }
                bool ok;
                if (parseError != null)
                {
                    w.Message(parseError, true, proc, 1);
                    ok = false;
                }
                else
                {
                    lock (_session) ok = new Interpreter(_session, w).RunRpc(proc, ps);
                }
                bool more = off < p.Length;
                w.WriteDone(0xFE, (ushort)((ok ? 0 : DoneStatus.Error) | (more ? DoneStatus.More : 0) | (_session.TranCount > 0 ? DoneStatus.InXact : 0)), 0, 0);
                if (more) off++; // batch separator
            }
            Send(w.ToArray());
        }
    }

    /// <summary>Reads RPC parameters (TYPE_INFO and value) from the client.</summary>
    public static class TdsParams
    {
        public static RpcParam Read(byte[] p, ref int off)
        {
            var rp = new RpcParam();
            int nlen = p[off++];
            string name = Encoding.Unicode.GetString(p, off, nlen * 2);
            off += nlen * 2;
            rp.ClientName = name.Length > 0 ? name : null;
            rp.Name = name.Length > 0 ? (name.StartsWith("@") ? name : "@" + name).ToLowerInvariant() : null;
            byte flags = p[off++];
            rp.Output = (flags & 0x01) != 0;
            rp.Default = (flags & 0x02) != 0;
            byte type = p[off++];
            object value;
            switch (type)
            {
                // fixed length
                case 0x1F: rp.Type = SqlType.Null; value = null; break;
                case 0x30: rp.Type = SqlType.TinyInt; value = (long)p[off]; off += 1; break;
                case 0x32: rp.Type = SqlType.Bit; value = (long)(p[off] != 0 ? 1 : 0); off += 1; break;
                case 0x34: rp.Type = SqlType.SmallInt; value = (long)BitConverter.ToInt16(p, off); off += 2; break;
                case 0x38: rp.Type = SqlType.Int; value = (long)BitConverter.ToInt32(p, off); off += 4; break;
                case 0x7F: rp.Type = SqlType.BigInt; value = BitConverter.ToInt64(p, off); off += 8; break;
                case 0x3B: rp.Type = SqlType.Real; value = (double)BitConverter.ToSingle(p, off); off += 4; break;
                case 0x3E: rp.Type = SqlType.Float; value = BitConverter.ToDouble(p, off); off += 8; break;
                case 0x3C: rp.Type = SqlType.Money; value = ReadMoney(p, off, 8); off += 8; break;
                case 0x7A: rp.Type = new SqlType(TK.SmallMoney, 0, 10, 4); value = ReadMoney(p, off, 4); off += 4; break;
                case 0x3D: rp.Type = SqlType.DateTime; value = ReadDateTime(p, off, 8); off += 8; break;
                case 0x3A: rp.Type = new SqlType(TK.SmallDateTime); value = ReadDateTime(p, off, 4); off += 4; break;
                // byte length
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    int max = p[off++];
                    int len = p[off++];
                    rp.Type = type switch
                    {
                        0x26 => max == 1 ? SqlType.TinyInt : max == 2 ? SqlType.SmallInt : max == 4 ? SqlType.Int : SqlType.BigInt,
                        0x68 => SqlType.Bit,
                        0x6D => max == 4 ? SqlType.Real : SqlType.Float,
                        0x6E => max == 4 ? new SqlType(TK.SmallMoney, 0, 10, 4) : SqlType.Money,
                        0x6F => max == 4 ? new SqlType(TK.SmallDateTime) : SqlType.DateTime,
                        _ => new SqlType(TK.UniqueIdentifier),
                    };
                    if (len == 0) { value = null; break; }
                    switch (type)
                    {
                        case 0x26:
                            value = len == 1 ? p[off] : len == 2 ? BitConverter.ToInt16(p, off) : len == 4 ? BitConverter.ToInt32(p, off) : BitConverter.ToInt64(p, off);
                            value = Convert.ToInt64(value);
                            break;
                        case 0x68: value = (long)(p[off] != 0 ? 1 : 0); break;
                        case 0x6D: value = len == 4 ? (double)BitConverter.ToSingle(p, off) : BitConverter.ToDouble(p, off); break;
                        case 0x6E: value = ReadMoney(p, off, len); break;
                        case 0x6F: value = ReadDateTime(p, off, len); break;
                        default: { var g = new byte[16]; Array.Copy(p, off, g, 0, 16); value = new Guid(g); break; }
                    }
                    off += len;
                    break;
                }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    off++; // max len
                    int prec = p[off++], scale = p[off++];
                    rp.Type = SqlType.Decimal(prec, scale);
                    int len = p[off++];
                    if (len == 0) { value = null; break; }
                    bool pos = p[off] == 1;
                    var mag = new System.Numerics.BigInteger(new ReadOnlySpan<byte>(p, off + 1, len - 1), isUnsigned: true, isBigEndian: false);
                    decimal d = (decimal)mag;
                    for (int i = 0; i < scale; i++) d /= 10m;
                    value = pos ? d : -d;
                    off += len;
                    break;
                }
                case 0x28: // date
                {
                    rp.Type = new SqlType(TK.Date);
                    int len = p[off++];
                    if (len == 0) { value = null; break; }
                    int days = p[off] | (p[off + 1] << 8) | (p[off + 2] << 16);
                    value = new DateTime(1, 1, 1).AddDays(days);
                    off += len;
                    break;
                }
                case 0x29: case 0x2A: case 0x2B: // time, datetime2, datetimeoffset
                {
                    int scale = p[off++];
                    rp.Type = type == 0x29 ? new SqlType(TK.Time, 0, 16, scale) : new SqlType(TK.DateTime2, 0, 27, scale);
                    int len = p[off++];
                    if (len == 0) { value = null; break; }
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long ticks = 0;
                    for (int i = tlen - 1; i >= 0; i--) ticks = (ticks << 8) | p[off + i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    var tod = new TimeSpan(ticks);
                    if (type == 0x29) value = new DateTime(1900, 1, 1) + tod;
                    else
                    {
                        int days = p[off + tlen] | (p[off + tlen + 1] << 8) | (p[off + tlen + 2] << 16);
                        var dt = new DateTime(1, 1, 1).AddDays(days) + tod;
                        // The offset is added to the time and then dropped, and the parameter is
                        // typed as datetime2. SQL Server keeps the offset as part of a
                        // datetimeoffset value.
                        if (type == 0x2B) { short mins = BitConverter.ToInt16(p, off + tlen + 3); dt = dt.AddMinutes(mins); }
                        value = dt;
                    }
                    off += len;
                    break;
                }
                // ushort length
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = p[off] | (p[off + 1] << 8);
                    off += 2;
                    byte[] col = null;
                    bool chars = type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF;
                    if (chars) { col = new byte[5]; Array.Copy(p, off, col, 0, 5); off += 5; }
                    bool unicode = type == 0xE7 || type == 0xEF;
                    TK kind = type switch { 0xA7 => TK.VarChar, 0xAF => TK.Char, 0xE7 => TK.NVarChar, 0xEF => TK.NChar, 0xA5 => TK.VarBinary, _ => TK.Binary };
                    rp.Type = new SqlType(kind, max == 0xFFFF ? -1 : (unicode ? max / 2 : max));
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp(p, ref off);
                    else
                    {
                        int len = p[off] | (p[off + 1] << 8);
                        off += 2;
                        if (len == 0xFFFF) data = null;
                        else { data = new byte[len]; Array.Copy(p, off, data, 0, len); off += len; }
                    }
                    if (data == null) value = null;
                    else if (unicode) value = Encoding.Unicode.GetString(data);
                    else if (chars) value = Collation.EncodingFor(col).GetString(data);
                    else value = data;
                    break;
                }
                // long length
                case 0x23: case 0x63: case 0x22:
                {
                    off += 4; // max len
                    byte[] col = null;
                    if (type != 0x22) { col = new byte[5]; Array.Copy(p, off, col, 0, 5); off += 5; }
                    rp.Type = type == 0x23 ? new SqlType(TK.Text, -1) : type == 0x63 ? new SqlType(TK.NText, -1) : SqlType.Image;
                    int len = BitConverter.ToInt32(p, off);
                    off += 4;
                    if (len < 0) { value = null; break; }
                    var data = new byte[len];
                    Array.Copy(p, off, data, 0, len);
                    off += len;
                    value = type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : (object)Collation.EncodingFor(col).GetString(data);
                    break;
                }
                case 0xF1: // xml
                {
                    byte schema = p[off++];
                    if (schema != 0)
                    {
                        int n1 = p[off++]; off += n1 * 2;
                        int n2 = p[off++]; off += n2 * 2;
                        int n3 = p[off] | (p[off + 1] << 8); off += 2 + n3 * 2;
                    }
                    // The XML schema collection names are read past and ignored, and the value
                    // becomes plain nvarchar(max). SQL Server validates typed XML against its
                    // schema collection.
                    rp.Type = SqlType.NVarChar(-1);
                    var data = ReadPlp(p, ref off);
                    value = data == null ? null : Encoding.Unicode.GetString(data);
                    break;
                }
                default:
                    // Table-valued parameters, sql_variant and CLR user-defined types all end here
                    // with error 8009. SQL Server accepts all three in RPC calls.
                    throw new SqlError(8009, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter \"{name}\": data type 0x{type:X2} is unknown.");
            }
            rp.Value = Conv.FromClient(value);
            return rp;
        }

        static byte[] ReadPlp(byte[] p, ref int off)
        {
            ulong total = BitConverter.ToUInt64(p, off);
            off += 8;
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(p, off);
                off += 4;
                if (chunk == 0) break;
                ms.Write(p, off, chunk);
                off += chunk;
            }
            return ms.ToArray();
        }

        static decimal ReadMoney(byte[] p, int off, int len)
        {
            long v;
            if (len == 4) v = BitConverter.ToInt32(p, off);
            else v = ((long)BitConverter.ToInt32(p, off) << 32) | BitConverter.ToUInt32(p, off + 4);
            return v / 10000m;
        }

        static DateTime ReadDateTime(byte[] p, int off, int len)
        {
            if (len == 4)
            {
                int days = BitConverter.ToUInt16(p, off), mins = BitConverter.ToUInt16(p, off + 2);
                return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins);
            }
            int d = BitConverter.ToInt32(p, off);
            uint ticks = BitConverter.ToUInt32(p, off + 4);
            return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10.0 / 3.0));
        }
    }
}
