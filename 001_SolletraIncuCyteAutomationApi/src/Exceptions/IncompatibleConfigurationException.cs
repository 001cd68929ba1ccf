/*
 * Defines the exception for an incompatible configuration. It is a subclass of
 * AutomationException, and each constructor, including the protected serialization one, simply
 * forwards its arguments to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class IncompatibleConfigurationException : AutomationException
  {
    public IncompatibleConfigurationException() : base() { }
    public IncompatibleConfigurationException(string message) : base(message) { }
    /// <summary>
    /// The base class copies innerException.Message into this exception's message.
    /// </summary>
    public IncompatibleConfigurationException(System.Exception innerException) : base(innerException) { }
    public IncompatibleConfigurationException(string message, System.Exception innerException) : base(message, innerException) { }
    protected IncompatibleConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
