/*
 * Defines the exception for failures saving a software update file, derived from
 * SolletraApplicationException. Each constructor forwards to the matching base constructor, and
 * the overloads given no message use the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class UpdateSoftwareFileSaveException : SolletraApplicationException
    {
        /// <summary>
        /// Identical to the other software update exceptions' default, so when no message is
        /// supplied only the type distinguishes them.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareFileSaveException()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareFileSaveException(string message)
            : base(message)
        {
        }

        public UpdateSoftwareFileSaveException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
        public UpdateSoftwareFileSaveException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareFileSaveException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }
        public UpdateSoftwareFileSaveException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the exception is deserialized.
        /// </summary>
        protected UpdateSoftwareFileSaveException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
