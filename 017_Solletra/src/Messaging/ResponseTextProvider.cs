using System;
using System.Text;
using Solletra.Text;

namespace Solletra.Messaging
{
	/// <summary>
	/// Converts <see cref="IResponse"/> to display text.
	/// </summary>
	public class ResponseTextProvider : ITextProvider
	{
		#region Public Interface

		public ResponseTextProvider(IResponse r)
			: this(r, null)
		{
		}

		public ResponseTextProvider(IResponse r, string exceptionTextOverride)
		{
			Response = r;
			ExceptionTextOverride = exceptionTextOverride;
		}

		#endregion

		#region Properties

		public string ExceptionTextOverride { get; set; }

		public IResponse Response { get; set; }

		#endregion

		#region ITextProvider Members

		/// <summary>
		/// Returns the 'nice' text that represents the 'ugly' response.
		/// </summary>
		public String Text
		{
			get
			{
				var txt = new StringBuilder();
				// A null Response gives empty text.
				if (Response != null)
				{
					// The override is used only for Exception status and only when it is not
					// empty. Otherwise the short message is shown.
					if (ResponseInterpreter.IsException(Response) &&
						!String.IsNullOrEmpty(ExceptionTextOverride))
						txt.AppendLine(ExceptionTextOverride);
					else
						txt.AppendLine(Response.ShortMessage);

					// Print long-message in debug mode, but not in release.
					if (SnDev.IsDebug && !String.IsNullOrEmpty(Response.LongMessage))
					{
						txt.AppendLine();
						txt.Append(Response.LongMessage);
					}
				}
				return txt.ToString();
			}
		}

		#endregion
	}
}
