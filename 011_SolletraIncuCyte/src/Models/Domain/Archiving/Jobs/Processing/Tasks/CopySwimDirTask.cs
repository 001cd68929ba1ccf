namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	public class CopySwimDirTask : CopyDirArchiveJobTask
	{
		/// <summary>
		/// The ID of the job as known on the instrument.
		/// </summary>
		public int JobID;

		public override string ToString()
		{
			// The file list is bounded the same way as the other directory tasks.
			return "AJid={0} jid={1} [{2}]".FormatSafe( this.ArchiveJobID, this.JobID, 
				SnStr.Delimit( this.RelativeFileNames, 100 ));
		}
	}
}
