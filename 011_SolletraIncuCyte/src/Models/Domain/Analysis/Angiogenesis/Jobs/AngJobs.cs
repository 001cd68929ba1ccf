/*
 * Adapts the shared job classes to angiogenesis analysis: both types expose the base procedure
 * definition as an AngProcDef, and the wide spec turns that definition plus the vessel's objective
 * into a task processor config. The tube color channel is always configured, and a nucleus channel
 * is configured only when the definition turns nucleus analysis on.
 */
using System;
using Solletra;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Jobs;
using ProcDefNs = Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using CommonDomain = Solletra.IncuCyte.Models.Domain;
using Optics = Solletra.IncuCyte.Models.Devices.Optics;
using Images = Solletra.IncuCyte.Models.Domain.Images;
using Tasks = Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using SegmentColor = Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
    public class AngJobDetails : JobDetails
    {
        public AngJobDetails(AngJobDetailsState aState, Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageFactory aFactory) : base(aState, aFactory) { }

        /// <summary>
        /// Hides the base property with a cast, so reading it throws InvalidCastException if the
        /// state holds another kind of definition.
        /// </summary>
        new public AngProcDef ProcDef =>(AngProcDef) base.ProcDef;
    }

    public class AngJobWideSpec : StandardAlysJobWideSpec
    {
        public AngJobWideSpec(AngJobWideSpecState aState, Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageFactory aFactory) : base(aState, aFactory) { }

        new public AngProcDef ProcDef => (AngProcDef) base.ProcDef;

        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts, int sleepAfterLoadException_ms)
        {
            Optics.CubeColor lTubeCubeColor = ProcDef.TubeCubeColor;
            Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageTypeCode lTubeTypeCode = ProcDef.Cube.GetSinglePlaneColorImageType(lTubeCubeColor).TypeCode;
            Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelType lTubeChannelType = ProcDef.Cube.GetImageChannelType(lTubeCubeColor);
            // The segmentation settings are looked up by the objective and the image type code
            // that the cube gives for the tube color.
            Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ColorSegmentChannelConfig lColorConfig = GetColorConfig(Vessel.OpticsConfig.Objective, lTubeTypeCode);

            // Stays null when nucleus analysis is off, and is then passed to the task config as
            // null.
            Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ColorSegmentChannelConfig lNuclColorConfig = null;
            if (ProcDef.NucleusOn)
            {
                Optics.CubeColor lNucleusCubeColor = ProcDef.NucleusCubeColor;
                Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageTypeCode lNucleusTypeCode = ProcDef.Cube.GetSinglePlaneColorImageType(lNucleusCubeColor).TypeCode;
                Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelType lNucleusChannelType = ProcDef.Cube.GetImageChannelType(lNucleusCubeColor);
                lNuclColorConfig = GetColorConfig(Vessel.OpticsConfig.Objective, lNucleusTypeCode);
            }

            // Thread counts and the sleep after a load exception are passed through unchanged,
            // alongside the job's version, identity and exported definition.
            return new Tasks.AngTaskProcessorConfig(Version, ProcDef, Vessel.ImageSize, lColorConfig, lNuclColorConfig, counts, sleepAfterLoadException_ms, ControllerSerialNumber, SystemIdentifier, ProcDefExportXml);
        }
    }
}
