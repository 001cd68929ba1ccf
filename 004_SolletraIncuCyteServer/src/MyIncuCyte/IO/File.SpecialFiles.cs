/*
 * Lists fixed file paths by appending file names to the SpecialDirectories folders, which already
 * end with a separator. The initializers here read SpecialDirectories fields, so those folder
 * paths are built before any of these paths are.
 */
using System.IO;

using Solletra;

namespace Solletra.IncuCyte.Server.MyIncuCyte.IO
{
	public static partial class File
	{
		public static class SpecialFiles
		{
			public static readonly string ServerInteropRegistrationLog = SpecialDirectories.ProgSolletra + "ServerInteropRegistrationLog.txt";
			

			/// <summary>
			/// Expands to JobProcessor\Dlls\MivoVio\MivoVio.dll with the platform
			/// separator.
			/// </summary>
			public static readonly string MivoVio = SpecialDirectories.JobProcessor + "Dlls{0}MivoVio{0}MivoVio.dll".FormatSafe(Path.DirectorySeparatorChar);

			/// <summary>
			/// Full path of the job processor executable, whose product version
			/// File.GetJobProcessorFileProductVersion reads.
			/// </summary>
			public static readonly string JobProcessor =
				SpecialDirectories.JobProcessor + "IncuCyteAnalysisJobProcessor.exe";

			/// <summary>
			/// These executables and text files sit directly in the program folder rather than in a
			/// subfolder.
			/// </summary>
			public static readonly string Updater = SpecialDirectories.ProgSolletra + @"updater.exe";

			internal static readonly string WatchdogDisable = SpecialDirectories.ProgSolletra + @"WatchdogDisable.exe";

			public static readonly string IncuCyteBuild = SpecialDirectories.ProgSolletra + @"IncuCyteBuild.txt";

			
			public static readonly string FuiLog = SpecialDirectories.Logs + @"FUI.log";

			public static readonly string FuiLogPrev = SpecialDirectories.Logs + @"PrevFUI.log";


			public static readonly string Errors = SpecialDirectories.Logs + @"Errors.log";
			
			public static readonly string History = SpecialDirectories.Logs + @"History.log";
			
			public static readonly string UpdateLog = SpecialDirectories.Logs + @"UpdateLog.txt";

			/// <summary>
			/// SrInteropErrorLog and IncuCyteWsErrorLog write to these two files through their
			/// WriteLine methods.
			/// </summary>
			public static readonly string SrInteropErrorLog = SpecialDirectories.Logs + @"SrInteropErrorLog.txt";
			public static readonly string IncuCyteWsErrorLog = SpecialDirectories.Logs + @"IncuCyteWsErrorLog.txt";
			public static readonly string ServerErrors = SpecialDirectories.Logs + @"ServerErrors.txt";

			/// <summary>
			/// Unlike the other fields, this is a wildcard name pattern with no directory prefix.
			/// </summary>
			public static readonly string DeviceTestMask = @"DeviceTest*.log";
			
			public static readonly string DbCheckResults = SpecialDirectories.Logs + @"DbCheckResults.txt";

			public static readonly string DatabaseErrorLog = SpecialDirectories.Logs + @"DatabaseErrorLog.txt";
			
			
			public static readonly string FirmwareRestart = SpecialDirectories.Logs + "FirmwareRestart.txt";
			public static readonly string MCU_Errors = SpecialDirectories.Logs + "MCU_Errors.log";
			public static readonly string SrJobProcessorLog = SpecialDirectories.Logs + "JobProcessor.log";
			/// <summary>
			/// A SQL script kept in the Tools folder under the program directory rather than in
			/// Logs.
			/// </summary>
			public static readonly string BackupDatabaseScript = SpecialDirectories.Tools + "BackupDB.sql";
		}
	}
}
