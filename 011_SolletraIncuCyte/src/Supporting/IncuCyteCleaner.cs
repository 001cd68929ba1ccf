/*
 * Builds the ordered step list for a cleaner that reports DeletesData as true. Sr and IIS are
 * stopped first and started last. Between those steps it clears the schedule, deletes vessels,
 * users, analysis definitions, old calibration tests and logs, and clears the data folders.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Supporting.CleanerMovers.Steps;

namespace Solletra.IncuCyte.Supporting
{
	public class IncuCyteCleaner : ClearMovers.CleanerMover
	{
		public IncuCyteCleaner()
			: base(CreateSteps())
		{
		}

		static IEnumerable<CleanerMoverStep> CreateSteps()
		{
			var Steps = new List<CleanerMoverStep>
				{
					new StopSrStep(),
					new StopIisStep(),
					new ClearScheduleStep(),
				};

			Steps.AddRange(CreateDeleteVesselsSteps());

			Steps.Add(new DeleteBrowsableUsersStep());
			Steps.Add(new DeleteProcDefsFromDbStep());
			Steps.Add(new DeleteCalFromDbExceptLatestStep());
			Steps.Add(new DeleteLogsFromDbExceptCalTestsStep());
			// This runs after the calibration pruning, so image files are kept only for tests
			// still in the database.
			Steps.Add(new ClearDataDirsStep());

			Steps.Add(new StartIisStep());
			Steps.Add(new StartSrStep());
			return Steps;
		}

		public override string FriendlyName
		{
			get { return "IncuCyte Cleaner"; }
		}

		public override bool DeletesData
		{
			get { return true; }
		}
	}
}
