/*
 * Creates SQL Server CE connection contexts for any connection string, applying the caching choice
 * fixed at construction to every context it makes.
 */
namespace Solletra.IncuCyte.Models.Data
{
    public class SqlCeConnectionContextFactory : IConnectionContextFactory  
    {
        public SqlCeConnectionContextFactory(bool aUsesCachedConnections)
        {
            UsesCachedConnections = aUsesCachedConnections;
        }

        public bool UsesCachedConnections { get; private set; }

        public ConnectionContext CreateConnectionContext(string connectionString)
        {
            return new SqlCeConnectionContext(UsesCachedConnections, connectionString);
        }
    }
}
