/*
 * Schedule-specific exception whose constructors each pass their arguments unchanged to
 * IncuCyteException, covering plain messages, format strings with arguments, and inner exceptions.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    [Serializable]
    public class ScheduleException : IncuCyteException {
        public ScheduleException() {}

        public ScheduleException(string message) : base(message) {}

        public ScheduleException(string messageFormat, params object[] args) : base(messageFormat, args) {}
        
        public ScheduleException(Exception innerException, string message) : base(innerException, message) {}
        
        public ScheduleException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) {}
        
        /// <summary>
        /// Serialization constructor, which lets a [Serializable] exception be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected ScheduleException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
