/*
 * Declares a serializable IncuCyteException subtype for failures while updating license
 * configuration. Each constructor forwards to the matching base overload: the empty form, a
 * message, a format string with arguments, the same two with an inner exception first, and the
 * serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Licenses.Exceptions {
    [Serializable]
    public class UpdateLicensesConfigurationException : IncuCyteException {
        public UpdateLicensesConfigurationException() { }
        public UpdateLicensesConfigurationException(string message) : base(message) { }
        public UpdateLicensesConfigurationException(string messageFormat, params Object[] args)
            : base(messageFormat, args) {
        }

        public UpdateLicensesConfigurationException(Exception innerException, string message)
            : base(innerException, message) {
        }
        public UpdateLicensesConfigurationException(Exception innerException, string messageFormat, params Object[] args)
            : base(innerException, messageFormat, args) {
        }

        /// <summary>
        /// Used by binary serialization to rebuild an instance; it simply delegates to the base.
        /// </summary>
        protected UpdateLicensesConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
