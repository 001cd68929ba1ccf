/*
 * Defines the exception for a domain object that cannot be found; unlike most exceptions here it
 * derives from IncuCyteException. Each constructor forwards to the base, and the overloads without
 * a message use the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class DomainObjectNotFoundException : IncuCyteException
    {
        private const string DefaultMessage = "Domain Object Not Found Error";

        public DomainObjectNotFoundException() : base(DefaultMessage)
        {
        }

        public DomainObjectNotFoundException(string message) : base(message)
        {
        }

        public DomainObjectNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public DomainObjectNotFoundException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public DomainObjectNotFoundException(Exception innerException) : base(innerException, DefaultMessage)
        {
        }
        /// <summary>
        /// The format string and its arguments reach the base unchanged, after the inner exception.
        /// </summary>
        public DomainObjectNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the [Serializable] exception is deserialized.
        /// </summary>
        protected DomainObjectNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
