/*
 * A task record naming one vessel and plate map to copy for an archive job, with a short log
 * string.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	public class CopyPlateMapTask : ArchiveJobTask
	{	
		public int VesselID;

		public int PlateMapID;

		public override string ToString()
		{
			return "AJid={0} vid={1} pmap={2}".FormatSafe( this.ArchiveJobID, this.VesselID, this.PlateMapID );
		}
	}
}
