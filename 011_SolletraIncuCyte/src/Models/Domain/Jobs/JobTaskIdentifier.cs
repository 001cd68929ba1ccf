namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using Images;
    using Vessels;
    using Newtonsoft.Json;

    /// <summary>
    ///     Job task identifier.
    ///     </summary>
    public class JobTaskIdentifier {

        /// <summary>Unique identifier of this job task. </summary>
        public ScanVesselImageStackIdentifier ImageStackIdentifier { get; private set; }

        /// <summary>Job ID this task belongs to. </summary>
        public int JobID { get; private set; }


        #region ctor

        /// <summary>Create a new <see cref="JobTaskIdentifier"/> from the specified state. </summary>
        /// <param name="aState">Job task identifier state.</param>
        public JobTaskIdentifier(JobTaskIdentifierState aState)
            : this(
                aVesselID: aState.ImageStackIdentifier.VesselID,
                aScanDateTime: new ScanDateTime(aState.ImageStackIdentifier.ScanDateTime),
                aSwell: new Swell(aState.ImageStackIdentifier.Swell),
                aSwellSite: new SwellSite(aState.ImageStackIdentifier.SwellSite),
                aJobID: aState.JobID
            ) { }


        /// <summary>Construct a new <see cref="JobTaskIdentifier" />. </summary>
        /// <param name="aVesselID">Vessel id.</param>
        /// <param name="aScanDateTime">Scan date time. Can be null for uploaded images.</param>
        /// <param name="aSwell">Swell</param>
        /// <param name="aSwellSite">Swell site</param>
        /// <param name="aJobID">Job ID this task belongs to.</param>
        public JobTaskIdentifier(int aVesselID,
                                 ScanDateTime aScanDateTime,
                                 Swell aSwell,
                                 SwellSite aSwellSite,
                                 int aJobID)
            : this(new ScanVesselImageStackIdentifier(aVesselID, aScanDateTime, aSwell, aSwellSite), aJobID) {
        }


        /// <summary>Construct a new <see cref="JobTaskIdentifier" />. </summary>
        /// <param name="aIdentifier">Scan vessel image stack identifier.</param>
        /// <param name="aJobID">Job ID this task belongs to.</param>
        public JobTaskIdentifier(ScanVesselImageStackIdentifier aIdentifier, int aJobID) {
            // The identifier is required; the JobID alone cannot tell tasks within the same job
            // apart.
            SnAssert.NotNull(aIdentifier);

            ImageStackIdentifier = aIdentifier;
            JobID = aJobID;
        }
        #endregion


        /// <summary>To formatted string (for log messages). </summary>
        public override string ToString() {
            // The format is used in log messages, e.g. "JobID=42 " followed by the stack
            // identifier's own text.
            return "JobID={0} {1}".FormatSafe(JobID, ImageStackIdentifier);
        }
    }

    #region JobTaskIdentifierState

    /// <summary>
    ///     State of a <see cref="JobTaskIdentifier"/>.
    ///     </summary>
    [JsonObject]
    public class JobTaskIdentifierState {

        /// <summary>Job ID</summary>
        public int JobID;

        /// <summary>Scan vessel image stack identifier.</summary>
        public ScanVesselImageStackIdentifierState ImageStackIdentifier;

        /// <summary>Default constructor.</summary>
        [JsonConstructor]
        public JobTaskIdentifierState() { }

        /// <summary>Construct a new <see cref="JobTaskIdentifierState" />. </summary>
        /// <param name="identifier">task identifier.</param>
        public JobTaskIdentifierState(JobTaskIdentifier identifier) {
            JobID = identifier.JobID;
            // The identifier is turned back into its own state form so the object can be
            // serialized to JSON.
            ImageStackIdentifier = new ScanVesselImageStackIdentifierState(identifier.ImageStackIdentifier);
        }
    }
    #endregion
}
