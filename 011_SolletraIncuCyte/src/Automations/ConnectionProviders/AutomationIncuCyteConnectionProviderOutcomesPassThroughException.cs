/*
 * Thrown for a device critical-error state, an ongoing update and a client-version mismatch, so
 * callers can tell these outcomes apart from ordinary connection failures by type alone. It adds
 * no state and declares the same constructors as the ordinary outcomes exception. Each constructor
 * forwards unchanged to IncuCyteException, including the protected one used for deserialization.
 */
using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Activities;

namespace Solletra.IncuCyte.Automations.ConnectionProviders
{
	/// <summary>
	/// <see cref="AutomationIncuCyteConnectionProviderOutcomes"/> throws this when it wants its message
	/// to be passed through unaltered.
	/// </summary>
	[Serializable]
	public class AutomationIncuCyteConnectionProviderOutcomesPassThroughException : IncuCyteException
	{
		public AutomationIncuCyteConnectionProviderOutcomesPassThroughException()
		{
		}

		/// <summary>
		/// Message text and arguments are forwarded as a format with its arguments, the same as the
		/// other constructors.
		/// </summary>
		public AutomationIncuCyteConnectionProviderOutcomesPassThroughException(string messageFormat, params object[] args) : base(messageFormat, args)
		{
		}

		public AutomationIncuCyteConnectionProviderOutcomesPassThroughException(System.Exception innerException) : base(innerException)
		{
		}

		public AutomationIncuCyteConnectionProviderOutcomesPassThroughException(System.Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
		{
		}

		protected AutomationIncuCyteConnectionProviderOutcomesPassThroughException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
