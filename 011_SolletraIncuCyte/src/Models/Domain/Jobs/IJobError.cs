using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    /// <summary>
    ///     Job error abstraction that describes a <see cref="Job" /> that is either job-wide
    ///     (the entire scan pattern) or job task-specific (a subset of a scan pattern, like a well, 
    ///     a time, or some combination).
    ///     </summary>
    public interface IJobError {

        /// <summary>Job status string for grid display. </summary>
        [DisplayName("Error")]
        string StatusString { get; }

        /// <summary>Job id string, hidden from the grid. </summary>
        [Browsable(false)]
        string JobIdString { get; }

        /// <summary>Scan date time string. </summary>
        [DisplayName("Scan")]
        string ScanDateTimeString { get; }

        /// <summary>Swell string. </summary>
        [DisplayName("Well\\Sector")]
        string SwellString { get; }

        /// <summary>Swell site string. </summary>
        [DisplayName("Image")]
        string SwellSiteString { get; }
    }

    /// <summary>
    ///     Implements a job-wide job error abstraction.
    ///     </summary>
    public class JobError : IJobError {
        /// <summary>
        /// A null status here makes StatusString throw, because the constructor stores it without
        /// checking it.
        /// </summary>
        private JobStatus Status;

        /// <summary>Create a new <see cref="JobError" />. </summary>
        /// <param name="status">The job status associated with the error.</param>
        public JobError(JobStatus status) {
            // Only the status is kept; the remaining grid columns are always blank because the
            // error covers the whole job.
            Status = status;
        }

        /// <summary>Job status string for grid display. </summary>
        public string StatusString { get { return Status.ToString(); } }

        /// <summary>Job ID string (job-wide, so always blank).</summary>
        public string JobIdString { get { return ""; } }

        /// <summary>Scan date time string (job-wide, so always blank).</summary>
        public string ScanDateTimeString { get { return ""; } }

        /// <summary>Swell string (job-wide, so always blank).</summary>
        public string SwellString { get { return ""; } }

        /// <summary>Swell site string (job-wide, so always blank).</summary>
        public string SwellSiteString { get { return ""; } }
    }
}
