/*
 * Turns a stored Organoid QC task spec into a runnable OqcTask, and links OqcJob to its persisted
 * OqcJobState. GetProcessingTask builds a brightfield single-plane image and a brightfield z-max
 * image from the spec's identifier and the injected factory's services, then wraps both in the
 * task. OqcJob.ToJobState and OqcJobState.ToJob convert in opposite directions, so a saved state
 * rebuilds a job from that state and a vessel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Jobs
{
    public class OqcJobTaskSpec : JobTaskSpec
    {
        private IScanVesselImageFactory ImageFactory;

        public OqcJobTaskSpec(
            IScanVesselImageFactory aImageFactory,
            ImageAnalysisJobTaskSpecState aState,
            bool aRejectsInjectedImages)
            : base(aState, aState.Identifier, aRejectsInjectedImages)
        {
            // The factory must be present because GetProcessingTask reads its Services for each
            // image it creates.
            SnAssert.NotNull(aImageFactory);
            ImageFactory = aImageFactory;
        }
        
        //-----

        public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd)
        {
            var cct = IncuCyteConstants.PatientIORetrySpec;

            // The single-plane image needs the identifier as an IScanVesselImageStackIdentifier,
            // so a spec whose identifier is another type fails here with an InvalidCastException.
            var bfImage = new BrightFieldSinglePlaneImage(this.ImageFactory.Services,
                (IScanVesselImageStackIdentifier)Identifier,
                cct,
                null);

            var bfZMaxImage = new BrightFieldZMaxImage(this.ImageFactory.Services,
                Identifier,
                cct,
                null);

            // The task takes the spec's RejectsInjectedImages flag as it is.
            return new OqcTask(
                Identifier,
                bfImage,
                bfZMaxImage,
                this.RejectsInjectedImages);
            }
        }

    public class OqcJob : JobSinglePlaneAnalysis
        {
        public OqcJob(ILoadedJobServices aServices,
            OqcJobState aState,
            Scans.ScanVessel aScanVessel)
            : base(aServices, aState, aScanVessel, null)
            {
            }

        public override JobState ToJobState()
            {
            return new OqcJobState(this);
            }
        }

    public class OqcJobState : JobState
        {
        public OqcJobState()
            {}

        public OqcJobState(OqcJob j)
            : base(j)
            {
            }

        /// <summary>
        /// The parent job state plays no part; the job is rebuilt from this state and the given
        /// vessel alone.
        /// </summary>
        public override Job ToJob(ILoadedJobServices services, Scans.ScanVessel scanVessel, JobState parentJobState)
            {
            return new OqcJob(services, this, scanVessel);
            }
        }
    }
