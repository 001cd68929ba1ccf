/*
 * Supplies a job image factory; IJobImageServices extends this, so the services can return a
 * factory.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobImageFactoryProvider
    {
        IJobImageFactory JobImageFactory { get; }
    }
}
