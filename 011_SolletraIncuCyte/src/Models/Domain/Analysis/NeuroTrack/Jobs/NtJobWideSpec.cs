/*
 * Builds the NeuroTrack task processor configuration for a job from its typed processing
 * definition and vessel. Color segmentation settings are made only for the neurite and nucleus
 * channels the definition switches on, and a channel that is off is passed as null. The
 * definition, vessel image size, version, controller identifiers and export XML all go into the
 * resulting config. A separate helper packs the image size and neurite flags into a task duration
 * estimate spec.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    public class NtJobWideSpec : StandardAlysJobWideSpec
    {
        public NtProcDef ProcDef
        {
            get
            {
                // Casting through object compiles against any base type, but it throws
                // InvalidCastException at run time if the stored definition is not an NtProcDef.
                return (NtProcDef)(object)base.ProcDef;
            }
        }

        public NtJobWideSpec(NtJobWideSpecState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
        }

        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts, int sleepAfterLoadException_ms)
        {
            ColorSegmentChannelConfig nucleusColorSegmentConfig = null;
            ColorSegmentChannelConfig neuriteColorSegmentConfig = null;

            if (ProcDef.ColorNeuritesOn)
            {
                CubeColor ncColor = ProcDef.NeuritesCubeColor;
                // The cube maps the chosen color to its single-plane image type, whose code picks
                // the segmentation config for the vessel's objective.
                ScanVesselImageTypeCode niTypeCode = ProcDef.Cube.GetSinglePlaneColorImageType(ncColor).TypeCode;
                ProcDef.Cube.GetImageChannelType(ncColor);
                neuriteColorSegmentConfig = GetColorConfig(Vessel.OpticsConfig.Objective, niTypeCode);
            }

            if (ProcDef.NucleusOn)
            {
                CubeColor ncColor = ProcDef.NucleusCubeColor;
                ScanVesselImageTypeCode niTypeCode = ProcDef.Cube.GetSinglePlaneColorImageType(ncColor).TypeCode;
                ProcDef.Cube.GetImageChannelType(ncColor);
                nucleusColorSegmentConfig = GetColorConfig(Vessel.OpticsConfig.Objective, niTypeCode);
            }

            return new NtTaskProcessorConfig(
                Version,
                ProcDef,
                Vessel.ImageSize,
                nucleusColorSegmentConfig,
                neuriteColorSegmentConfig,
                counts,
                sleepAfterLoadException_ms,
                ControllerSerialNumber,
                SystemIdentifier,
                ProcDefExportXml);
        }

        protected TaskDurationEstimatorSpec CreateTaskDurationEstimatorSpec()
        {
            return TaskDurationEstimatorSpec.CreateNT(
                Vessel.ImageSize,
                ProcDef.IsC1AnalyzedNeurites,
                ProcDef.IsC2AnalyzedNeurites,
                ProcDef.PhaseNeuritesOn);
        }
    }
}
