/*
 * Four serializable exception types that share one constructor pattern. Each derives from
 * SolletraApplicationException and forwards its message, format-and-arguments, inner-exception and
 * serialization constructors to the base. Each falls back to the text "Error Updating Software"
 * when no message is given. Unlike System.Exception, the inner exception comes first in the
 * constructor arguments.
 */
namespace Solletra.IncuCyte.Models.Domain
{
    using System;

    /// <summary>
    /// The attribute and the protected (info, context) constructor together let instances be
    /// rebuilt when deserialized.
    /// </summary>
    [Serializable]
    public class UpdateSoftwareLogFilesDelete : SolletraApplicationException
    {
        /// <summary>
        /// Used by the parameterless and inner-exception-only constructors.
        /// </summary>
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareLogFilesDelete()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareLogFilesDelete(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The format string and arguments go to the base unformatted; SolletraApplicationException
        /// decides how they are combined.
        /// </summary>
        public UpdateSoftwareLogFilesDelete(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        /// <summary>
        /// Takes a finished message together with the cause; no formatting arguments.
        /// </summary>
        public UpdateSoftwareLogFilesDelete(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        /// <summary>
        /// Keeps the default text while still chaining the cause.
        /// </summary>
        public UpdateSoftwareLogFilesDelete(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }

        public UpdateSoftwareLogFilesDelete(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Deserialization constructor; restoring all state is left to the base.
        /// </summary>
        protected UpdateSoftwareLogFilesDelete(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same constructor set and default message as UpdateSoftwareLogFilesDelete above.
    /// </summary>
    [Serializable]
    public class UpdateSoftwareLogEntry : SolletraApplicationException
    {
        private const string DefaultMessage = "Error Updating Software";

        public UpdateSoftwareLogEntry()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareLogEntry(string message)
            : base(message)
        {
        }

        public UpdateSoftwareLogEntry(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public UpdateSoftwareLogEntry(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareLogEntry(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }

        public UpdateSoftwareLogEntry(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected UpdateSoftwareLogEntry(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same pattern and default message as the two classes above.
    /// </summary>
    [Serializable]
    public class UpdateSoftwareException : SolletraApplicationException
    {
        private const string DefaultMessage = "Error Updating Software";

        /// <summary>
        /// Parameterless construction gives the default text rather than an empty message.
        /// </summary>
        public UpdateSoftwareException()
            : base(DefaultMessage)
        {
        }

        public UpdateSoftwareException(string message)
            : base(message)
        {
        }

        public UpdateSoftwareException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public UpdateSoftwareException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public UpdateSoftwareException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }

        public UpdateSoftwareException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected UpdateSoftwareException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Follows the same pattern, and its default message is also "Error Updating Software", so
    /// callers who want other text must pass it.
    /// </summary>
    [Serializable]
    public class S4UnmixingNotImplementedException : SolletraApplicationException
    {
        private const string DefaultMessage = "Error Updating Software";

        public S4UnmixingNotImplementedException()
            : base(DefaultMessage)
        {
        }

        public S4UnmixingNotImplementedException(string message)
            : base(message)
        {
        }

        public S4UnmixingNotImplementedException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public S4UnmixingNotImplementedException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public S4UnmixingNotImplementedException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }

        public S4UnmixingNotImplementedException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected S4UnmixingNotImplementedException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
