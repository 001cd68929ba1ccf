/*
 * Plain field bag holding a pending task's ID and group ID.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    public class ProcessPendingAlysJobTaskState
    {
        public int TaskID;
        public int GroupID;
    }
}
