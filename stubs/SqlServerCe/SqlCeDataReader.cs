// Stand-in for Microsoft SQL Server Compact's SqlCeDataReader, SqlCeResultSet and SqlCeUpdatableRecord:
// rows come from SQLite as the SQL Server types of their columns; an updatable result set inserts its
// records into its table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using TSqlOnSqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        ResultReader _r;
        readonly int _recordsAffected;
        readonly SqlCeConnection _closeWith;
        string[] _names;

        internal SqlCeDataReader(ResultReader reader, int recordsAffected, SqlCeConnection closeWith)
        {
            _r = reader;
            _recordsAffected = recordsAffected;
            _closeWith = closeWith;
        }

        ResultReader R
        {
            get
            {
                if (_r == null) throw new InvalidOperationException("The reader is closed or has no rows.");
                return _r;
            }
        }

        public override int FieldCount { get { return _r == null ? 0 : _r.FieldCount; } }
        public override int RecordsAffected { get { return _recordsAffected; } }
        public override bool IsClosed { get { return _r == null; } }
        public override int Depth { get { return 0; } }
        public override bool HasRows { get { return _r != null && _r.HasRows; } }

        public override bool Read()
        {
            try
            {
                return _r != null && _r.Read();
            }
            catch (Exception ex)
            {
                var ce = SqlCeException.From(ex);
                if (ce == null) throw;
                throw ce;
            }
        }

        public override bool NextResult() { return false; }

        public override void Close()
        {
            if (_r == null) return;
            _r.Dispose();
            _r = null;
            if (_closeWith != null) _closeWith.Close();
        }

        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }

        public override string GetName(int ordinal) { return R.GetName(ordinal); }

        public override int GetOrdinal(string name)
        {
            if (_names == null) _names = Enumerable.Range(0, FieldCount).Select(GetName).ToArray();
            int i = Array.FindIndex(_names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }

        public override string GetDataTypeName(int ordinal) { return R.SqlType(ordinal); }
        public override Type GetFieldType(int ordinal) { return SqlTypeMap.ClrType(R.SqlType(ordinal)); }
        public override object GetValue(int ordinal) { return R.GetValue(ordinal); }
        public override bool IsDBNull(int ordinal) { return R.IsDBNull(ordinal); }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// The typed getters convert whatever value is stored, so an integer column read with
        /// GetString gives its digits and the string "true" passes GetBoolean. The real reader
        /// throws InvalidCastException when the getter's type differs from the column's.
        /// </summary>
        public override bool GetBoolean(int i) { var v = GetValue(i); return v is string ? bool.Parse((string)v) : Convert.ToBoolean(v, Inv); }
        public override byte GetByte(int i) { return Convert.ToByte(GetValue(i), Inv); }
        public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i), Inv); }
        public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i), Inv); }
        public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i), Inv); }
        public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i), Inv); }
        public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i), Inv); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i), Inv); }
        public override string GetString(int i) { return Convert.ToString(GetValue(i), Inv); }
        public override char GetChar(int i) { return GetString(i)[0]; }
        public override DateTime GetDateTime(int i) { return (DateTime)SqlTypeMap.FromSqlite(GetValue(i), "datetime"); }
        public override Guid GetGuid(int i) { return (Guid)SqlTypeMap.FromSqlite(GetValue(i), "uniqueidentifier"); }

        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])SqlTypeMap.FromSqlite(GetValue(i), "varbinary");
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - offset));
            Array.Copy(b, offset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length)
        {
            var s = GetString(i);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - offset));
            s.CopyTo((int)offset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>One row per column (name, ordinal, CLR and SQL type), as DataTable.Load reads it: Mono's LINQ to SQL
        /// loads an open reader into a table this way before it runs a second query on the connection.</summary>
        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable") { Locale = Inv };
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("NumericPrecision", typeof(short));
            t.Columns.Add("NumericScale", typeof(short));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("DataTypeName", typeof(string));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            t.Columns.Add("IsUnique", typeof(bool));
            t.Columns.Add("IsAutoIncrement", typeof(bool));
            t.Columns.Add("IsReadOnly", typeof(bool));
            t.Columns.Add("IsLong", typeof(bool));
            t.Columns.Add("BaseColumnName", typeof(string));
            for (int i = 0; i < FieldCount; i++)
            {
                Type clr = GetFieldType(i);
                // Every column is reported as nullable, not a key, not unique, not auto-increment
                // and writable, with size -1 and no precision or scale. The real reader fills
                // these from the table's own column metadata.
                t.Rows.Add(GetName(i), i, -1, DBNull.Value, DBNull.Value, clr, GetDataTypeName(i), true, false, false, false, false,
                    clr == typeof(byte[]), GetName(i));
            }
            return t;
        }
    }

    /// <summary>Rows of a command; when updatable, <see cref="Insert"/> adds records to the command's table.</summary>
    public sealed class SqlCeResultSet : SqlCeDataReader
    {
        readonly SqlCeConnection _connection;
        readonly string _table;
        readonly string[] _columns;
        readonly string[] _types;
        readonly ResultSetOptions _options;
        Mono.Data.Sqlite.SqliteCommand _insert;
        string _insertKey;

        internal SqlCeResultSet(SqlCeCommand command, ResultReader reader, ResultSetOptions options) : base(reader, -1, null)
        {
            _connection = command.Connection;
            _options = options;
            _columns = Enumerable.Range(0, FieldCount).Select(GetName).ToArray();
            _types = Enumerable.Range(0, FieldCount).Select(i => reader.SqlType(i)).ToArray();
            if (command.CommandType == CommandType.TableDirect) _table = command.CommandText.Trim().Trim('[', ']');
            else
            {
                var sig = Lexer.Lex(command.CommandText).Where(t => t.Kind != TokKind.Blank).ToList();
                int from = sig.FindIndex(t => t.Is("FROM"));
                if (from >= 0 && from + 1 < sig.Count) _table = sig[from + 1].Name;
            }
        }

        public bool Updatable { get { return (_options & ResultSetOptions.Updatable) != 0; } }
        /// <summary>
        /// Scrollable only reports the flag: this result set reads forward through Read and has
        /// none of the real class's positioning methods or update and delete of the current row.
        /// </summary>
        public bool Scrollable { get { return (_options & ResultSetOptions.Scrollable) != 0; } }

        public SqlCeUpdatableRecord CreateRecord() { return new SqlCeUpdatableRecord(_columns, _types); }

        public void Insert(SqlCeUpdatableRecord record)
        {
            if (!Updatable) throw new InvalidOperationException("The result set is not updatable.");
            var set = Enumerable.Range(0, _columns.Length).Where(record.IsSet).ToList();
            string key = string.Join(",", set);
            if (_insert == null || key != _insertKey)
            {
                if (_insert != null) _insert.Dispose();
                _insert = _connection.Session.Connection.CreateCommand();
                _insert.CommandText = set.Count == 0 ? "INSERT INTO [" + _table + "] DEFAULT VALUES"
                    : "INSERT INTO [" + _table + "] (" + string.Join(", ", set.Select(i => "[" + _columns[i] + "]")) + ") VALUES (" + string.Join(", ", set.Select(i => "@c" + i)) + ")";
                foreach (int i in set) _insert.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@c" + i));
                _insertKey = key;
            }
            for (int k = 0; k < set.Count; k++) _insert.Parameters[k].Value = SqlTypeMap.ToSqlite(record.GetValue(set[k]));
            try { _insert.ExecuteNonQuery(); }
            catch (Mono.Data.Sqlite.SqliteException ex) { throw SqlCeException.From(ex); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _insert != null) { _insert.Dispose(); _insert = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>Values for one row of a result set's table; values set stay for the next insert.</summary>
    public sealed class SqlCeUpdatableRecord
    {
        readonly string[] _names;
        readonly string[] _types;
        readonly object[] _values;
        readonly bool[] _set;

        internal SqlCeUpdatableRecord(string[] names, string[] types)
        {
            _names = names;
            _types = types;
            _values = Enumerable.Repeat((object)DBNull.Value, names.Length).ToArray();
            _set = new bool[names.Length];
        }

        public int FieldCount { get { return _names.Length; } }
        public string GetName(int ordinal) { return _names[ordinal]; }
        public int GetOrdinal(string name) { return Array.FindIndex(_names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)); }
        internal bool IsSet(int ordinal) { return _set[ordinal]; }
        public object GetValue(int ordinal) { return _values[ordinal]; }
        public object this[int ordinal] { get { return _values[ordinal]; } set { SetValue(ordinal, value); } }
        public object this[string name] { get { return _values[GetOrdinal(name)]; } set { SetValue(GetOrdinal(name), value); } }

        public void SetValue(int ordinal, object value) { _values[ordinal] = value ?? DBNull.Value; _set[ordinal] = true; }
        public void SetDBNull(int ordinal) { SetValue(ordinal, DBNull.Value); }
        public void SetInt32(int ordinal, int value) { SetValue(ordinal, value); }
        public void SetInt64(int ordinal, long value) { SetValue(ordinal, value); }
        public void SetInt16(int ordinal, short value) { SetValue(ordinal, value); }
        public void SetByte(int ordinal, byte value) { SetValue(ordinal, value); }
        public void SetBoolean(int ordinal, bool value) { SetValue(ordinal, value); }
        public void SetFloat(int ordinal, float value) { SetValue(ordinal, value); }
        public void SetDouble(int ordinal, double value) { SetValue(ordinal, value); }
        public void SetDecimal(int ordinal, decimal value) { SetValue(ordinal, value); }
        public void SetString(int ordinal, string value) { SetValue(ordinal, value); }
        public void SetDateTime(int ordinal, DateTime value) { SetValue(ordinal, value); }
        public void SetGuid(int ordinal, Guid value) { SetValue(ordinal, value); }
    }
}
