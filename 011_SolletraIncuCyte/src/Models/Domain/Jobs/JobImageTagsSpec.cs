/*
 * Holds a job ID; AddTags is true only for a positive ID, so the default of 0 turns tagging off.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobImageTagsSpec {
        public JobImageTagsSpec(int aJobID=0) {
            this.JobID = aJobID;
        }

        public bool AddTags { get { return this.JobID > 0; } }

        public int JobID { get; private set; }
    }
}
