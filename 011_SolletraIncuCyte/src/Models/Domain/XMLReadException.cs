/*
 * Defines the exception for errors reading XML, derived from SolletraApplicationException. Each
 * constructor forwards to the matching base constructor, and the overloads given no message use
 * the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class XMLReadException : SolletraApplicationException
    {
        private const string DefaultMessage = "Error reading xml";

        public XMLReadException() : base(DefaultMessage)
        {
        }

        public XMLReadException(string message) : base(message)
        {
        }

        public XMLReadException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public XMLReadException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public XMLReadException(Exception innerException) : base(innerException, DefaultMessage)
        {
        }
        /// <summary>
        /// The format string and arguments go to the base unchanged, after the inner exception.
        /// </summary>
        public XMLReadException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the exception is deserialized.
        /// </summary>
        protected XMLReadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
