namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	public class CopyJobDbTask : ArchiveJobTask
	{
		/// <summary>
		/// The ID of the job as known on the instrument.
		/// </summary>
		public int JobID;

		public override string ToString()
		{
			// Identifies the task in logs by both archive job and instrument job.
			return "AJid={0} jid={1}".FormatSafe( this.ArchiveJobID, this.JobID );
		}

	}
}
