/*
 * Base class for every web service response. The constructor marks it Succeeded, so a handler
 * changes the state only on failure. Fail records Failed with a short and an optional long
 * message. Exception records the Exception status and the exception's assembly-qualified type
 * name, and puts the stack trace and all inner exception messages into LongMessage.
 * GenericWebServiceResp<T> adds a typed Value.
 */
using System;
using System.Text;
using Solletra.IncuCyte.WebServices;

namespace Solletra.IncuCyte.Server.WebServices
{
	public class WebServicesResponse
	{
		/// <summary>
		/// Holds the name of a WebServiceResponseStatusCode member as a string, not the enum
		/// itself.
		/// </summary>
		public string Status { set; get; }
		public string ShortMessage { set; get; }
		public string LongMessage { set; get; }
		public string ExceptionTypeAssemblyQualifiedName { set; get; }

		public WebServicesResponse()
		{
			// Success is the starting state, so a response that is never failed reports Succeeded.
			SucceededStatus();
		}

		private void SucceededStatus()
		{
			Status = WebServiceResponseStatusCode.Succeeded.ToString();
		}
		private void FailedStatus()
		{
			Status = WebServiceResponseStatusCode.Failed.ToString();
		}
		private void ExceptionStatus()
		{
			Status = WebServiceResponseStatusCode.Exception.ToString();
		}
		public void Fail(String shortMessage)
		{
			Fail(shortMessage, null);
		}
		public void FailFormatted(string shortMessageFormat, params object[] args)
		{
			// The message is formatted with FormatSafe rather than string.Format.
			Fail(shortMessageFormat.FormatSafe(args));
		}
		public void Fail(String shortMessage, String longMessage)
		{
			FailedStatus();
			ShortMessage = shortMessage;
			// A call with one argument passes null here, which clears any earlier LongMessage.
			LongMessage = longMessage;
		}
		public void Exception(Exception ex)
		{
			// The exception's own message becomes the short message.
			Exception(ex, ex.Message);
		}
		public void Exception(Exception ex, String shortMessage)
		{
			ExceptionStatus();
			// The assembly-qualified name gives a client enough to identify the exact exception
			// type.
			ExceptionTypeAssemblyQualifiedName = ex.GetType().AssemblyQualifiedName;
			ShortMessage = shortMessage;
			var inp = new StringBuilder();
			inp.AppendFormat("Server - ExceptionType '{1}'.{0}", Environment.NewLine, ExceptionTypeAssemblyQualifiedName);
			inp.AppendLine("Server - StackTrace: begin");
			// The begin and end markers are always written, even when there is no stack trace
			// between them.
			if (!string.IsNullOrEmpty(ex.StackTrace))
			{
				inp.AppendLine(ex.StackTrace);
			}
			inp.AppendLine("Server - StackTrace: end");
			if (ex.InnerException != null)
			{
				inp.AppendLine("Server - All InnerExceptions, Message-only: begin");
				var allInnerMessages = new StringBuilder();
				ex.InnerException.AppendAllMessages(allInnerMessages, Environment.NewLine);
				String allMessages = allInnerMessages.ToString();
				// If the collected messages already end in a newline, a second one is not added
				// before the end marker.
				if (allMessages.EndsWith(Environment.NewLine))
				{
					inp.Append(allMessages);
				}
				else
				{
					inp.AppendLine(allMessages);
				}
				inp.AppendLine("Server - All InnerExceptions, Message-only: end");
			}
			LongMessage = inp.ToString();
		}
	}
	public class GenericWebServiceResp<T> : WebServicesResponse
	{
		/// <summary>
		/// Starts at default(T): null for reference types and zero or false for value types.
		/// </summary>
		public T Value = default(T);
	}
}
