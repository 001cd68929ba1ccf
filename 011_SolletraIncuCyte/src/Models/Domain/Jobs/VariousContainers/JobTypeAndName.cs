/*
 * Holds a job type and a job name as read-only values set once at construction.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.VariousContainers
{
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IO.Deleting;


    public class JobTypeAndName
    {
        /// <summary>
        /// A JobTypeCode is converted through ToJobType, so both constructors store a JobType.
        /// </summary>
        public JobTypeAndName(JobTypeCode aJobType, string aJobName)
            : this(aJobType.ToJobType(), aJobName)
        {
        }


        public JobTypeAndName(JobType aJobType, string aJobName)
        {
            this.JobType = aJobType;
            this.JobName = aJobName;
        }


        public JobType JobType { get; private set; }
        public string JobName { get; private set; }
    }
}
