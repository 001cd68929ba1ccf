/*
 * Turns a NeuroTrack processing definition into the processing objects a job needs: the task
 * processor config, the task duration estimate, the task spec and the channel metric providers.
 * Each method takes the base ProcDef or Job and casts it to the NeuroTrack type, so callers must
 * pass NeuroTrack instances. The ProcDef's switches decide what is built. PhaseNeuritesOn,
 * ColorNeuritesOn and NucleusOn pick which color segment configs are filled and which metric
 * providers are yielded. The duration estimate also reads which colour channels are analysed for
 * neurites.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack
{
    /// <summary>
    /// Factory for NeuroTrack jobs; NtJobType.Factory hands out a new instance on each read.
    /// </summary>
    public class NtFactory : JobTypeFactory
    {
        #region Overridden
        /// <summary>
        /// Builds the NeuroTrack task processor config, with one color segment config for color
        /// neurites and one for the nucleus channel; a config stays null when its switch is off.
        /// </summary>
        public override TaskProcessorConfig CreateTaskProcessorConfig(ProcDef pd,
                                                                      Objective o,
                                                                      IImageSiteVesselType vt,
                                                                      AcquisitionType at,
                                                                      IJobVersion v,
                                                                      ImageSize size,
                                                                      bool wideMode,
                                                                      int frameCount,
                                                                      bool wellMasked,
                                                                      JobEngineThreadCounts counts,
                                                                      int sleepAfterLoadEx,
                                                                      string controllerSerialNum,
                                                                      string sysId,
                                                                      string pdExportXml)
        {
            // The as-cast gives null if pd is not an NtProcDef, and the first member access on
            // procDef below would then throw, so pd must be an NtProcDef.
            NtProcDef procDef = pd as NtProcDef;

            ColorSegmentChannelConfig color1Config = GetColor1Config(procDef,
                                                                     o,
                                                                     vt,
                                                                     at,
                                                                     wideMode);
            ColorSegmentChannelConfig color2Config = GetColor2Config(procDef,
                                                                     o,
                                                                     vt,
                                                                     at,
                                                                     wideMode);

            //Get the configuration per color. Only one of these two color segmenation steps needs to be on.
            ColorSegmentChannelConfig cytoplasmConfig = null;
            ColorSegmentChannelConfig nucleusConfig = null;

            // The neurite color is resolved through the cube to the type code of its single-plane
            // color image, and that code selects the segment config for this objective, vessel
            // type, acquisition type and wide mode.
            if (procDef.ColorNeuritesOn)
            {
                CubeColor cc = procDef.NeuritesCubeColor;
                ScanVesselImageTypeCode code = procDef.Cube.GetSinglePlaneColorImageType(cc).TypeCode;
                var color = cc.ChannelType;
                cytoplasmConfig = GetColorConfig(true,
                                                 o,
                                                 code,
                                                 vt,
                                                 at,
                                                 wideMode);
            }

            // The nucleus config is built the same way from the nucleus cube color; if neurites
            // and nucleus use the same cube color, both configs come from the same image type
            // code.
            if (procDef.NucleusOn)
            {
                CubeColor cc = procDef.NucleusCubeColor;
                ScanVesselImageTypeCode code = procDef.Cube.GetSinglePlaneColorImageType(cc).TypeCode;
                var color = cc.ChannelType;
                nucleusConfig = GetColorConfig(true,
                                               o,
                                               code,
                                               vt,
                                               at,
                                               wideMode);
            }
            // The constructor takes the nucleus config before the neurite config, so
            // cytoplasmConfig ends up as ColorNeuriteChannelConfig and nucleusConfig as
            // NucleusChannelConfig; keep this order if either list changes.
            NtTaskProcessorConfig cfg = new NtTaskProcessorConfig(v,
                                                                  procDef,
                                                                  size,
                                                                  nucleusConfig,
                                                                  cytoplasmConfig,
                                                                  counts,
                                                                  sleepAfterLoadEx,
                                                                  controllerSerialNum,
                                                                  sysId,
                                                                  pdExportXml);

            return cfg;
        }

        /// <summary>
        /// Only the C1 and C2 neurite flags and the phase neurite switch go into the estimate, so
        /// whether channel 3 is analysed for neurites does not change the result.
        /// </summary>
        public override TaskDurationEstimatorSpec CreateTaskDurationEstimatorSpec(ImageSize imageSize, ProcDef procDef)
        {
            NtProcDef pd = procDef as NtProcDef;
            return TaskDurationEstimatorSpec.CreateNT(imageSize, pd.IsC1AnalyzedNeurites, pd.IsC2AnalyzedNeurites, pd.PhaseNeuritesOn);
        }

        /// <summary>
        /// Wraps the image factory, the saved spec state and the reject-injected-images flag in a
        /// NeuroTrack task spec.
        /// </summary>
        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages, int parentJobId)
        {
            return new NtJobTaskSpec(sviFactory, state, rejectInjectedImages);
        }

        /// <summary>
        /// Lazy iterator, so the casts to NtJob and NtProcDef run on the first MoveNext and not at
        /// the call; a wrong type throws InvalidCastException only then.
        /// </summary>
        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job,
                                                                                        ProcDef pd,
                                                                                        IncuCyteUserPreferences prefs)
        {
            NtJob j = (NtJob)job;
            NtProcDef p = (NtProcDef)pd;

            // Providers come out in a fixed order, phase then color then nucleus, one for each
            // switch that is on; with all three off the sequence is empty.
            if (p.PhaseNeuritesOn)
            {
                yield return new NtPhaseMetricProvider(j, p, prefs);
            }

            if (p.ColorNeuritesOn)
            {
                yield return new NtColorMetricProvider(j, p, prefs);
            }

            if (p.NucleusOn)
            {
                yield return new NtNucleusMetricProvider(j, p, prefs);
            }
        }
        #endregion
    }
}
