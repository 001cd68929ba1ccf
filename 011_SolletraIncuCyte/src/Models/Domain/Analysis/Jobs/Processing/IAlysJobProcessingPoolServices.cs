/*
 * Exposes only the session descriptor string for the processing pool.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    public interface IAlysJobProcessingPoolServices
    {
        string SessionDescriptor { get; }
    }
}
