using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	public class CopyJobScanDirTask : CopyDirArchiveJobTask
	{
		/// <summary>
		/// The ID of the job as known on the instrument.
		/// </summary>
		public int JobID;

		/// <summary>
		/// The date/time of the scan sets that we are going to copy.
		/// </summary>
		public ScanDateTimeState ScanDateTime;

		public override string ToString()
		{
			// The file list is shortened through SnStr.Delimit with a limit of 100 to keep log
			// lines bounded.
			return "AJid={0} jid={1} sdt={2} [{3}]".FormatSafe( this.ArchiveJobID, this.JobID, this.ScanDateTime, 
				SnStr.Delimit( this.RelativeFileNames, 100 ) );
		}
	}
}
