/*
 * Defines an exception for the update signature check, derived from SolletraApplicationException.
 * Every constructor forwards to the matching base constructor, and the two without a message use
 * the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class UpdateSignatureCheckException : SolletraApplicationException
    {
        /// <summary>
        /// The same default text as the other software update exceptions here, so without a custom
        /// message only the type tells them apart.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSignatureCheckException()
            : base(DefaultMessage)
        {
        }

        public UpdateSignatureCheckException(string message)
            : base(message)
        {
        }

        public UpdateSignatureCheckException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
        public UpdateSignatureCheckException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSignatureCheckException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }
        public UpdateSignatureCheckException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the exception is deserialized.
        /// </summary>
        protected UpdateSignatureCheckException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
