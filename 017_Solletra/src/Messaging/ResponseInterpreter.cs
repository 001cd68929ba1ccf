using System;
using System.Text;

namespace Solletra.Messaging
{
	/// <summary>
	/// Interpets responses into plain English.
	/// </summary>
	public static class ResponseInterpreter
	{
		#region Public Interface

		/// <summary>
		/// Whether Status is Succeeded.
		/// </summary>
		/// <param name="r">Response.</param>
		/// <returns>Is Success.</returns>
		public static bool IsSuccess(IResponse r)
		{
			// Null counts as not success. IsFail and IsException throw on null.
			return (r != null) && (r.Status == ResponseStatusCode.Succeeded.ToString());
		}

		/// <summary>
		/// Whether Status is Failed.
		/// </summary>
		/// <param name="r">Response.</param>
		/// <returns>Is Failed.</returns>
		public static bool IsFail(IResponse r)
		{
			return r.Status == ResponseStatusCode.Failed.ToString();
		}

		/// <summary>
		/// Whether Status is Exception.
		/// </summary>
		/// <param name="r">Response.</param>
		/// <returns>Is Exception.</returns>
		public static bool IsException(IResponse r)
		{
			return r.Status == ResponseStatusCode.Exception.ToString();
		}

		public static string GetBestMessage(IResponse r)
		{
			var msg = new StringBuilder();

			// The short message is left out only when null or empty. The long message is also left
			// out when it is only whitespace.
			var hasShortMsg = !String.IsNullOrEmpty(r.ShortMessage);
			var hasLongMsg = !String.IsNullOrWhiteSpace(r.LongMessage);

			msg.AppendLine("** Custom packaging of Solletra.IncuCyte.Web Server exception (ShortMessage, LongMessage): begin");
			if (hasShortMsg)
				AppendShortLongMessageBlock(msg, "* ShortMessage", r.ShortMessage);
			if (hasLongMsg)
				AppendShortLongMessageBlock(msg, "* LongMessage", r.LongMessage);
			msg.AppendLine("** Custom packaging of Solletra.IncuCyte.Web Server exception (ShortMessage, LongMessage): end");

			return msg.ToString();
		}

		static void AppendShortLongMessageBlock(StringBuilder sb, string shortOrLongMessage, string msg)
		{
			msg = msg.RestoreWebServiceNewLines();
			sb.AppendFormat("{1}: begin{0}", Environment.NewLine, shortOrLongMessage);

			// Msg begins and ends with newlines, which we don't want; otherwise the msg header and trailer will be offset from the text.
			if (msg.StartsWith(Environment.NewLine))
				msg = msg.Remove(0, Environment.NewLine.Length);
			// The block always ends with exactly one line break before the end marker.
			if (msg.EndsWith(Environment.NewLine))
				sb.Append(msg);
			else
				sb.AppendLine(msg);

			sb.AppendFormat("{1}: end{0}", Environment.NewLine, shortOrLongMessage);
		}

		#endregion
	}
}
