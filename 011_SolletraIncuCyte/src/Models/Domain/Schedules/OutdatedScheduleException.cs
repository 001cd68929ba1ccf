using System;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// Exception thrown when a schedule has been applied that has a createdAt that is prior to an already applied (outdated) schedule.
    /// The user is asked if they wish to continue to override the currently applied schedule or discard their saved schedule changes.
    /// </summary>
    [Serializable]
    public class OutdatedScheduleException : ScheduleException {

        /// <summary>
        /// Who applied the current (an outdated schedule).
        /// </summary>
        /// <value> The human readable user name of the person who applied the current schedule. </value>
        public string CurentScheduleApplier;

        /// <summary>
        /// The date and time, in UTC, when the current (outdated) schedule was applied.
        /// </summary>
        /// <value> The date and time in UTC when the current schedule was applied. </value>
        public DateTime CurrentScheduleCreatedAt;

        #region Constructors

        /// <summary> Default ctor. </summary>
        public OutdatedScheduleException() : base() { }

        /// <summary> Ctors the given message. </summary>
        /// <param name="message"> The message. </param>
        public OutdatedScheduleException(string message) : base(message) { }

        /// <summary> Ctors the given message format. </summary>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public OutdatedScheduleException(string messageFormat, params object[] args) : base(messageFormat, args) { }

        /// <summary> Ctors the given inner exception. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="message"> The message. </param>
        public OutdatedScheduleException(Exception innerException, string message) : base(innerException, message) { }

        /// <summary> Ctors the given inner exception. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public OutdatedScheduleException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="OutdatedScheduleException" /> class. </summary>
        /// <param name="info"> Serialization info to use. </param>
        /// <param name="context"> Streaming context to use. </param>
        protected OutdatedScheduleException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context) { }
        #endregion
    }
}
