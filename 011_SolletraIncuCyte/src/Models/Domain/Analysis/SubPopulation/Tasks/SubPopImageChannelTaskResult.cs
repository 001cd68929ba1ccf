/*
 * Common disposable base for sub-population channel task results.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public abstract class SubPopImageChannelTaskResult : DisposableBase
    {
    }
}
