/*
 * Creates a SQL Server connection context for each call, each with its own newly opened
 * connection.
 */
namespace Solletra.IncuCyte.Models.Data
{
    public class SqlServerConnectionContextFactory : IConnectionContextFactory
    {
        public ConnectionContext CreateConnectionContext(string connectionString)
        {
            return new SqlServerConnectionContext(connectionString);
        }
    }
}
