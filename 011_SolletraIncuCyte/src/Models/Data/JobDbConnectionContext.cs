/*
 * A SQL Server CE connection context that also carries the job ID it was created for, read back
 * through JobDbContext.JobID.
 */
namespace Solletra.IncuCyte.Models.Data
{
    public class JobDbConnectionContext : SqlCeConnectionContext
    {
        public JobDbConnectionContext(int aJobID, bool aUsesCachedConnections, string aConnectionString)
            : base(aUsesCachedConnections, aConnectionString)
        {
            JobID = aJobID;
        }

        public int JobID { get; private set; }
    }
}
