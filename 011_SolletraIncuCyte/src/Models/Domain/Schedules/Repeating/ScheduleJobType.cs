/*
 * Abstract base for a job type, giving its engine version name and base JobType.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
	public abstract class ScheduleJobType
	{
		protected ScheduleJobType()
		{
		}

		public abstract string CurrentEngineVersionName { get; }

		public abstract JobType BaseType();
	}
}
