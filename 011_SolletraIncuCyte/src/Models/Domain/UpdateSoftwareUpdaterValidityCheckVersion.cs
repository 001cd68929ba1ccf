/*
 * Defines an exception type for the version part of the updater validity check, derived from
 * SolletraApplicationException. Each constructor forwards its arguments unchanged to the base, and
 * the two without a message supply the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class UpdateSoftwareUpdaterValidityCheckVersion : SolletraApplicationException
    {
        /// <summary>
        /// Shared with the other software update exceptions, so without a custom message only the
        /// exception type tells them apart.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareUpdaterValidityCheckVersion()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareUpdaterValidityCheckVersion(string message)
            : base(message)
        {
        }

        public UpdateSoftwareUpdaterValidityCheckVersion(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
        public UpdateSoftwareUpdaterValidityCheckVersion(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareUpdaterValidityCheckVersion(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }
        public UpdateSoftwareUpdaterValidityCheckVersion(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the [Serializable] exception is rebuilt.
        /// </summary>
        protected UpdateSoftwareUpdaterValidityCheckVersion(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
