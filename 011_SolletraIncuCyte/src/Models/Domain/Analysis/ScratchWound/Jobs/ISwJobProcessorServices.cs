/*
 * Extends the job processor services with a lookup that returns a scratch-wound task spec by job
 * and task ID.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    public interface ISwJobProcessorServices : IJobProcessorServices
    {
        SwJobTaskSpec GetSwTaskByTaskID( int jobID, int jobTaskID );
    }
}
