/*
 * Defines the exception for an analysis definition that is incompatible. It derives from
 * AutomationException, and all five of its constructors forward their arguments to that base
 * without any other work.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class IncompatibleAnalysisDefinitionException : AutomationException
  {
    public IncompatibleAnalysisDefinitionException() : base() { }
    public IncompatibleAnalysisDefinitionException(string message) : base(message) { }
    /// <summary>
    /// Through the base class, the message is innerException's message, or null when innerException
    /// is null.
    /// </summary>
    public IncompatibleAnalysisDefinitionException(System.Exception innerException) : base(innerException) { }
    public IncompatibleAnalysisDefinitionException(string message, System.Exception innerException) : base(message, innerException) { }
    protected IncompatibleAnalysisDefinitionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
