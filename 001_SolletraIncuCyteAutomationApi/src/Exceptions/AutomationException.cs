/*
 * Common base for most exceptions in this namespace. Catching it covers every type declared here
 * except AutomationApplyScheduleException and OpticsMismatchException, which derive from
 * ApplicationException directly.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class AutomationException : ApplicationException
  {
    public AutomationException() : base() { }
    public AutomationException(string message) : base(message) { }
    /// <summary>
    /// Copies innerException.Message; when innerException is null, the message is null as well.
    /// </summary>
    public AutomationException(Exception innerException) : this(innerException?.Message, innerException) { }
    public AutomationException(string message, Exception innerException) : base(message, innerException) { }
    protected AutomationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
