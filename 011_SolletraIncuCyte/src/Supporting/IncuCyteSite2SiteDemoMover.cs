/*
 * Builds the step list for a mover that reports DeletesData as false. It stops Sr and IIS, backs
 * up the databases, and stores and reinstates files using one storage folder. It then clears the
 * schedule, deletes vessels, users, analysis definitions and non-calibration logs, and restarts.
 * Unlike the cleaner, it keeps the calibration tests and the data folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Supporting.CleanerMovers.Steps;

namespace Solletra.IncuCyte.Supporting
{
	public class IncuCyteSite2SiteDemoMover : ClearMovers.CleanerMover
	{
		public IncuCyteSite2SiteDemoMover()
			: base(CreateSteps())
		{
		}

		static IEnumerable<CleanerMoverStep> CreateSteps()
		{
			// The folder is computed once and shared by the store and reinstate steps, so both
			// steps use the same path.
			DirectoryInfo SolletraFilesStorageDir = MakeSolletraFilesStorageDir(DateTime.Now);
			var steps = new List<CleanerMoverStep>
				{
					new StopSrStep(),
					new StopIisStep(),
					new BackupSqlServerDBsStep(),
					new StoreSolletraFilesDirStep(SolletraFilesStorageDir),
					new ReinstateSettingsFilesStep(SolletraFilesStorageDir),
					new ClearScheduleStep(),
				};

			steps.AddRange(CreateDeleteVesselsSteps());

			steps.Add(new DeleteBrowsableUsersStep());
			steps.Add(new DeleteProcDefsFromDbStep());
			steps.Add(new DeleteLogsFromDbExceptCalTestsStep());

			steps.Add(new StartIisStep());
			steps.Add(new StartSrStep());
			return steps;
		}

		static DirectoryInfo MakeSolletraFilesStorageDir(DateTime val)
		{
			var ResultNameBase = val.ToUnambiguousYear2MonthDayHour24MinString();

			var io = SpecialIO.CreateForLocalDevice();
			var SolletraFilesDir = new DirectoryInfo(io.Folders.SolletraFiles);
			// The result is a sibling of the Solletra files folder, named with the time stamp, a
			// dash and the folder's own name.
			return new DirectoryInfo(Path.Combine(SolletraFilesDir.Parent.FullName, ResultNameBase + "-" + SolletraFilesDir.Name));
		}

		public override string FriendlyName
		{
			get { return "IncuCyte Site to Site Demo Mover"; }
		}

		public override bool DeletesData
		{
			get { return false; }
		}
	}
}
