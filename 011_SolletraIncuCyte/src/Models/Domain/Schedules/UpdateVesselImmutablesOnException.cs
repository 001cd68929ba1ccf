using System;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.Schedules {

    /// <summary>
    /// Exception thrown when a surface update for a vessel in a schedule is applied that specifies a vessel whose immutables differ.
    /// </summary>
    /// <remarks>
    /// By policy, BOT or other Domain logics may not automatically update schedule; they should instead
    /// throw. Since BOT may not issue an Inquiry, clients meet this exception herein.
    /// </remarks>
    [Serializable]
    public class UpdateVesselImmutablesOnException : ScheduleException {
        #region Constructors

        /// <summary> Default ctor. </summary>
        public UpdateVesselImmutablesOnException() : base() { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselImmutablesOnException" /> class. </summary>
        /// <param name="message"> The message. </param>
        public UpdateVesselImmutablesOnException(string message) : base(message) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselImmutablesOnException" /> class. </summary>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public UpdateVesselImmutablesOnException(string messageFormat, params object[] args) : base(messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselImmutablesOnException" /> class. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="message"> The message. </param>
        public UpdateVesselImmutablesOnException(Exception innerException, string message) : base(innerException, message) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselImmutablesOnException" /> class. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public UpdateVesselImmutablesOnException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselImmutablesOnException" /> class. </summary>
        /// <param name="info"> Serialization info to use. </param>
        /// <param name="context"> Streaming context to use. </param>
        protected UpdateVesselImmutablesOnException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context) { }

        #endregion Constructors
    }
}
