/*
 * Exception raised for schedule duration problems; only the ApplyScheduleResult constructor sets
 * Result, which otherwise stays null.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ScheduleDurationException : Exception {

        public ApplyScheduleResult Result { get; private set; }

        public ScheduleDurationException(ApplyScheduleResult result) {
            Result = result;
        }

        public ScheduleDurationException(string message) : base(message) {
        }

        public ScheduleDurationException(string message, Exception innerException)
            : base(message, innerException) {
        }
    }
}
