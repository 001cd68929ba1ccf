/*
 * Defines the exception for a failure to apply a schedule. Unlike most exceptions in this
 * namespace, it derives straight from ApplicationException, so a catch block for
 * AutomationException does not catch it.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class AutomationApplyScheduleException : ApplicationException
  {
    public AutomationApplyScheduleException() : base() { }
    public AutomationApplyScheduleException(string message) : base(message) { }
    /// <summary>
    /// The null-conditional operator makes a null innerException give a null message instead of
    /// throwing while the exception is being built.
    /// </summary>
    public AutomationApplyScheduleException(Exception innerException) : this(innerException?.Message, innerException) { }
    public AutomationApplyScheduleException(string message, Exception innerException) : base(message, innerException) { }
    protected AutomationApplyScheduleException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
