namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Scans;

    /// <summary>
    /// A concrete <see cref="JobState"/> for <see cref="BaJob"/>.
    /// </summary>
    public class BaJobState : JobState
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BaJobState()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaJobState(BaJob j)
            : base(j)
        {
        }

        /// <summary>
        /// From <see cref="JobState"/>.
        /// </summary>
        public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState)
        {
            // The loaded job is built from this state and the scan vessel; the services and scan
            // vessel are passed through, while parentJobState is not used.
            return new BaJob(services, this, scanVessel);
        }
    }
}
