using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	/// <summary>
	/// Base class for tasks that copy a listed set of files out of one folder.
	/// </summary>
	public abstract class CopyDirArchiveJobTask : ArchiveJobTask
	{
		/// <summary>
		/// The list of file names associated with this 
		/// card to be copied into a local directory.
		/// </summary>
		public List<string> RelativeFileNames;

		public CopyDirArchiveJobTask()
		{
			// Starts empty, never null, so callers can add names directly.
			this.RelativeFileNames = new List<string>();
		}
	}
}
