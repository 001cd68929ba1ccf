/*
 * A distinct IncuCyteException subtype whose constructors each pass their arguments unchanged to
 * the base, including the format-string and inner-exception forms.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation
{
    [Serializable]
    public class TaskDurationEstimationException : IncuCyteException
    {
        public TaskDurationEstimationException() : base() { }
        public TaskDurationEstimationException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public TaskDurationEstimationException(Exception innerException) : base(innerException) { }
        public TaskDurationEstimationException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }

        /// <summary>
        /// Deserialization constructor that a [Serializable] exception needs in order to be rebuilt
        /// from SerializationInfo.
        /// </summary>
        protected TaskDurationEstimationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
