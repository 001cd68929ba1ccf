/*
 * Defines the exception for errors launching a schedule job, derived from
 * SolletraApplicationException. Each constructor forwards its arguments unchanged to the base, and
 * the overloads without a message supply the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class LaunchScheduleJobException : SolletraApplicationException
    {
        private const string DefaultMessage = "Error Launching Schedule Job";

        public LaunchScheduleJobException() : base(DefaultMessage)
        {
        }

        public LaunchScheduleJobException(string message) : base(message)
        {
        }

        public LaunchScheduleJobException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public LaunchScheduleJobException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public LaunchScheduleJobException(Exception innerException) : base(innerException, DefaultMessage)
        {
        }
        /// <summary>
        /// The inner exception is passed first, then the format string and arguments as given.
        /// </summary>
        public LaunchScheduleJobException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the [Serializable] exception is rebuilt.
        /// </summary>
        protected LaunchScheduleJobException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
