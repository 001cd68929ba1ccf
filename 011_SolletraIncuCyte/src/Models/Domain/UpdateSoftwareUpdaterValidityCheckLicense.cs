/*
 * Defines an exception type for the license part of the updater validity check, derived from
 * SolletraApplicationException. Every constructor forwards to the matching base constructor, and
 * the overloads without a message use the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class UpdateSoftwareUpdaterValidityCheckLicense : SolletraApplicationException
    {
        /// <summary>
        /// The same default as the other software update exceptions, so with no custom message only
        /// the type distinguishes them.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareUpdaterValidityCheckLicense()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareUpdaterValidityCheckLicense(string message)
            : base(message)
        {
        }

        public UpdateSoftwareUpdaterValidityCheckLicense(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
        public UpdateSoftwareUpdaterValidityCheckLicense(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareUpdaterValidityCheckLicense(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }
        public UpdateSoftwareUpdaterValidityCheckLicense(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the exception is deserialized.
        /// </summary>
        protected UpdateSoftwareUpdaterValidityCheckLicense(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
