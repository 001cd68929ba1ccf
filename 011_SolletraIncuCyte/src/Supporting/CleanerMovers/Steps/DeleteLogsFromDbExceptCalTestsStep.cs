/*
 * Deletes every log entry and long log entry except those referenced by a Flr, optics or spatial
 * calibration test. It gathers the protected IDs first and commits both deletions together.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class DeleteLogsFromDbExceptCalTestsStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Deleting logs (from DB)"; }
		}

		protected override void DoItImpl()
		{
            using (var repositorySet = new DeviceRepositorySet())
			{
				var logEntryIDs_protected = new List<int>();
				var db = repositorySet.DbContext.MainDbContext.DB;

				logEntryIDs_protected.AddRange(db.FLRCalTests.Select(x => x.LogEntryID));
				logEntryIDs_protected.AddRange(db.OpticsCalTests.Select(x => x.LogEntryID));
				logEntryIDs_protected.AddRange(db.SpatialCalTests.Select(x => x.LogEntryID));

				// Long entries are matched by their LogEntryID, so a protected entry also keeps
				// its long entry. Both deletions are queued before the single Commit.
				var logLongEntries = db.LogLongEntries.Where(x => !logEntryIDs_protected.Contains(x.LogEntryID));
				db.LogLongEntries.DeleteAllOnSubmit(logLongEntries);

				var LogEntries = db.LogEntries.Where(x => !logEntryIDs_protected.Contains(x.LogEntryID));
				db.LogEntries.DeleteAllOnSubmit(LogEntries);

				repositorySet.Commit();
			}
		}
	}
}
