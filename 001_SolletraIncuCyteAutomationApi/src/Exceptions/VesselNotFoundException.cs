/*
 * Defines the exception for a vessel that cannot be found. It derives from AutomationException,
 * and every constructor forwards its arguments straight to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class VesselNotFoundException : AutomationException
  {
    public VesselNotFoundException() : base() { }
    public VesselNotFoundException(string message) : base(message) { }
    /// <summary>
    /// Reuses innerException.Message as this exception's message.
    /// </summary>
    public VesselNotFoundException(System.Exception innerException) : base(innerException) { }
    public VesselNotFoundException(string message, System.Exception innerException) : base(message, innerException) { }
    protected VesselNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
