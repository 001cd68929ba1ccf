using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	public class CopyScanDirTask : CopyDirArchiveJobTask
	{
		/// <summary>
		/// The date/time of the scan sets that we are going to copy.
		/// </summary>
		public ScanDateTimeState ScanDateTime;

		public override string ToString()
		{
			// Logged as archive job, scan time and a bounded file list.
			return "AJid={0} sdt={1} [{2}]".FormatSafe( this.ArchiveJobID, this.ScanDateTime, 
				SnStr.Delimit( this.RelativeFileNames, 100 ) );
		}
	}
}
