namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using Analysis.ProcDefs;
    using Devices;
    using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
    using Images;

    /// <summary>
    ///     Your basic <see cref="JobTaskSpec" /> and <see cref="JobTask" />.
    ///     </summary>
    public abstract class JobTaskSpec {

        /// <summary>
        ///     The remaining job task count relative to when this job task was created, which can be
        ///     of use in implementing the appropriate engineering threads depending on accessible resource
        ///     constraints for different sized jobs
        ///     </summary>
        public int RemainingJobTaskCount { get; private set; }

        /// <summary>Device activity state for this task's statistics.</summary>
        public DeviceActivity DeviceStatusActivity { get; private set; }

        /// <summary>Identifies the specific task that is being run. </summary>
        public ScanVesselImageStackIdentifier Identifier { get; private set; }

        /// <summary>Rejects injected (i.e. manually-created) images.</summary>
        public bool RejectsInjectedImages { get; private set; }

        #region ctor

        /// <summary>
        ///     Specify all job task specification values.
        ///     </summary>
        /// <param name="aIdentifier">Identifies the specific task that is being run.</param>
        /// <param name="aRemainingJobTaskCount">Snapshot of the current remaining job task count.</param>
        /// <param name="aDeviceStatusActivity">
        ///     The current device activity at the time this spec is created. This snapshot 
        ///     will be used as the spec activity transitions.
        /// </param>
        /// <param name="aRejectsInjectedImages">True means rejects injected images.</param>
        protected JobTaskSpec(ScanVesselImageStackIdentifier aIdentifier,
                              int aRemainingJobTaskCount,
                              DeviceActivity aDeviceStatusActivity,
                              bool aRejectsInjectedImages) {
            // Both the identifier and the activity snapshot are required; the count and the flag
            // are value types and cannot be null.
            SnAssert.NotNull(aIdentifier, aDeviceStatusActivity);
            Identifier = aIdentifier;
            RemainingJobTaskCount = aRemainingJobTaskCount;
            DeviceStatusActivity = aDeviceStatusActivity;
            RejectsInjectedImages = aRejectsInjectedImages;
        }

        /// <summary>
        ///     Construct a new <see cref="JobTaskSpec"/> from the specified (all) specification states.
        ///     </summary>
        /// <param name="aState">Overall specification state.</param>
        /// <param name="aIdentifierState">Specific task identifier state.</param>
        /// <param name="aRejectsInjectedImages">(See property <see cref="RejectsInjectedImages"/>.)</param>
        protected JobTaskSpec(
            JobTaskSpecState aState, 
            ScanVesselImageStackIdentifierState aIdentifierState,
            bool aRejectsInjectedImages
        ) : this(
            new ScanVesselImageStackIdentifier(aIdentifierState), 
            aState.RemainingJobTaskCount,
            aState.DeviceActivity.ToDeviceActivity(),
            aRejectsInjectedImages
        ) { }

        #endregion

        /// <summary>Get the actual job task (as a base <see cref="JobTask" />).</summary>
        public abstract JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd);
    }

    #region ToState

    /// <summary>
    ///     Job task spec remaining state as it relates to the parent job overall work load (not task-scoped).
    ///     </summary>
    /// <remarks>
    ///     The idea here are that these job-wide-scoped values can be used to adapt or adjust device resource
    ///     allocation between long and short jobs. Do not put any task-scoped values here.
    ///     </remarks>
    public class JobTaskSpecState {

        /// <summary>(See doc: <see cref="JobTaskSpec.RemainingJobTaskCount"/>.) </summary>
        public int RemainingJobTaskCount;

        /// <summary>(See doc: <see cref="JobTaskSpec.DeviceStatusActivity"/>.) </summary>
        public DeviceActivityTypeCode DeviceActivity;

        #region ctor

        /// <summary>Default constructor (for use by deserialization).</summary>
        public JobTaskSpecState() { }
        #endregion
    }
    #endregion
}
