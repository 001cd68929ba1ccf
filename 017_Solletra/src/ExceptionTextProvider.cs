/*
 * Supplies display text for an exception through ITextProvider: the override text, or else the
 * exception message. When SnDev.IsDebug is true, all messages and the stack trace follow,
 * separated by HTML line breaks.
 */
using System;
using System.Text;
using Solletra;
using Solletra.Text;

namespace Solletra
{
    public class ExceptionTextProvider : ITextProvider
    {
        public ExceptionTextProvider(Exception ex)
            :this(ex, null)
        {

        }

        public ExceptionTextProvider(Exception ex, string exceptionTextOverride)
        {
            ExceptionTextOverride = exceptionTextOverride;
            Exception = ex;
        }

        public string ExceptionTextOverride { get; set; }

        public Exception Exception { get; set; }

        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                // With no Exception the result is an empty string, even when an override is set.
                if (Exception != null)
                {
                    // An empty override counts as none, so "" falls back to Exception.Message.
                    if (!string.IsNullOrEmpty(ExceptionTextOverride))
                    {
                        sb.Append(ExceptionTextOverride);
                    }
                    else
                    {
                        sb.Append(Exception.Message);
                    }

                    // The separators are "<br>" tags, so this text is meant for HTML output.
                    if (SnDev.IsDebug)
                    {
                        sb.Append("<br><br>");
                        sb.Append(Exception.AllMessages("<br>"));
                        sb.Append("<br><br>");
                        sb.Append(Exception.StackTrace);
                    }
                }
                return sb.ToString();
            }
        }
    }
}
