/*
 * Defines the exception for a problem with the automation mode. It derives from
 * AutomationException, so existing handlers for that base catch it, and its constructors forward
 * everything to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class AutomationModeException : AutomationException
  {
    public AutomationModeException() : base() { }
    public AutomationModeException(string message) : base(message) { }
    /// <summary>
    /// The message comes from innerException, through the base class.
    /// </summary>
    public AutomationModeException(System.Exception innerException) : base(innerException) { }
    public AutomationModeException(string message, System.Exception innerException) : base(message, innerException) { }
    protected AutomationModeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
