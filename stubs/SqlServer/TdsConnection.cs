// Stand-in for Microsoft SQL Server's TDS protocol end (one client connection): prelogin without encryption,
// login7, SQL batches, RPC calls (sp_executesql and named procedures, output parameters), transaction manager
// requests, attention and query notification requests; answers with column metadata, rows, row counts, errors and
// transaction changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using TSqlOnSqlite;

namespace SqlServerStandIn
{
    sealed class TdsConnection
    {
        const byte SqlBatch = 1, Rpc = 3, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18, Reply = 4;

        readonly Server _server;
        readonly TcpClient _client;
        readonly NetworkStream _net;
        SqliteSession _session;
        string _loginDatabase;
        int _packetSize = 4096;
        long _transactionId;

        public TdsConnection(Server server, TcpClient client)
        {
            _server = server;
            _client = client;
            _net = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    var msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    if ((status & 0x08) != 0 && _session != null) ResetSession();
                    var w = new TokenWriter();
                    switch (type)
                    {
                        case PreLogin: SendRaw(Reply, PreLoginResponse()); continue;
                        case Login7: DoLogin(msg, w); break;
                        case SqlBatch: DoBatch(msg, w); break;
                        case Rpc: DoRpc(msg, w); break;
                        case TransactionManager: DoTransaction(msg, w); break;
                        case Attention: w.Done(0x20, 0, 0); break;
                        // Bulk load and other message types SQL Server accepts, such as SSPI and
                        // federated authentication messages, get an error here instead of being
                        // handled.
                        default: w.Error(0, "Unsupported TDS message type " + type + "."); w.Done(0x02, 0, 0); break;
                    }
                    SendRaw(Reply, w.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine(ex); }
            finally
            {
                if (_session != null) _session.Dispose();
                _client.Close();
            }
        }

        // ---- packets ----
        byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            type = 0;
            status = 0;
            var header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                type = header[0];
                byte st = header[1];
                status |= st;
                int len = (header[2] << 8) | header[3];
                var body = new byte[len - 8];
                if (!ReadExactly(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((st & 0x01) != 0) return ms.ToArray();
            }
        }

        bool ReadExactly(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int k = _net.Read(buf, got, n - got);
                if (k <= 0) return false;
                got += k;
            }
            return true;
        }

        void SendRaw(byte type, byte[] data)
        {
            int max = _packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = id++;
                Array.Copy(data, off, p, 8, n);
                _net.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
        }

        static byte[] PreLoginResponse()
        {
            // VERSION 10.50.1600, ENCRYPTION = not supported, INSTOPT = 0, THREADID (none), MARS = off
            var opts = new List<KeyValuePair<byte, byte[]>>
            {
                new KeyValuePair<byte, byte[]>(0, new byte[] { 10, 50, 0x06, 0x40, 0, 0 }),
                new KeyValuePair<byte, byte[]>(1, new byte[] { 2 }),
                new KeyValuePair<byte, byte[]>(2, new byte[] { 0 }),
                new KeyValuePair<byte, byte[]>(3, new byte[0]),
                new KeyValuePair<byte, byte[]>(4, new byte[] { 0 }),
            };
            var ms = new MemoryStream();
            int offset = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                ms.WriteByte(o.Key);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte((byte)(o.Value.Length >> 8)); ms.WriteByte((byte)o.Value.Length);
                offset += o.Value.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o.Value, 0, o.Value.Length);
            return ms.ToArray();
        }

        // ---- login ----
        void DoLogin(byte[] m, TokenWriter w)
        {
            uint tdsVersion = BitConverter.ToUInt32(m, 4);
            _packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            byte flags3 = m[27];
            Func<int, string> str = at =>
            {
                int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
                return Encoding.Unicode.GetString(m, off, len * 2);
            };
            string database = str(36 + 4 * 8);
            if (string.IsNullOrEmpty(database)) database = "master";
            // The LOGIN7 record's user name and password are never read, so any login to an
            // existing database succeeds, whereas SQL Server checks them and fails a bad login
            // with error 18456.
            if (!_server.Exists(database))
            {
                w.Error(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
                w.Done(0x02, 0, 0);
                return;
            }
            _loginDatabase = database;
            _session = _server.Open(database);
            w.EnvChange(1, database, "master");
            // The collation reported is always these same bytes, whatever the database, where SQL
            // Server sends the collation the database really has.
            w.EnvChangeBytes(7, new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[0]);
            w.EnvChange(4, _packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            // LOGINACK repeats whatever TDS version the client asked for, where SQL Server answers
            // with the version it agrees to speak, which can be lower.
            w.LoginAck(tdsVersion);
            // The acknowledgement names no features, so every feature extension the client asks
            // for is declined, while SQL Server acknowledges those it supports, such as session
            // recovery.
            if ((flags3 & 0x10) != 0) w.FeatureExtAck();
            w.Done(0, 0, 0);
        }

        void ResetSession()
        {
            if (_session.TranCount > 0) _session.RollbackTran();
            _session.ClearVariables();
            if (_session.DatabaseName != _loginDatabase) _server.Use(_session, _loginDatabase);
        }

        static int SkipAllHeaders(byte[] m)
        {
            return m.Length >= 4 && BitConverter.ToInt32(m, 0) <= m.Length && BitConverter.ToInt32(m, 0) >= 4 ? BitConverter.ToInt32(m, 0) : 0;
        }

        /// <summary>The query notification header of ALL_HEADERS (type 1): the request's id and its options, or null.</summary>
        static string[] NotificationRequest(byte[] m)
        {
            int end = SkipAllHeaders(m);
            for (int at = 4; at + 6 <= end; at += BitConverter.ToInt32(m, at))
            {
                if (BitConverter.ToUInt16(m, at + 4) != 1) continue;
                int idLen = BitConverter.ToUInt16(m, at + 6), optLen = BitConverter.ToUInt16(m, at + 8 + idLen);
                return new[] { Encoding.Unicode.GetString(m, at + 8, idLen), Encoding.Unicode.GetString(m, at + 10 + idLen, optLen) };
            }
            return null;
        }

        /// <summary>Whether the client has sent something (an attention) or gone while a WAITFOR waits.</summary>
        bool ClientSpoke() { return _client.Client.Poll(0, System.Net.Sockets.SelectMode.SelectRead); }

        // ---- requests ----
        void DoBatch(byte[] m, TokenWriter w)
        {
            int at = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, at, m.Length - at);
            if (Execute(sql, null, w, false, null)) Subscribe(NotificationRequest(m), sql);
        }

        void Subscribe(string[] request, string sql)
        {
            if (request != null) _server.Notifications.Subscribe(_session.DatabaseName, request[0], request[1], sql);
        }

        void DoRpc(byte[] m, TokenWriter w)
        {
            var r = new TdsReader(m, SkipAllHeaders(m));
            while (!r.End)
            {
                int nameLen = r.UShort();
                // Procedure ids other than 10 to 13, among them the cursor procedures and
                // sp_unprepare, get a made-up sp_id name instead of the system procedure SQL
                // Server runs for them.
                string proc = nameLen == 0xFFFF ? ProcName(r.UShort()) : r.Chars(nameLen);
                r.UShort();   // option flags
                var args = new List<KeyValuePair<string, object>>();
                var outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                while (!r.End && r.Peek() != 0xFF && r.Peek() != 0x80)
                {
                    string name = r.Chars(r.Byte());
                    bool byRef = (r.Byte() & 0x01) != 0;   // status flags
                    if (byRef) outputs[name] = null;
                    args.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
                }
                string sql;
                Dictionary<string, object> parameters;
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = Convert.ToString(args[0].Value);
                    // The second argument, the parameter declaration list, is dropped, so declared
                    // types are not applied as SQL Server applies them; the values keep the types
                    // they came in with.
                    parameters = args.Skip(2).ToDictionary(a => a.Key, a => a.Value, StringComparer.OrdinalIgnoreCase);
                }
                else
                {
                    int n = 0;
                    parameters = args.ToDictionary(a => a.Key.Length > 0 ? a.Key : "@__arg" + n++, a => a.Value, StringComparer.OrdinalIgnoreCase);
                    sql = "EXEC " + proc + " " + string.Join(", ", parameters.Keys.Select(k => k.StartsWith("@__arg") ? k : k + " = " + k));
                }
                bool last = r.End || (r.Peek() != 0xFF && r.Peek() != 0x80);
                if (!r.End) r.Byte();
                if (!Execute(sql, parameters, w, true, outputs)) break;
                Subscribe(NotificationRequest(m), sql);
                if (last) break;
            }
        }

        static string ProcName(int id)
        {
            switch (id)
            {
                case 10: return "sp_executesql";
                case 11: return "sp_prepare";
                case 12: return "sp_execute";
                case 13: return "sp_prepexec";
                default: return "sp_id" + id;
            }
        }

        void DoTransaction(byte[] m, TokenWriter w)
        {
            int at = SkipAllHeaders(m);
            int request = BitConverter.ToUInt16(m, at);
            int before = _session.TranCount;
            try
            {
                switch (request)
                {
                    // The isolation level and name carried by TM_BEGIN_XACT are not read, unlike
                    // SQL Server, which applies the level to the new transaction.
                    case 5: _session.BeginTran(); break;                                   // TM_BEGIN_XACT
                    case 7: while (_session.TranCount > 0) _session.CommitTran(); break;   // TM_COMMIT_XACT
                    case 8: _session.RollbackTran(); break;                               // TM_ROLLBACK_XACT
                    // TM_SAVE_XACT sets no savepoint and its name is not read, whereas SQL Server
                    // records a savepoint that a later rollback to that name returns to.
                    case 9: break;                                                         // TM_SAVE_XACT
                    // Distributed transaction requests, which SQL Server handles through the
                    // Microsoft Distributed Transaction Coordinator, are refused here.
                    default: throw new TSqlException(8501, "Distributed transactions are not available here.");
                }
                TransactionChanges(before, w);
                w.Done(0, 0, 0);
            }
            catch (TSqlException ex)
            {
                w.Error(ex.Number, ex.Message);
                w.Done(0x02, 0, 0);
            }
        }

        void TransactionChanges(int before, TokenWriter w)
        {
            int after = _session.TranCount;
            if (before == 0 && after > 0) { _transactionId++; w.EnvChangeBytes(8, BitConverter.GetBytes(_transactionId), new byte[0]); }
            else if (before > 0 && after == 0) w.EnvChangeBytes(9, new byte[0], BitConverter.GetBytes(_transactionId));
        }

        /// <summary>Runs one batch; false when it stopped on an error. outputs: the RPC's output parameters, answered when set.</summary>
        bool Execute(string sql, IDictionary<string, object> parameters, TokenWriter w, bool rpc, IDictionary<string, object> outputs)
        {
            int tranBefore = _session.TranCount;
            string dbBefore = _session.DatabaseName;
            bool ok = true;
            try
            {
                if (!rpc) _session.ClearVariables();
                var results = _server.Notifications.TryRun(sql, parameters, w, rpc, ClientSpoke, outputs ?? new Dictionary<string, object>())
                    ? new StatementResult[0] : _session.Execute(sql, parameters);
                foreach (var r in results)
                {
                    if (r.Reader != null)
                    {
                        using (var reader = r.Reader)
                        {
                            w.ColumnMetadata(reader);
                            int rows = 0;
                            while (reader.Read()) { w.Row(reader); rows++; }
                            w.Done(rpc ? (ushort)0x11 : (ushort)0x11, 0xC1, rows, rpc);
                        }
                    }
                    else if (r.RecordsAffected >= 0) w.Done(0x11, 0xC3, r.RecordsAffected, rpc);
                }
            }
            catch (TSqlException ex) { w.Error(ex.Number, ex.Message); ok = false; }
            catch (Mono.Data.Sqlite.SqliteException ex) { var t = TSqlException.From(ex); w.Error(t.Number, t.Message); ok = false; }
            catch (NotSupportedException ex) { w.Error(102, ex.Message); ok = false; }
            if (_session.DatabaseName != dbBefore) w.EnvChange(1, _session.DatabaseName, dbBefore);
            TransactionChanges(tranBefore, w);
            if (rpc)
            {
                // The return status is only 0 or -6 and only uniqueidentifier output parameters
                // come back, where SQL Server returns the procedure's own RETURN value and a
                // RETURNVALUE for every output parameter.
                w.ReturnStatus(ok ? 0 : -6);
                foreach (var o in outputs.Where(o => o.Value is Guid)) w.ReturnValue(0, o.Key, (Guid)o.Value);
                w.DoneProc(ok ? (ushort)0 : (ushort)0x02);
            }
            else w.Done(ok ? (ushort)0 : (ushort)0x02, 0, 0);
            return ok;
        }
    }

    /// <summary>Reads the values of RPC parameters.</summary>
    sealed class TdsReader
    {
        readonly byte[] _b;
        int _p;

        public TdsReader(byte[] b, int p) { _b = b; _p = p; }

        public bool End { get { return _p >= _b.Length; } }
        public byte Peek() { return _b[_p]; }
        public byte Byte() { return _b[_p++]; }
        public int UShort() { int v = BitConverter.ToUInt16(_b, _p); _p += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(_b, _p); _p += 4; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(_b, _p, r, 0, n); _p += n; return r; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(_b, _p, n * 2); _p += n * 2; return s; }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(_b, _p);
            _p += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0) break;
                ms.Write(_b, _p, chunk);
                _p += chunk;
            }
            return ms.ToArray();
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        /// <summary>TYPE_INFO then the value, as a CLR value (DBNull for NULL).</summary>
        public object TypedValue()
        {
            byte t = Byte();
            switch (t)
            {
                case 0x30: return Byte();
                case 0x34: return (short)UShort();
                case 0x38: return Int();
                case 0x7F: { long v = BitConverter.ToInt64(_b, _p); _p += 8; return v; }
                case 0x32: return Byte() != 0;
                case 0x3B: { float v = BitConverter.ToSingle(_b, _p); _p += 4; return v; }
                case 0x3E: { double v = BitConverter.ToDouble(_b, _p); _p += 8; return v; }
                case 0x3D: return DateTime8(Bytes(8));
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        Byte();   // max length
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        var v = Bytes(len);
                        switch (t)
                        {
                            case 0x26: return len == 1 ? (object)v[0] : len == 2 ? (object)BitConverter.ToInt16(v, 0) : len == 4 ? (object)BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
                            case 0x68: return v[0] != 0;
                            case 0x6D: return len == 4 ? (object)BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                            case 0x6E: return len == 4 ? BitConverter.ToInt32(v, 0) / 10000m : (((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4)) / 10000m;
                            case 0x6F: return len == 4 ? Base1900.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2)) : DateTime8(v);
                            default: return new Guid(v);
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte();
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        bool positive = Byte() == 1;
                        var mag = Bytes(len - 1);
                        var big = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
                        decimal d = (decimal)big / (decimal)Math.Pow(10, scale);
                        return positive ? d : -d;
                    }
                case 0x28: { int len = Byte(); return len == 0 ? (object)DBNull.Value : new DateTime(1, 1, 1).AddDays(Int3(Bytes(3))); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        var v = Bytes(len);
                        int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        ulong units = 0;
                        for (int i = timeLen - 1; i >= 0; i--) units = (units << 8) | v[i];
                        var time = TimeSpan.FromTicks((long)(units * (ulong)Math.Pow(10, 7 - scale)));
                        if (t == 0x29) return time;
                        var date = new DateTime(1, 1, 1).AddDays(Int3(v.Skip(timeLen).Take(3).ToArray())).Add(time);
                        if (t == 0x2A) return date;
                        return new DateTimeOffset(date, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(BitConverter.ToInt16(v, timeLen + 3)));
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text) Bytes(5);   // collation
                        byte[] v;
                        if (max == 0xFFFF) v = Plp();
                        else { int len = UShort(); v = len == 0xFFFF ? null : Bytes(len); }
                        if (v == null) return DBNull.Value;
                        if (!text) return v;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(v) : Encoding.GetEncoding(1252).GetString(v);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        Int();
                        if (t != 0x22) Bytes(5);
                        int len = Int();
                        if (len == -1) return DBNull.Value;
                        var v = Bytes(len);
                        return t == 0x22 ? (object)v : t == 0x63 ? Encoding.Unicode.GetString(v) : Encoding.GetEncoding(1252).GetString(v);
                    }
                case 0xF1:
                    {
                        if (Byte() != 0) { Chars(Byte()); Chars(Byte()); Chars(UShort()); }
                        var v = Plp();
                        return v == null ? (object)DBNull.Value : Encoding.Unicode.GetString(v);
                    }
                // Table-valued, sql_variant and CLR user-defined type parameters, among others,
                // end here and fail the request, where SQL Server accepts them.
                default: throw new TSqlException(8016, "Parameter type 0x" + t.ToString("X2") + " is not handled by this stand-in.");
            }
        }

        static int Int3(byte[] b) { return b[0] | (b[1] << 8) | (b[2] << 16); }

        static DateTime DateTime8(byte[] v)
        {
            int days = BitConverter.ToInt32(v, 0);
            uint ticks = BitConverter.ToUInt32(v, 4);
            return Base1900.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
        }
    }
}
