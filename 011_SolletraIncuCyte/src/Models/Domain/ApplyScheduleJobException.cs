/*
 * Defines the exception for failures while applying a schedule job, derived from
 * SolletraApplicationException. Each constructor passes its arguments unchanged to the matching
 * base constructor, and the two without a message, with or without an inner exception, supply the
 * default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class ApplyScheduleJobException : SolletraApplicationException
    {
        private const string DefaultMessage = "Error Applying Schedule Job";

        public ApplyScheduleJobException() : base(DefaultMessage)
        {
        }

        public ApplyScheduleJobException(string message) : base(message)
        {
        }

        public ApplyScheduleJobException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public ApplyScheduleJobException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public ApplyScheduleJobException(Exception innerException) : base(innerException, DefaultMessage)
        {
        }
        public ApplyScheduleJobException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, as the [Serializable] exception pattern
        /// expects.
        /// </summary>
        protected ApplyScheduleJobException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
