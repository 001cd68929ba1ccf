/*
 * Clears the schedule for the step's UserID through a device repository set. It commits before the
 * set is disposed so the change is saved.
 */
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class ClearScheduleStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Clearing schedule"; }
		}

		protected override void DoItImpl()
		{
            using (var rs = new DeviceRepositorySet())
			{
				rs.Schedules.ClearSchedule(UserID, null);
				rs.Commit();
			}
		}
	}
}
