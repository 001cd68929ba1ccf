/*
 * Groups table wrappers over one JobDbDataContext, creating the job-tasks wrapper on first read
 * and reusing it afterward.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework.TableWraps
{
    public class JobDbTableWrapSet
    {
        private JobDbDataContext DB; //not null

        private JobTasksTableWrap _JobTasks;

        public JobDbTableWrapSet(JobDbDataContext aDB)
        {
            SnAssert.NotNull(aDB);
            DB = aDB;
        }

        public JobTasksTableWrap JobTasks
        { get { if(_JobTasks == null) { _JobTasks = new JobTasksTableWrap(DB.JobTasks); } return _JobTasks; } }
    }
}
