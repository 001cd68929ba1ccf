/*
 * Defines the exception for an optics mismatch. It derives straight from ApplicationException
 * instead of AutomationException, so it must be caught on its own or through ApplicationException.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class OpticsMismatchException : ApplicationException
  {
    public OpticsMismatchException() : base() { }
    public OpticsMismatchException(string message)
      : base(message) { }
    /// <summary>
    /// The null-conditional operator lets a null innerException give a null message instead of
    /// throwing.
    /// </summary>
    public OpticsMismatchException(Exception innerException)
      : this(innerException?.Message, innerException) { }
    public OpticsMismatchException(string message, Exception innerException)
      : base(message, innerException) { }

    protected OpticsMismatchException(SerializationInfo info, StreamingContext context)
      : base(info, context) { }
  }
}
