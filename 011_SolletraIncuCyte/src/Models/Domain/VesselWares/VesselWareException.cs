/*
 * Exception type for vessel ware errors. Every constructor forwards to IncuCyteException, and with
 * no message the text is "VesselWare Error". The protected constructor supports the
 * deserialization that the Serializable attribute calls for.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	[Serializable]
	public class VesselWareException : IncuCyteException
	{
		public VesselWareException()
			 : base("VesselWare Error")
		{ }
		public VesselWareException(string message)
			 : base(message)
		{ }
		/// <summary>
		/// messageFormat and args are passed to the base class as they are.
		/// </summary>
		public VesselWareException(string messageFormat, params object[] args)
			 : base(messageFormat, args)
		{ }
		public VesselWareException(Exception innerException, string message)
			 : base(innerException, message)
		{ }
		public VesselWareException(Exception innerException, string messageFormat, params object[] args)
			 : base(innerException, messageFormat, args)
		{ }

		#region ISerializable Support

		protected VesselWareException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }

		#endregion
	}
}
