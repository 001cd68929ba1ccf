#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>An exception that's thrown when you try to <see cref="IOpticsCacheable.Apply(Schedule)"/> with non-current optics.</summary>
    [Serializable]
    public class AttemptToApplyWithNonCurrentOpticsException : ScheduleException {
        /// <summary>Initializes a new instance of the <see cref="AttemptToApplyWithNonCurrentOpticsException"/> class.</summary>
        public AttemptToApplyWithNonCurrentOpticsException() {
            // Empty
        }

        /// <summary>Initializes a new instance of the <see cref="AttemptToApplyWithNonCurrentOpticsException"/> class.</summary>
        /// <param name="message">The message.</param>
        public AttemptToApplyWithNonCurrentOpticsException(string message) : base(message) {
            // Empty
        }

        /// <summary>Initializes a new instance of the <see cref="AttemptToApplyWithNonCurrentOpticsException"/> class.</summary>
        /// <param name="messageFormat">The message format.</param>
        /// <param name="args">The arguments.</param>
        public AttemptToApplyWithNonCurrentOpticsException(string messageFormat, params object[] args) : base(messageFormat, args) {
            // Empty
        }

        /// <summary>Initializes a new instance of the <see cref="AttemptToApplyWithNonCurrentOpticsException"/> class.</summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="message">The message.</param>
        public AttemptToApplyWithNonCurrentOpticsException(Exception innerException, string message) : base(innerException, message) {
            // Empty
        }

        /// <summary>Initializes a new instance of the <see cref="AttemptToApplyWithNonCurrentOpticsException"/> class.</summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="messageFormat">The message format.</param>
        /// <param name="args">The arguments.</param>
        public AttemptToApplyWithNonCurrentOpticsException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) {
            // Empty
        }

        /// <summary>Initializes a new instance of the <see cref="AttemptToApplyWithNonCurrentOpticsException"/> class.</summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        /// <exception cref="T:System.ArgumentNullException">info</exception>
        /// <inheritdoc />
        protected AttemptToApplyWithNonCurrentOpticsException(SerializationInfo info, StreamingContext context) : base(info, context) {
            // Empty
        }
    }
}
