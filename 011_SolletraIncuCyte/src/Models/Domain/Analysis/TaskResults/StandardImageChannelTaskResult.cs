/*
 * Common disposable base for standard channel task results.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    public abstract class StandardImageChannelTaskResult : DisposableBase
    {
    }
}
