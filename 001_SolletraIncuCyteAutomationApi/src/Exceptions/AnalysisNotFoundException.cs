/*
 * Defines the exception for an analysis that cannot be found. It derives from AutomationException,
 * and each of its constructors, including the serialization one, forwards its arguments unchanged
 * to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class AnalysisNotFoundException : AutomationException
  {
    public AnalysisNotFoundException() : base() { }
    public AnalysisNotFoundException(string message) : base(message) { }
    /// <summary>
    /// Takes its message from innerException through the base class.
    /// </summary>
    public AnalysisNotFoundException(System.Exception innerException) : base(innerException) { }
    public AnalysisNotFoundException(string message, System.Exception innerException) : base(message, innerException) { }
    protected AnalysisNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
