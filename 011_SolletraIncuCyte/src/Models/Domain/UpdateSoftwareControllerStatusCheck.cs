/*
 * Defines an exception type for the controller status check during software updates, derived from
 * SolletraApplicationException. Every constructor passes its arguments unchanged to the base, and
 * the overloads without a message use the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class UpdateSoftwareControllerStatusCheck : SolletraApplicationException
    {
        /// <summary>
        /// Shared with the other software update exceptions, so with no custom message only the
        /// exception type distinguishes them.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareControllerStatusCheck()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareControllerStatusCheck(string message)
            : base(message)
        {
        }

        public UpdateSoftwareControllerStatusCheck(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
        public UpdateSoftwareControllerStatusCheck(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareControllerStatusCheck(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }
        public UpdateSoftwareControllerStatusCheck(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the [Serializable] exception is rebuilt.
        /// </summary>
        protected UpdateSoftwareControllerStatusCheck(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
