/*
 * Two serializable exception types built on IncuCyteException. Each has constructors that take a
 * format string with arguments, an inner exception, or serialization data.
 * CubeColorNotFoundException is thrown by CubeState.GetCubeColor when no color has the requested
 * ID.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	[Serializable]
	public class CubeColorNotFoundException : IncuCyteException
	{
		/// <summary>
		/// Uses the color's ID as text, for example "7", as the format argument, or "?" when the
		/// color is null, so a missing object still produces a message.
		/// </summary>
		public CubeColorNotFoundException(CubeColor c) : this("CubeColor ID={0} not found.", c == null ? "?" : c.ID.ToString())
		{
		}
		public CubeColorNotFoundException() { }
		public CubeColorNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public CubeColorNotFoundException(Exception innerException, string message) : base(innerException, message) { }
		public CubeColorNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		/// <summary>
		/// The standard ISerializable constructor, used when an exception is rebuilt from
		/// serialized data.
		/// </summary>
		protected CubeColorNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class OpticsMismatchException : IncuCyteException
	{
		public OpticsMismatchException() { }
		public OpticsMismatchException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public OpticsMismatchException(Exception innerException, string message) : base(innerException, message) { }
		public OpticsMismatchException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		/// <summary>
		/// Same deserialization constructor as above, for OpticsMismatchException.
		/// </summary>
		protected OpticsMismatchException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
