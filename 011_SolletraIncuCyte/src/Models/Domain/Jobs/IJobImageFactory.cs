/*
 * Gives access to the job image services through its Services property.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobImageFactory
    {
        IJobImageServices Services { get; }
    }
}
