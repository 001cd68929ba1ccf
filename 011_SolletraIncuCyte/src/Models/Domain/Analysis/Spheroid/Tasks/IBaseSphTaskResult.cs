/*
 * Pairs a spheroid task's per-channel result set with its job task status.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
    public interface IBaseSphTaskResult
    {
        BaseSphAlysChannelTaskResultSet TaskResults { get; }

        JobTaskStatus Status { get; }
    }
}
