using System;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Domain.JobCommons;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	/// <summary>
	/// Represents the tasks before us.
	/// </summary>
	public class ArchiveJobWideSpec
	{	
		/// <summary>
		/// Archive job ID.
		/// </summary>
		public int ArchiveJobID;

		/// <summary>
		/// Kind of archive job, which is logged alongside the spec.
		/// </summary>
		public ArchiveJobTypeCode JobType;

		/// <summary>
		/// The directory for analysis job information.
		/// </summary>
		public string ArchiveDir;

		/// <summary>
		/// The guide to count what's been accomplished vs. 
		/// what's still outstanding.
		/// </summary>
		public ProcessingGuide Guide;

		public bool IsDemo;

		/// <summary>
		/// Null when no size estimate is available. It then prints as empty in the description.
		/// </summary>
		public long? SizeEstimate_bytes;

		public string DebugDescription
		{
			get 
			{
				var sb = new StringBuilder();
				// Throws if Guide is null.
				sb.Append( String.Format( "ID={0} Type={1} Dir='{2}' EstBytes={3} Demo={4} Guide=[{5}]", 
					this.ArchiveJobID, this.JobType, this.ArchiveDir, this.SizeEstimate_bytes, this.IsDemo, 
					this.Guide.DebugDescription ));
				return sb.ToString();
			}
		}

	}
}
