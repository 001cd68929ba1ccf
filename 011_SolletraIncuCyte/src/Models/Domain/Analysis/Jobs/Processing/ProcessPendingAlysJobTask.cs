/*
 * Read-only pair of task ID and group ID for a pending analysis task, built directly or from its
 * state object; ToString gives text such as "id=7 grp=2".
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    public class ProcessPendingAlysJobTask
    {
        public ProcessPendingAlysJobTask(ProcessPendingAlysJobTaskState val) : this 
            (val.TaskID, val.GroupID)
        {
        }

        public ProcessPendingAlysJobTask(int aTaskID, int aGroupID)
        {
            TaskID = aTaskID;
            GroupID = aGroupID;
        }

        public int TaskID { get; private set; }
        public int GroupID { get; private set; }

        public override string ToString()
        {
            return $"id={TaskID} grp={GroupID}";
        }
    }
}
