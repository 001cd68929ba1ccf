using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	public class CopyScanVesselDirTask : CopyDirArchiveJobTask
	{
		/// <summary>
		/// The date/time of the scan sets that we are going to copy.
		/// </summary>
		public ScanDateTimeState ScanDateTime;

		/// <summary>
		/// The database assigned ID of effected vessel.
		/// </summary>
		public int VesselID;

		public override string ToString()
		{
			// The vessel ID is included because scan vessel folders are per vessel.
			return "AJid={0} sdt={1} vid={2} [{3}]".FormatSafe( this.ArchiveJobID, this.ScanDateTime, this.VesselID,
				SnStr.Delimit( this.RelativeFileNames, 100 ) );
		}
	}
}
