/*
 * Wraps a web-service call as a command. The constructor stores the call, an optional success
 * asserter and a description. Execute runs the call, keeps its response and, when an asserter was
 * given, hands the response to it. The generic variant does the same with a typed response, so
 * callers can read Response without casting.
 */
using System;
using Solletra.Commands;

namespace Solletra.Messaging.WebServices
{
	/// <summary>
	/// An executable command that performs a web-service call.
	/// </summary>
	public class WebServicesRequestCommand : ISnCommand
	{
		#region Public Interface

		public WebServicesRequestCommand(Func<IWebServicesResponse> aFunc, IAssertWebServicesResponseSuccess aOptionalAsserter, String aDebugDescription)
		{
			// Only the call is checked for null; the asserter and the description may be null.
			SnAssert.NotNull(new object[] { aFunc });
			F = aFunc;
			OptionalAsserter = aOptionalAsserter;
			DebugDescription = aDebugDescription;
		}

		#endregion

		#region ISnCommand overrides

		public string DebugDescription { get; private set; }

		public void Execute()
		{
			// Response is stored before the asserter runs, so it stays readable even when the
			// assertion throws.
			Response = F();
			if (OptionalAsserter != null) { OptionalAsserter.AssertSuccess(Response); }
		}

		#endregion

		#region Properties

		public IWebServicesResponse Response { get; private set; }

		#endregion

		#region Member Variables

		Func<IWebServicesResponse> F;
		IAssertWebServicesResponseSuccess OptionalAsserter;

		#endregion
	}

	/// <summary>
	/// An executable command that performs a web-service call.
	/// Allows for typed responses from web-server.
	/// </summary>
	public class WebServicesRequestCommand<T> : ISnCommand 
		where T : IWebServicesResponse
	{
		#region Public Interface

		public WebServicesRequestCommand(Func<T> aFunc, IAssertWebServicesResponseSuccess aOptionalAsserter, String aDebugDescription)
		{
			SnAssert.NotNull(new object[] { aFunc });
			F = aFunc;
			OptionalAsserter = aOptionalAsserter;
			DebugDescription = aDebugDescription;
		}

		#endregion

		#region ISnCommand overrides

		public string DebugDescription { get; private set; }

		public void Execute()
		{
			Response = F();
			if (OptionalAsserter != null) { OptionalAsserter.AssertSuccess(Response); }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Holds the default value of T until Execute has run.
		/// </summary>
		public T Response { get; private set; }

		#endregion

		#region Member Variables

		Func<T> F;
		IAssertWebServicesResponseSuccess OptionalAsserter;

		#endregion
	}
}
