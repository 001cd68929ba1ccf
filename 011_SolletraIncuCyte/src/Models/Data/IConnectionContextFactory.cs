/*
 * Builds a ConnectionContext from the connection string it is given.
 */
namespace Solletra.IncuCyte.Models.Data
{
    public interface IConnectionContextFactory
    {
        ConnectionContext CreateConnectionContext(string connectionString);
    }
}
