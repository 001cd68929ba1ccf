/*
 * Adds no members to IncuCyteException. Its constructors only forward to the matching base ones,
 * which gives callers a distinct type to catch.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Automations.Exceptions
{
    [Serializable]
    public class AutomationModeException : IncuCyteException
    {
        public AutomationModeException()
        {
        }

        public AutomationModeException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public AutomationModeException(Exception innerException) : base(innerException)
        {
        }

        public AutomationModeException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }
        
        /// <summary>
        /// The runtime calls this constructor when deserializing, and a derived exception has to
        /// declare it itself.
        /// </summary>
        protected AutomationModeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
