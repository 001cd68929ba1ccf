namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using Solletra.IncuCyte.Models.Domain.Vessels;

    /// <summary>
    ///     Implements a <see cref="JobTask" />-scoped job error, as opposed to the job-wide <see cref="JobError" />.
    /// </summary>
    public class JobTaskError : IJobError {

        /// <summary>Create a new <see cref="JobTaskError" />. </summary>
        /// <param name="aState">Job task error state.</param>
        public JobTaskError(JobTaskErrorState aState) {
            // The persisted state becomes domain objects here; the status code is turned into its
            // status class through the extension, which throws on an unknown code.
            JobID = aState.JobID;
            ScanDateTime = ScanDateTime.Create(aState.ScanDateTime);
            Swell = Swell.CreateSwell(aState.Swell);
            Site = SwellSite.CreateSwellSite(aState.Site);
            // The new status object has no user-defined description, so StatusString shows
            // DescriptionDefault.
            Status = aState.Status.ToJobTaskStatus();
        }

        /// <summary>Job ID (context only)</summary>
        public int? JobID { get; set; }

        /// <summary>Scan date time</summary>
        public ScanDateTime ScanDateTime { get; set; }

        /// <summary>Swell</summary>
        public Swell Swell { get; set; }

        /// <summary>Swell site</summary>
        public SwellSite Site { get; set; }

        /// <summary>Job task status</summary>
        public JobTaskStatus Status { get; set; }

        /// <summary>Status string for grid display. </summary>
        public string StatusString { get { return Status.ToString(); } }

        /// <summary>Job id string. </summary>
        public string JobIdString { get { return JobID.GetValueOrDefault().ToString(); } }

        /// <summary>Scan date time string. </summary>
        public string ScanDateTimeString { get { return ScanDateTime == null ? "" : ScanDateTime.ToString(); } }

        /// <summary>Swell string. </summary>
        public string SwellString { get { return Swell == null ? "" : Swell.ToString(); } }

        /// <summary>Swell site. </summary>
        public string SwellSiteString { get { return Site == null ? "" : Site.ToString(); } }
    }
}
