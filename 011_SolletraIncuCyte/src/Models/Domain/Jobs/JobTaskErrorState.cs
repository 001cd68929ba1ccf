/*
 * Holds a task error's raw values as a settable record; the JobTaskError constructor turns each
 * one into its domain object.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System;
    using Solletra.IncuCyte.Models.Domain.Vessels;

    #region JobTaskError state

    /// <summary>JobTaskError state. </summary>
    public class JobTaskErrorState {
        /// <summary>
        /// A null ID shows as "0" in JobTaskError.JobIdString.
        /// </summary>
        public int? JobID { get; set; }
        public DateTime ScanDateTime { get; set; }
        public SwellState Swell { get; set; }
        public SwellSiteState Site { get; set; }
        /// <summary>
        /// Stored as a code; ToJobTaskStatus throws on any value it does not list.
        /// </summary>
        public JobTaskStatusTypeCode Status { get; set; }

        #region ctor

        /// <summary>Default. </summary>
        public JobTaskErrorState() { }

        #endregion
    }

    #endregion
}
