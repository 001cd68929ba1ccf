// Stand-in for Microsoft SQL Server's TDS reply tokens: LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE,
// DONEPROC, RETURNSTATUS, RETURNVALUE, ERROR, FEATUREEXTACK. Each column goes out as the SQL Server type of its SQLite
// column (nvarchar and varbinary as MAX, decimals as decimal(38, 10), dates as datetime).
using System;
using System.IO;
using System.Text;
using TSqlOnSqlite;

namespace SqlServerStandIn
{
    sealed class TokenWriter
    {
        readonly MemoryStream _ms = new MemoryStream();
        string[] _types;
        const int DecimalScale = 10;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public byte[] ToArray() { return _ms.ToArray(); }

        void B(byte b) { _ms.WriteByte(b); }
        void B(byte[] b) { _ms.Write(b, 0, b.Length); }
        void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        void I32(int v) { B(BitConverter.GetBytes(v)); }
        void I64(long v) { B(BitConverter.GetBytes(v)); }
        void BVarChar(string s) { B((byte)s.Length); B(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { U16(s.Length); B(Encoding.Unicode.GetBytes(s)); }

        byte[] Token(Action<TokenWriter> body)
        {
            var t = new TokenWriter();
            body(t);
            return t.ToArray();
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var body = Token(t => { t.B(type); t.BVarChar(newValue); t.BVarChar(oldValue); });
            B(0xE3); U16(body.Length); B(body);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            var body = Token(t => { t.B(type); t.B((byte)newValue.Length); t.B(newValue); t.B((byte)oldValue.Length); t.B(oldValue); });
            B(0xE3); U16(body.Length); B(body);
        }

        public void LoginAck(uint clientTdsVersion)
        {
            var v = BitConverter.GetBytes(clientTdsVersion);
            var body = Token(t =>
            {
                t.B(1);
                t.B(new[] { v[3], v[2], v[1], v[0] });
                t.BVarChar("Microsoft SQL Server");
                t.B(new byte[] { 10, 50, 0x06, 0x40 });
            });
            B(0xAD); U16(body.Length); B(body);
        }

        public void FeatureExtAck() { B(0xAE); B(0xFF); }

        public void Error(int number, string message, byte cls = 16)
        {
            var body = Token(t => { t.I32(number); t.B(1); t.B(cls); t.UsVarChar(message); t.BVarChar("localhost"); t.BVarChar(""); t.I32(1); });
            B(0xAA); U16(body.Length); B(body);
        }

        public void Done(ushort status, ushort curCmd, long rows, bool inProc = false)
        {
            B(inProc ? (byte)0xFF : (byte)0xFD); U16(status); U16(curCmd); I64(rows);
        }

        public void DoneProc(ushort status) { B(0xFE); U16(status); U16(0xE0); I64(0); }

        public void ReturnStatus(int value) { B(0x79); I32(value); }

        /// <summary>RETURNVALUE of an output parameter of type uniqueidentifier.</summary>
        public void ReturnValue(int ordinal, string name, Guid value)
        {
            B(0xAC); U16(ordinal); BVarChar(name); B(0x01); I32(0); U16(0x09);
            B(0x24); B(16); B(16); B(value.ToByteArray());
        }

        /// <summary>The result of WAITFOR (RECEIVE message_type_name, conversation_handle, message_body AS XML ...): none or one message.</summary>
        public void BrokerMessages(BrokerMessage m, bool inProc)
        {
            B(0x81); U16(3);
            I32(0); U16(0x09); B(0xE7); U16(0xFFFF); B(Collation); BVarChar("message_type_name");
            I32(0); U16(0x09); B(0x24); B(16); BVarChar("conversation_handle");
            I32(0); U16(0x09); B(0xF1); B(0); BVarChar("message_body");
            if (m != null)
            {
                B(0xD1);
                foreach (var text in new[] { m.Type, null, m.Body })
                {
                    if (text == null) { B(16); B(m.Conversation.ToByteArray()); continue; }
                    var data = Encoding.Unicode.GetBytes(text);
                    I64(data.Length); I32(data.Length); B(data); I32(0);
                }
            }
            Done(0x11, 0xC1, m == null ? 0 : 1, inProc);
        }

        public void ColumnMetadata(ResultReader r)
        {
            _types = new string[r.FieldCount];
            B(0x81);
            U16(r.FieldCount);
            for (int i = 0; i < r.FieldCount; i++)
            {
                string t = _types[i] = Wire(r.SqlType(i));
                I32(0);
                U16(0x09);   // nullable, updatable unknown
                switch (t)
                {
                    case "tinyint": B(0x26); B(1); break;
                    case "smallint": B(0x26); B(2); break;
                    case "int": B(0x26); B(4); break;
                    case "bigint": B(0x26); B(8); break;
                    case "bit": B(0x68); B(1); break;
                    case "real": B(0x6D); B(4); break;
                    case "float": B(0x6D); B(8); break;
                    case "decimal": B(0x6A); B(17); B(38); B(DecimalScale); break;
                    case "datetime": B(0x6F); B(8); break;
                    case "uniqueidentifier": B(0x24); B(16); break;
                    case "varbinary": B(0xA5); U16(0xFFFF); break;
                    default: B(0xE7); U16(0xFFFF); B(Collation); break;
                }
                BVarChar(r.GetName(i));
            }
        }

        /// <summary>The type a column goes out as.</summary>
        static string Wire(string sqlType)
        {
            switch (sqlType)
            {
                case "tinyint": case "smallint": case "int": case "bigint": case "bit": case "real": case "float": case "uniqueidentifier": return sqlType;
                case "decimal": case "numeric": case "money": case "smallmoney": return "decimal";
                case "datetime": case "datetime2": case "smalldatetime": case "date": return "datetime";
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "varbinary";
                default: return "nvarchar";
            }
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public void Row(ResultReader r)
        {
            B(0xD1);
            for (int i = 0; i < _types.Length; i++)
            {
                string t = _types[i];
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                if (t == "nvarchar" || t == "varbinary")
                {
                    if (v == null) { I64(-1); continue; }
                    byte[] data = t == "varbinary" ? (byte[])SqlTypeMap.FromSqlite(v, "varbinary") : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    I64(data.Length);
                    if (data.Length > 0) { I32(data.Length); B(data); }
                    I32(0);
                    continue;
                }
                if (v == null) { B(0); continue; }
                v = SqlTypeMap.FromSqlite(v, t);
                switch (t)
                {
                    case "tinyint": B(1); B((byte)v); break;
                    case "smallint": B(2); B(BitConverter.GetBytes((short)v)); break;
                    case "int": B(4); I32((int)v); break;
                    case "bigint": B(8); I64((long)v); break;
                    case "bit": B(1); B((bool)v ? (byte)1 : (byte)0); break;
                    case "real": B(4); B(BitConverter.GetBytes((float)v)); break;
                    case "float": B(8); B(BitConverter.GetBytes((double)v)); break;
                    case "uniqueidentifier": B(16); B(((Guid)v).ToByteArray()); break;
                    case "datetime":
                        {
                            var d = (DateTime)v;
                            B(8);
                            I32((int)(d.Date - Base1900).TotalDays);
                            // Time of day goes out in three-hundredths of a second, so datetime2
                            // and other finer columns lose precision that SQL Server keeps by
                            // sending their own type.
                            I32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                            break;
                        }
                    case "decimal":
                        {
                            // Digits past the tenth decimal place are rounded away, whereas SQL
                            // Server sends a decimal with the column's own precision and scale and
                            // loses none.
                            decimal d = Math.Round((decimal)v, DecimalScale);
                            var mag = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(d * 10000000000m)).ToByteArray();
                            var bytes = new byte[16];
                            Array.Copy(mag, bytes, Math.Min(16, mag.Length));
                            B(17); B(d >= 0 ? (byte)1 : (byte)0); B(bytes);
                            break;
                        }
                }
            }
        }
    }
}
