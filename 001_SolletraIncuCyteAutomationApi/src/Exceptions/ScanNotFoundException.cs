/*
 * Defines the exception for a scan that cannot be found. It derives from AutomationException, and
 * each of its constructors passes its arguments straight to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class ScanNotFoundException : AutomationException
  {
    public ScanNotFoundException() : base() { }
    public ScanNotFoundException(string message) : base(message) { }
    /// <summary>
    /// Takes its message from innerException through the base class.
    /// </summary>
    public ScanNotFoundException(System.Exception innerException) : base(innerException) { }
    public ScanNotFoundException(string message, System.Exception innerException) : base(message, innerException) { }
    protected ScanNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
