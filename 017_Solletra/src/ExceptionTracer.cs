/*
 * Renders an exception and its InnerException chain as one text block, redacts passwords with
 * SnTrace.SuppressPassword, and writes the result to SnTrace. One holds a lazily created shared
 * instance.
 */
using System;
using System.Text;

namespace Solletra
{
    public class ExceptionTracer : IExceptionTracer
    {
        #region " Fields "

        private static IExceptionTracer _one;

        #endregion

        #region " Properties "


        public static IExceptionTracer One
        {
            get
            {
                // Created on first read and reused afterwards; nothing else assigns _one.
                if (_one == null)
                {
                    _one = new ExceptionTracer();
                }
                return _one;
            }
        }

        #endregion

        #region " Public Methods "

        public string Format(Exception ex, string handlingLocationDescription)
        {
            var sb = new StringBuilder();
            Append(sb, ex, handlingLocationDescription);
            var finalText = SnTrace.SuppressPassword(sb.ToString());
            return finalText;
        }

        public void WriteLine(Exception ex, string handlingLocationDescription = null)
        {
            SnTrace.WriteLine("{0}", Format(ex, handlingLocationDescription));
        }

        #endregion

        #region Private Methods

        private void Append(StringBuilder sb, Exception ex, string handlingLocationDescription)
        {
            Append(sb, ex, handlingLocationDescription, 1);
        }

        private void Append(StringBuilder sb, Exception ex, string handlingLocationDescription, int entranceCount)
        {
            if (ex == null)
                return ;

            if (handlingLocationDescription == null)
                handlingLocationDescription = string.Empty;

            // The outermost exception is labelled "ERROR" and each inner one "err".
            var errorLogLevel = entranceCount == 1 ? "ERROR" : "err";

            // Produces "where: ERROR:", a newline, then ex.ToString(); a null location gives ":
            // ERROR:".
            sb.Append("{0}: {1}:{2}{3}".FormatSafe(handlingLocationDescription, errorLogLevel, Environment.NewLine, ex.ToString()));

            ex.AppendOtherNotables(sb);

            if (ex.InnerException != null)
            {
                sb.Append(Environment.NewLine);
                // Post-increment: the label shows the current count and the recursion receives the
                // next one. For a chain top→A→B, top is ERROR. Then "InnerException(1): " is
                // followed by A at count 2 as err, and "InnerException(2): " by B at count 3.
                sb.AppendFormat("InnerException({0}): ", entranceCount++);
                Append(sb, ex.InnerException, handlingLocationDescription, entranceCount);
            }            
        }

        #endregion
    }
}
