/*
 * Serializable IncuCyteException subtype whose constructors all forward unchanged to the base.
 * Messages built from messageFormat and args, inner-exception wrapping and serialization come
 * entirely from IncuCyteException.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Automations.Exceptions
{
    [Serializable]
    public class IncompatibleConfigurationException : IncuCyteException
    {
        public IncompatibleConfigurationException()
        {
        }

        public IncompatibleConfigurationException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public IncompatibleConfigurationException(Exception innerException) : base(innerException)
        {
        }

        public IncompatibleConfigurationException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }
        
        /// <summary>
        /// Required because Exception implements ISerializable: without a matching constructor on
        /// this type, deserializing it fails.
        /// </summary>
        protected IncompatibleConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
