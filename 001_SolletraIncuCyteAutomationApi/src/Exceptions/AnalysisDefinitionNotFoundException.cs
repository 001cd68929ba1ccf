/*
 * Defines the exception thrown when an analysis definition cannot be found. It derives from
 * AutomationException, so handlers for that base also catch it, and every constructor only
 * forwards its arguments to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{

  [Serializable]
  public class AnalysisDefinitionNotFoundException : AutomationException
  {
    public AnalysisDefinitionNotFoundException() : base() { }
    public AnalysisDefinitionNotFoundException(string message) : base(message) { }
    /// <summary>
    /// The base class reuses innerException.Message as this exception's message.
    /// </summary>
    public AnalysisDefinitionNotFoundException(System.Exception innerException) : base(innerException) { }
    public AnalysisDefinitionNotFoundException(string message, System.Exception innerException) : base(message, innerException) { }
    protected AnalysisDefinitionNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
