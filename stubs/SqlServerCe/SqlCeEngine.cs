// Stand-in for Microsoft SQL Server Compact's SqlCeEngine, SqlCeDataAdapter, SqlCeCommandBuilder and provider
// factory: CreateDatabase makes an empty SQLite file, Compact rewrites it (VACUUM).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using TSqlOnSqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.FileOf(LocalConnectionString);
            if (File.Exists(file)) throw new SqlCeException(25114, "File already exists. Try using a different database name. [ File name = " + file + " ]");
            SqliteSession.CreateFile(file);
        }

        /// <summary>Compacts in place, or into the file that the destination connection string names.</summary>
        public void Compact(string destinationConnectionString)
        {
            string file = SqlCeConnection.FileOf(LocalConnectionString);
            string dest = string.IsNullOrEmpty(destinationConnectionString) ? "" : SqlCeConnection.FileOf(destinationConnectionString);
            if (!File.Exists(file)) throw new SqlCeException(25046, "The database file cannot be found. Check the path to the database. [ Data Source = " + file + " ]");
            using (var s = new SqliteSession(file, Path.GetFileNameWithoutExtension(file), 2000))
            using (var cmd = s.Connection.CreateCommand())
            {
                bool elsewhere = dest.Length > 0 && !Path.GetFullPath(dest).Equals(Path.GetFullPath(file));
                if (elsewhere && File.Exists(dest)) throw new SqlCeException(25114, "File already exists. Try using a different database name. [ File name = " + dest + " ]");
                cmd.CommandText = elsewhere ? "VACUUM INTO @dest" : "VACUUM";
                if (elsewhere) cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@dest", dest));
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose() { }
    }

    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }
    }

    public sealed class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder() { QuotePrefix = "["; QuoteSuffix = "]"; }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        /// <summary>
        /// Empty here, so the builder never hooks the adapter's RowUpdating event and fills in no
        /// commands during Update, unlike SQL Server Compact's builder, which does.
        /// </summary>
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }

    /// <summary>What LINQ to SQL asks for (invariant name System.Data.SqlServerCe.3.5) when a DataContext is given an .sdf connection string.</summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        /// <summary>
        /// Only connections, commands and parameters are made here; CreateDataAdapter,
        /// CreateCommandBuilder and the rest keep DbProviderFactory's null.
        /// </summary>
        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
        public override DbCommand CreateCommand() { return new SqlCeCommand(); }
        public override DbParameter CreateParameter() { return new SqlCeParameter(); }
    }
}
