/*
 * Exception derived from IncuCyteException that adds no fields or behaviour of its own. Its
 * constructors take nothing, a format string with arguments, an inner exception, or both. Each one
 * forwards straight to the base.
 */
using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Activities;

namespace Solletra.IncuCyte.Automations.Exceptions
{
	[Serializable]
	public class IncompatibleProcDefException : IncuCyteException
	{
		public IncompatibleProcDefException()
		{
		}

		public IncompatibleProcDefException(string messageFormat, params object[] args) : base(messageFormat, args)
		{
		}

		public IncompatibleProcDefException(System.Exception innerException) : base(innerException)
		{
		}

		public IncompatibleProcDefException(System.Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
		{
		}

		/// <summary>
		/// Needed so the serializable type can be rebuilt from SerializationInfo.
		/// </summary>
		protected IncompatibleProcDefException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
