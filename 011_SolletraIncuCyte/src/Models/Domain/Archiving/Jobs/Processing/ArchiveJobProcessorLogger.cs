using Solletra.IncuCyte.Models.Domain.JobCommons;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	/// <summary>
	/// Provides logging services to the Archive Job processor.
	/// </summary>
	public class ArchiveJobProcessorLogger : JobProcessorLoggerBase
	{
		public ArchiveJobProcessorLogger( string logDir ) : base( logDir )
		{
		}

		/// <summary>
		/// The name of the job processor class implementation, 
		/// to be defined by implementing classes to be used 
		/// in logged messages.
		/// </summary>
		protected override string ProcessorDescription
		{
			get { return "ArchiveJobProcessor"; }
		}

		/// <summary>
		/// Get full filename of crash log.
		/// </summary>
		/// <param name="jobProcessorID"></param>
		/// <returns></returns>
		public static string GetArchJobCrashLogFullFileName( int? jobProcessorID)
		{
			// Builds a throwaway logger for the local device only to read its crash log file name,
			// so the name follows the same rules the running processor uses. A null jobProcessorID
			// is passed straight on to the log directory lookup.
			SpecialIO sio = SpecialIO.CreateForLocalDevice();
			string logDir = IncuCyteConstants.Jobs.GetLogDir( jobProcessorID, sio );
			ArchiveJobProcessorLogger logger = new ArchiveJobProcessorLogger( logDir );
			return logger.CrashLogFullFileName;
		}
	}
}
