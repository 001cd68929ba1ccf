/*
 * Deletes every analysis definition that GetAllNonJobProcDefs returns, routing each one through
 * the repository for its job type. It counts the deletions and reports that count as the success
 * status.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class DeleteProcDefsFromDbStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Deleting all Analysis Definitions (from DB)"; }
		}

		protected override void DoItImpl()
		{
			// Resetting the count keeps a repeated run from adding to the earlier total.
			DeleteCount = 0;

            using (var repositorySet = new DeviceRepositorySet())
			{
				var nonJobProcDefs = repositorySet.DbContext.MainDbContext.TableWraps.ProcDefs.GetAllNonJobProcDefs().ToArray();
				foreach(var pd in nonJobProcDefs)
				{
					// The stored JobTypeID becomes a job type code and then a job type, which
					// picks the repository that performs the delete.
					var jt = DbEnumTypeConverter.ToJobTypeCode(pd.JobTypeID).ToJobType();
					repositorySet.ProcDefs.GetJobTypeProcDefRepository(jt).DeleteProcDef(pd.ProcDefID);
					++DeleteCount;
				}

				repositorySet.Commit();
			}
		}

		protected override string GetTaskSpecificSuccessStatus()
		{
			if(DeleteCount > 0)
				return string.Format("Deleted {0} Analysis Definition{1}", DeleteCount, DeleteCount.s());

			// Zero deletions give no task-specific status.
			return null;
		}

		int DeleteCount;
	}
}
