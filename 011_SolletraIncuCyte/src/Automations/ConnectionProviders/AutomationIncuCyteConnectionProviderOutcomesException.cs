/*
 * Exception thrown by AutomationIncuCyteConnectionProviderOutcomes for failed logins, a missing
 * web method and ping-related connection errors. It is kept apart from the pass-through type. Its
 * constructors only forward to IncuCyteException.
 */
using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Activities;

namespace Solletra.IncuCyte.Automations.ConnectionProviders
{
	[Serializable]
	public class AutomationIncuCyteConnectionProviderOutcomesException : IncuCyteException
	{
		public AutomationIncuCyteConnectionProviderOutcomesException()
		{
		}

		/// <summary>
		/// The message is handed to the base as a format string plus arguments, not as finished
		/// text.
		/// </summary>
		public AutomationIncuCyteConnectionProviderOutcomesException(string messageFormat, params object[] args) : base(messageFormat, args)
		{
		}

		public AutomationIncuCyteConnectionProviderOutcomesException(System.Exception innerException) : base(innerException)
		{
		}

		public AutomationIncuCyteConnectionProviderOutcomesException(System.Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
		{
		}

		protected AutomationIncuCyteConnectionProviderOutcomesException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
