// Stand-in for SQL Server's data types on SQLite: how each SQL Server type is stored in SQLite and read back
// as the CLR value ADO.NET gives for it.
using System;
using System.Globalization;

namespace TSqlOnSqlite
{
    public static class SqlTypeMap
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>"NVarChar(50) NOT NULL" gives "nvarchar"; SQLite's INTEGER (identity columns) gives "int".</summary>
        public static string Base(string type)
        {
            if (string.IsNullOrEmpty(type)) return "";
            string t = type.Trim().Trim('[', ']');
            int p = t.IndexOfAny(new[] { '(', ' ', ']' });
            if (p >= 0) t = t.Substring(0, p);
            t = t.ToLowerInvariant();
            if (t == "integer") return "int";
            return t;
        }

        /// <summary>The SQLite storage class used for a SQL Server base type ("DATE": text in <see cref="DateFormat"/>).</summary>
        public static string Storage(string baseType)
        {
            switch (baseType)
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": return "INTEGER";
                case "real": case "float": return "REAL";
                case "decimal": case "numeric": case "money": case "smallmoney": return "NUMERIC";
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "BLOB";
                case "datetime": case "datetime2": case "smalldatetime": case "date": case "time": case "datetimeoffset": return "DATE";
                default: return "TEXT";
            }
        }

        public static Type ClrType(string baseType)
        {
            switch (baseType)
            {
                case "int": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "real": return typeof(float);
                case "float": return typeof(double);
                case "decimal": case "numeric": case "money": case "smallmoney": return typeof(decimal);
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return typeof(byte[]);
                case "datetime": case "datetime2": case "smalldatetime": case "date": return typeof(DateTime);
                case "time": return typeof(TimeSpan);
                case "datetimeoffset": return typeof(DateTimeOffset);
                case "uniqueidentifier": return typeof(Guid);
                default: return typeof(string);
            }
        }

        /// <summary>A parameter or record value as SQLite stores it.</summary>
        public static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is TimeSpan) return ((TimeSpan)v).ToString("c", CultureInfo.InvariantCulture);
            if (v is Guid) return ((Guid)v).ToString("D");
            if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is char) return v.ToString();
            if (v is char[]) return new string((char[])v);
            // A real (float) goes in as the shortest decimal that reads back as it, the value a script's literal gives: a
            // real column holds single precision, so 1.24f must find a row stored from the literal 1.24.
            if (v is float) return double.Parse(((float)v).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (v is decimal) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            if (v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is System.Data.Linq.Binary) return ((System.Data.Linq.Binary)v).ToArray();
            if (v is System.Xml.Linq.XElement) return v.ToString();
            return v;
        }

        /// <summary>A value read from SQLite as the CLR type of the SQL Server base type (unknown types pass unchanged).</summary>
        public static object FromSqlite(object v, string baseType)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (string.IsNullOrEmpty(baseType)) return v;
            Type clr = ClrType(baseType);
            if (clr.IsInstanceOfType(v)) return v;
            var ci = CultureInfo.InvariantCulture;
            if (clr == typeof(DateTime))
                return v is string ? DateTime.Parse((string)v, ci, DateTimeStyles.AllowWhiteSpaces) : Convert.ToDateTime(v, ci);
            if (clr == typeof(Guid)) return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
            if (clr == typeof(bool)) return v is string ? ((string)v == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(v, ci) != 0;
            if (clr == typeof(string)) return v is byte[] ? Convert.ToBase64String((byte[])v) : Convert.ToString(v, ci);
            if (clr == typeof(byte[])) return v is string ? System.Text.Encoding.UTF8.GetBytes((string)v) : BitConverter.GetBytes(Convert.ToInt64(v, ci));
            if (clr == typeof(TimeSpan)) return TimeSpan.Parse(v.ToString(), ci);
            if (clr == typeof(DateTimeOffset)) return new DateTimeOffset(Convert.ToDateTime(v, ci));
            return Convert.ChangeType(v, clr, ci);
        }
    }
}
