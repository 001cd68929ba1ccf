using System;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// Outcome of applying a schedule; the stale-schedule fields are filled only for that error.
    /// </summary>
    public class ApplyScheduleResult : IApplyScheduleResult {
        public ApplyScheduleResultTypeCode ResultType { get; set; }
        /// <summary>
        /// provided only if ResultType == ApplyScheduleResultTypeCode.StaleScheduleError
        /// </summary>
        public string StaleScheduleApplyingUserName { get; set; }
        /// <summary>
        /// provided only if ResultType == ApplyScheduleResultTypeCode.StaleScheduleError
        /// </summary>
        public DateTime? StaleScheduleAppliedAt { get; set; }
        /// <summary>
        /// Message and Details carry text describing the outcome.
        /// </summary>
        public string Message { get; set; }
        public string Details { get; set; }
    }
}
