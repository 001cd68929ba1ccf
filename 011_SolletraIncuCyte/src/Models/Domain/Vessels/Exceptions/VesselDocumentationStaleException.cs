/*
 * Exception derived from IncuCyteException that reports a documentation edit blocked by a change
 * made elsewhere. Only the parameterless constructor supplies its own fixed message; all the
 * others forward caller text to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Vessels.Exceptions
{
	[Serializable]
	public class VesselDocumentationStaleException : IncuCyteException
	{
		/// <summary>
		/// This is the only overload that does not depend on caller text.
		/// </summary>
		public VesselDocumentationStaleException()
			: base( "The Vessel Documentation edit was blocked because it has been edited elsewhere." )
		{
		}

		public VesselDocumentationStaleException( string message )
			: base( message )
		{
		}

		public VesselDocumentationStaleException( string messageFormat, params object[] args )
			: base( messageFormat, args )
		{
		}

		public VesselDocumentationStaleException( Exception innerException, string message )
			: base( innerException, message )
		{
		}

		public VesselDocumentationStaleException( Exception innerException, string messageFormat, params object[] args )
			: base( innerException, messageFormat, args )
		{
		}

		/// <summary>
		///     For Serialization - do not use lightly.
		/// </summary>
		protected VesselDocumentationStaleException( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}
	}
}
