/*
 * Defines the exception for the is-controller check during software updates, derived from
 * SolletraApplicationException. Every constructor passes its arguments unchanged to the base, and
 * the two without a message supply the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class UpdateSoftwareIsControllerCheckException : SolletraApplicationException
    {
        /// <summary>
        /// Also the default of the other software update exceptions, so without a custom message
        /// only the exception type tells them apart.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareIsControllerCheckException()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareIsControllerCheckException(string message)
            : base(message)
        {
        }

        public UpdateSoftwareIsControllerCheckException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
        public UpdateSoftwareIsControllerCheckException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareIsControllerCheckException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }
        public UpdateSoftwareIsControllerCheckException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the [Serializable] exception is rebuilt.
        /// </summary>
        protected UpdateSoftwareIsControllerCheckException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
