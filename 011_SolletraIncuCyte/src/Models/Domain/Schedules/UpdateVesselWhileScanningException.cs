using System;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.Schedules {

    /// <summary>
    /// Exception thrown when a surface update for a vessel in a schedule is applied that specifies a vessel that has
    /// already scanned during current schedule.
    /// </summary>
    /// <remarks>
    /// By policy, BOT or other Domain logics may not automatically update schedule; they should instead
    /// throw. Since BOT may not issue an Inquiry, clients meet this exception herein.
    /// </remarks>
    [Serializable]
    public class UpdateVesselWhileScanningException : ScheduleException {
        #region Constructors

        /// <summary> Default ctor. </summary>
        public UpdateVesselWhileScanningException() : base() { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselWhileScanningException" /> class. </summary>
        /// <param name="message"> The message. </param>
        public UpdateVesselWhileScanningException(string message) : base(message) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselWhileScanningException" /> class. </summary>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public UpdateVesselWhileScanningException(string messageFormat, params object[] args) : base(messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselWhileScanningException" /> class. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="message"> The message. </param>
        public UpdateVesselWhileScanningException(Exception innerException, string message) : base(innerException, message) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselWhileScanningException" /> class. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public UpdateVesselWhileScanningException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="UpdateVesselWhileScanningException" /> class. </summary>
        /// <param name="info"> Serialization info to use. </param>
        /// <param name="context"> Streaming context to use. </param>
        protected UpdateVesselWhileScanningException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context) { }

        #endregion Constructors
    }
}
