using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks
{
	/// <summary>
	/// Base class for one unit of archive work. Every task carries its archive job ID.
	/// </summary>
	public abstract class ArchiveJobTask
	{
		/// <summary>
		/// The database ID of the analysis job being processed.
		/// </summary>
		public int ArchiveJobID;

		/// <summary>
		/// Per-task state flags kept with each task. Their values are set elsewhere.
		/// </summary>
		public bool CreateIncuCyteDbTaskFailed;
		public bool IsJobDeleted;

		public override string ToString()
		{
			return "ajID={0}".FormatSafe( this.ArchiveJobID );
		}

	}

	/// <summary>
	/// Every subclass should supply this seemingly redundant (w/r to inheritance) constructors.
	/// </summary>
	[Serializable]
	public class ArchiveJobTaskNotFoundException : ArchiveJobException
	{
		/// <summary>
		/// The full constructor set, including the serialization one, lets the exception cross
		/// serialization boundaries.
		/// </summary>
		public ArchiveJobTaskNotFoundException() { }

		public ArchiveJobTaskNotFoundException( string messageFormat, params object[] args )
			: base( messageFormat, args ) { }

		public ArchiveJobTaskNotFoundException( Exception innerException, string messageFormat, params object[] args )
			: base( innerException, messageFormat, args ) { }

		protected ArchiveJobTaskNotFoundException( SerializationInfo info, StreamingContext context )
			: base( info, context ) { }
	}
}
