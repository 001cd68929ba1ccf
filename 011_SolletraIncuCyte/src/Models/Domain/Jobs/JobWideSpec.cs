/*
 * Holds the settings that apply to a whole job, built from a JobWideSpecState. The constructor
 * copies IDs, names and identifiers, wraps the version and vessel state in their spec types, and
 * converts the ProcDef state through the supplied scan vessel image factory. ToTaskProcessorConfig
 * reaches the job type's factory through ProcDef.JobType and has it build a processor config from
 * these values plus the caller's thread counts and sleep time. The task duration estimator spec
 * comes from the same factory on first read and is kept afterwards.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public class JobWideSpec {
        private TaskDurationEstimatorSpec _TaskDurationEstimatorSpec;

        public JobWideSpec(JobWideSpecState aState, 
            IScanVesselImageFactory aFactory) {
            SnAssert.NotNull(aState, aState.Vessel);
            this.ControllerSerialNumber = aState.ControllerSerialNumber;

            this.JobID = aState.JobID;
            this.JobName = aState.JobName;
            SystemIdentifier = aState.SystemIdentifier;
            this.Version = new JobVersion(aState.Version);

            Vessel = new JobWideVesselSpec(aState.Vessel);

            // A null ProcDef state leaves ProcDef null. ToTaskProcessorConfig and
            // TaskDurationEstimatorSpec both dereference ProcDef.JobType, so they need a spec that
            // was built with a ProcDef.
            ProcDef = aState.ProcDef == null? null : aState.ProcDef.ToProcDef(aFactory);

            this.ProcDefExportXml = aState.ProcDefExportXml;

            this.FrameCount = aState.FrameCount;

            this.ParentJobID = aState.ParentJobID;
        }

        public string ControllerSerialNumber { get; private set; }

        public string SystemIdentifier { get; private set; }

        public int JobID { get; private set; }

        public string JobName { get; private set; }

        public IJobVersion Version { get; private set; }

        public JobWideVesselSpec Vessel { get; private set; }

        public ProcDef ProcDef { get; private set; }

        public string ProcDefExportXml { get; private set; }

        public int FrameCount {get; private set;}

        /// <summary>
        /// Get-only auto property, so its value can only be assigned in the constructor.
        /// </summary>
        public int ParentJobID {get; }

        public virtual TaskProcessorConfig ToTaskProcessorConfig(
            JobEngineThreadCounts counts,
            int sleepAfterLoadException_ms) {
            var f = this.ProcDef.JobType.Factory;
            // Wraps the vessel's type in ImageSiteVesselTypeDerived so the factory gets the
            // IImageSiteVesselType it expects.
            var vt = new Images.Rules.ImageSiteVesselTypeDerived(this.Vessel.VesselType);
            // Arguments follow the factory signature in order. The literal false is wideMode, and
            // the acquisition type's AllWell flag is passed as wellMasked.
            var rVal = f.CreateTaskProcessorConfig(this.ProcDef, 
                this.Vessel.OpticsConfig.Objective,
                vt,
                this.Vessel.AcquisitionType,
                this.Version,
                this.Vessel.ImageSize,
                false,
                this.FrameCount,
                this.Vessel.AcquisitionType.AllWell,
                counts,
                sleepAfterLoadException_ms,
                ControllerSerialNumber,
                SystemIdentifier,
                ProcDefExportXml
                );
            return rVal;
        }

        public TaskDurationEstimatorSpec TaskDurationEstimatorSpec {
            get {
                // Created lazily on first read through the job type's factory, using the vessel
                // image size. Later reads return the same instance.
                if (_TaskDurationEstimatorSpec == null) {
                    this._TaskDurationEstimatorSpec = this.ProcDef.JobType.Factory.CreateTaskDurationEstimatorSpec(Vessel.ImageSize, this.ProcDef);
                }
                return _TaskDurationEstimatorSpec;
            }
        }
    }

    /// <summary>
    /// Plain field container read by the JobWideSpec constructor. The Vessel field must be set for
    /// a spec to be built, because its value is wrapped in JobWideVesselSpec.
    /// </summary>
    public class JobWideSpecState {
        public int JobID;
        public string JobName;
        public string ControllerSerialNumber;
        public string SystemIdentifier;
        public JobVersion Version;
        public Jobs.Processing.ProcessingJobs.Specs.JobWideVesselSpecState Vessel;
        public string ProcDefExportXml;
        public Analysis.ProcDefs.ProcDefState ProcDef;
        public int FrameCount;
        public int ParentJobID;

        /// <summary>
        /// Virtual, so a derived state can return a derived spec type.
        /// </summary>
        public virtual JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory) {
            return new JobWideSpec(this, factory);
        }
    }
}
