// Stand-in for Microsoft SQL Server Compact's SqlCeConnection, SqlCeTransaction and SqlCeException:
// an .sdf path opens a SQLite database file (the password is not used: SQLite here keeps no encryption).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using TSqlOnSqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        string _connectionString = "";
        SqliteSession _session;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        internal static DbConnectionStringBuilder Parse(string connectionString)
        {
            return new DbConnectionStringBuilder { ConnectionString = connectionString };
        }

        /// <summary>The .sdf file path ("Data Source"), with '/' for '\' where the system uses '/'.</summary>
        public override string DataSource { get { return FileOf(_connectionString); } }

        internal static string FileOf(string connectionString)
        {
            var b = Parse(connectionString);
            object v;
            if (!b.TryGetValue("Data Source", out v) && !b.TryGetValue("DataSource", out v)) return "";
            string path = Convert.ToString(v).Trim();
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        internal static int LockTimeoutMs(string connectionString)
        {
            object v;
            return Parse(connectionString).TryGetValue("SSCE:Default Lock Timeout", out v) ? Convert.ToInt32(v) : 2000;
        }

        public override string Database { get { return Path.GetFileNameWithoutExtension(DataSource); } }
        /// <summary>
        /// A fixed version string, not read from the database engine in use as the real connection
        /// reports it.
        /// </summary>
        public override string ServerVersion { get { return "3.5.8080.0"; } }
        public override ConnectionState State { get { return _session == null ? ConnectionState.Closed : ConnectionState.Open; } }

        internal SqliteSession Session
        {
            get
            {
                if (_session == null) throw new InvalidOperationException("The connection is not open.");
                return _session;
            }
        }

        public override void Open()
        {
            if (_session != null) throw new InvalidOperationException("The connection is already Open (state=Open).");
            string file = DataSource;
            if (!File.Exists(file))
                throw new SqlCeException(25046, "The database file cannot be found. Check the path to the database. [ Data Source = " + file + " ]");
            _session = new SqliteSession(file, Database, LockTimeoutMs(_connectionString));
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_session == null) return;
            _session.Dispose();
            _session = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException("SQL Server Compact has one database per file."); }

        public new SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(this, IsolationLevel.ReadCommitted); }
        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) { return new SqlCeTransaction(this, isolationLevel); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(isolationLevel); }

        public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
    }

    /// <summary>SQL Server Compact lets several transactions run on one connection: each is a SQLite savepoint.</summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection _connection;
        /// <summary>
        /// The level is only stored and reported back, since a savepoint has no isolation setting
        /// of its own. The real transaction applies the requested level to its locking.
        /// </summary>
        readonly IsolationLevel _level;
        string _savepoint;

        internal SqlCeTransaction(SqlCeConnection connection, IsolationLevel level)
        {
            _connection = connection;
            _level = level;
            _savepoint = connection.Session.Savepoint();
        }

        public new SqlCeConnection Connection { get { return _connection; } }
        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return _level; } }

        public override void Commit()
        {
            if (_savepoint == null) throw new InvalidOperationException("This SqlCeTransaction has completed; it is no longer usable.");
            _connection.Session.Release(_savepoint);
            _savepoint = null;
        }

        public override void Rollback()
        {
            if (_savepoint == null) throw new InvalidOperationException("This SqlCeTransaction has completed; it is no longer usable.");
            _connection.Session.RollbackTo(_savepoint);
            _savepoint = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _savepoint != null && _connection.State == ConnectionState.Open) Rollback();
            base.Dispose(disposing);
        }
    }

    [Serializable]
    public class SqlCeException : DbException
    {
        /// <summary>
        /// All errors share one HResult and keep only their number and message, without the Errors
        /// collection of SqlCeError entries that the real exception carries.
        /// </summary>
        public SqlCeException(int nativeError, string message, Exception inner = null) : base(message, inner) { NativeError = nativeError; HResult = -2147467259; }

        public int NativeError { get; private set; }

        internal static SqlCeException From(Exception ex)
        {
            var t = ex as TSqlException;
            if (t == null && ex is Mono.Data.Sqlite.SqliteException) t = TSqlException.From((Mono.Data.Sqlite.SqliteException)ex);
            return t == null ? null : new SqlCeException(t.Number, t.Message, ex);
        }
    }
}
