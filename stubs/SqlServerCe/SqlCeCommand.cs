// Stand-in for Microsoft SQL Server Compact's SqlCeCommand, SqlCeParameter and SqlCeParameterCollection:
// the command's T-SQL runs on SQLite through TSqlOnSqlite (CommandType.TableDirect reads a whole table).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using TSqlOnSqlite;

namespace System.Data.SqlServerCe
{
    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 1,
        Scrollable = 2,
        Sensitive = 4,
        Insensitive = 8,
    }

    public sealed class SqlCeCommand : DbCommand
    {
        readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { CommandType = CommandType.Text; CommandText = ""; }
        public SqlCeCommand(string commandText) : this() { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText) { Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection { get; set; }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlCeConnection)value; } }
        public new SqlCeTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }

        public new SqlCeParameterCollection Parameters { get { return _parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        public new SqlCeParameter CreateParameter() { return new SqlCeParameter(); }
        protected override DbParameter CreateDbParameter() { return CreateParameter(); }

        public override void Cancel() { }
        public override void Prepare() { }

        SqliteSession Session
        {
            get
            {
                if (Connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
                return Connection.Session;
            }
        }

        /// <summary>The T-SQL this command runs: TableDirect names a table.</summary>
        internal string Sql
        {
            get { return CommandType == CommandType.TableDirect ? "SELECT * FROM [" + CommandText.Trim().Trim('[', ']') + "]" : CommandText; }
        }

        IDictionary<string, object> Args()
        {
            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (SqlCeParameter p in _parameters) d[p.ParameterName] = p.Value;
            return d;
        }

        /// <summary>Runs every statement and gives the first that returns rows (its reader left open).</summary>
        internal StatementResult Run(out int recordsAffected)
        {
            recordsAffected = -1;
            try
            {
                // Each statement in a batch runs in turn, and their affected counts are summed
                // until one returns rows, which is handed back. SQL Server Compact itself accepts
                // only one statement per command.
                foreach (var r in Session.Execute(Sql, Args()))
                {
                    if (r.Reader != null) return r;
                    if (r.RecordsAffected >= 0) recordsAffected = (recordsAffected < 0 ? 0 : recordsAffected) + r.RecordsAffected;
                }
                return null;
            }
            catch (Exception ex)
            {
                var ce = SqlCeException.From(ex);
                if (ce == null) throw;
                throw ce;
            }
        }

        public override int ExecuteNonQuery()
        {
            int n;
            var r = Run(out n);
            if (r != null) r.Reader.Dispose();
            return n;
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public new SqlCeDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            int n;
            var r = Run(out n);
            // Only a behavior equal to CloseConnection alone ties the connection to the reader.
            // Any other flag, or CloseConnection combined with others, is ignored here, whereas
            // the real command honors each flag.
            return new SqlCeDataReader(r == null ? null : r.Reader, n, behavior == CommandBehavior.CloseConnection ? Connection : null);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            int n;
            var r = Run(out n);
            // The options are only stored: Updatable gates Insert, but no scrolling, sensitivity
            // or update of the current row is offered, as the real result set offers them.
            return new SqlCeResultSet(this, r == null ? null : r.Reader, options);
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        object _value;

        public SqlCeParameter() { ParameterName = ""; SourceColumn = ""; Direction = ParameterDirection.Input; }
        public SqlCeParameter(string name, object value) : this() { ParameterName = name; Value = value; }
        public SqlCeParameter(string name, SqlDbType type) : this() { ParameterName = name; SqlDbType = type; }

        /// <summary>
        /// DbType and SqlDbType are two separate stored values here: neither is inferred from
        /// Value, they are not kept in step with each other, and ResetDbType just sets String. The
        /// real parameter derives its type from the value and links the two.
        /// </summary>
        public override DbType DbType { get; set; }
        public SqlDbType SqlDbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public new byte Precision { get; set; }
        public new byte Scale { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get { return _value; } set { _value = value; } }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        readonly List<SqlCeParameter> _items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter p) { _items.Add(p); return p; }
        public SqlCeParameter Add(string name, object value) { return Add(new SqlCeParameter(name, value)); }
        public SqlCeParameter AddWithValue(string name, object value) { return Add(new SqlCeParameter(name, value)); }

        public override int Add(object value) { _items.Add((SqlCeParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override int Count { get { return _items.Count; } }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string name)
        {
            string n = name.TrimStart('@');
            return _items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), n, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { _items.Insert(index, (SqlCeParameter)value); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override void Remove(object value) { _items.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string name) { _items.RemoveAt(IndexOf(name)); }
        public override object SyncRoot { get { return _items; } }
        protected override DbParameter GetParameter(int index) { return _items[index]; }
        protected override DbParameter GetParameter(string name) { return _items[IndexOf(name)]; }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string name, DbParameter value) { _items[IndexOf(name)] = (SqlCeParameter)value; }
        public new SqlCeParameter this[int index] { get { return _items[index]; } set { _items[index] = value; } }
        public new SqlCeParameter this[string name] { get { return _items[IndexOf(name)]; } set { _items[IndexOf(name)] = value; } }
    }
}
