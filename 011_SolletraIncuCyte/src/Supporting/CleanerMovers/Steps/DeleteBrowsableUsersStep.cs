/*
 * Deletes every user that GetUsersUncloaked returns, and commits once after the loop so all the
 * deletions are saved together.
 */
using System.Linq;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class DeleteBrowsableUsersStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Deleting all browsable users"; }
		}

		protected override void DoItImpl()
		{
            using (var repositorySet1 = new DeviceRepositorySet())
			{
				// ToArray fixes the list of users before any deletion is queued.
				var VictimUsers = repositorySet1.Users.GetUsersUncloaked().ToArray();
				foreach(var victimUser in VictimUsers)
					repositorySet1.Users.DeleteUser(victimUser, true);

				repositorySet1.Commit();
			}
		}
	}
}
