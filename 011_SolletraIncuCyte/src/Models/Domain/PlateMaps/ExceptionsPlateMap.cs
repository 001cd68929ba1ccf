/*
 * Declares two serializable plate map exceptions that add only their own type to
 * IncuCyteException, so callers can catch each case separately. Each offers the same constructors:
 * none, a format string with arguments, an inner exception with a message or format, and the
 * protected serialization constructor.
 */
using System;
using System.Runtime.Serialization;

using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	#region MyPlateMapIdUsedByAnotherException
	[Serializable]
	public class MyPlateMapIdUsedByAnotherException : IncuCyteException
	{
		public MyPlateMapIdUsedByAnotherException()
		{
		}
		public MyPlateMapIdUsedByAnotherException(string messageFormat, params object[] args)
			: base(messageFormat, args)
		{
		}

		public MyPlateMapIdUsedByAnotherException(Exception innerException, string message)
			: base(innerException, message)
		{
		}
		public MyPlateMapIdUsedByAnotherException(Exception innerException, string messageFormat, params object[] args)
			: base(innerException, messageFormat, args)
		{
		}

		/// <summary>
		/// Lets the exception be rebuilt from serialized data.
		/// </summary>
		protected MyPlateMapIdUsedByAnotherException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
	#endregion

	#region PlateMapInfoExpectedException
	[Serializable]
	public class PlateMapInfoExpectedException : IncuCyteException
	{
		public PlateMapInfoExpectedException()
		{
		}
		public PlateMapInfoExpectedException(string messageFormat, params object[] args)
			: base(messageFormat, args)
		{
		}

		public PlateMapInfoExpectedException(Exception innerException, string message)
			: base(innerException, message)
		{
		}
		public PlateMapInfoExpectedException(Exception innerException, string messageFormat, params object[] args)
			: base(innerException, messageFormat, args)
		{
		}

		protected PlateMapInfoExpectedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
	#endregion
}
