using System;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.Schedules {

    /// <summary>
    /// Exception thrown when Repeating Schedule is updated, but no schedule jobs in running tables.
    /// </summary>
    [Serializable]
    public class ScheduleJobNotUpdateableException : ScheduleException {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="ScheduleJobNotUpdateableException" /> class. </summary>
        /// <param name="scheduleJobId"> The schedule job identifier. </param>
        /// <param name="scheduleJobName"> Name of the schedule job. </param>
        public ScheduleJobNotUpdateableException(int scheduleJobId, string scheduleJobName)
            : base("The schedule job is not updateable ScheduleJobID {0}, ScheduleJobName {1}.", scheduleJobId, scheduleJobName) { }

        /// <summary> Default ctor. </summary>
        public ScheduleJobNotUpdateableException() : base() { }

        /// <summary> Initializes a new instance of the <see cref="ScheduleJobNotUpdateableException" /> class. </summary>
        /// <param name="message"> The message. </param>
        public ScheduleJobNotUpdateableException(string message) : base(message) { }

        /// <summary> Initializes a new instance of the <see cref="ScheduleJobNotUpdateableException" /> class. </summary>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public ScheduleJobNotUpdateableException(string messageFormat, params object[] args) : base(messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="ScheduleJobNotUpdateableException" /> class. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="message"> The message. </param>
        public ScheduleJobNotUpdateableException(Exception innerException, string message) : base(innerException, message) { }

        /// <summary> Initializes a new instance of the <see cref="ScheduleJobNotUpdateableException" /> class. </summary>
        /// <param name="innerException"> The inner exception. </param>
        /// <param name="messageFormat"> The message format. </param>
        /// <param name="args"> Array of passed arguments. </param>
        public ScheduleJobNotUpdateableException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }

        /// <summary> Initializes a new instance of the <see cref="ScheduleJobNotUpdateableException" /> class. </summary>
        /// <param name="info"> Serialization info to use. </param>
        /// <param name="context"> Streaming context to use. </param>
        protected ScheduleJobNotUpdateableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context) { }

        #endregion Constructors
    }
}
