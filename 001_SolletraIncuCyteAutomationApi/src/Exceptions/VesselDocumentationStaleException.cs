/*
 * Defines the exception for vessel documentation that is stale. As a subclass of
 * AutomationException, it is caught by handlers for that base, and its constructors forward their
 * arguments unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class VesselDocumentationStaleException : AutomationException
  {
    public VesselDocumentationStaleException() : base() { }
    public VesselDocumentationStaleException(string message) : base(message) { }
    /// <summary>
    /// Through the base class, the message comes from innerException, or is null when
    /// innerException is null.
    /// </summary>
    public VesselDocumentationStaleException(System.Exception innerException) : base(innerException) { }
    public VesselDocumentationStaleException(string message, System.Exception innerException) : base(message, innerException) { }
    protected VesselDocumentationStaleException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
