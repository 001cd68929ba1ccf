/*
 * Supplies the spheroid invasion versions of the job-type objects: the task processor
 * configuration, the per-image task spec and the channel metric providers. Each method turns its
 * general arguments into the invasion-specific types, so callers must pass invasion jobs and
 * processing definitions. The processor configuration takes its two color-channel settings from
 * the inherited GetColor1Config and GetColor2Config helpers. Metric providers are yielded lazily
 * in a fixed order, phase first and then colors.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IO;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion
{
    public class SphInvFactory : JobTypeFactory
    {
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
            // The as-cast gives null instead of throwing when pd is some other type; the optics,
            // vessel type, acquisition and wide-mode arguments only feed the color-channel lookups
            // below.
            var typedPd = pd as SphInvProcDef;
            var color1 = GetColor1Config(typedPd, o, vt, at, wideMode);
            var color2 = GetColor2Config(typedPd, o, vt, at, wideMode);
            // Only the Color1 and Color2 configurations are built here; the other arguments pass
            // straight through to SphInvTaskProcessorConfig.
            return new SphInvTaskProcessorConfig(v,
                                                         typedPd,
                                                         wellMasked,
                                                         size,
                                                         color1,
                                                         color2,
                                                         counts,
                                                         sleepAfterLoadEx,
                                                         controllerSerialNum,
                                                         sysId,
                                                         pdExportXml);
        }

        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory,
                                                   IJobImageFactory jiFactory,
                                                   ImageAnalysisJobTaskSpecState state,
                                                   bool rejectInjectedImages,
                                                   int parentJobId)
        {
            // The spec takes only the scan-vessel image factory, the saved state and the reject
            // flag.
            return new SphInvJobTaskSpec(sviFactory, state, rejectInjectedImages);
        }

        /// <summary>
        /// Because this is an iterator, the casts below run on the first MoveNext and not when the
        /// method is called, so a job or definition of another type throws InvalidCastException
        /// during enumeration.
        /// </summary>
        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job,
                                                                                        ProcDef pd,
                                                                                        IncuCyteUserPreferences prefs)
        {
            var sphJob = (SphInvJob)job;
            var sphPd = (SphInvProcDef)pd;
            ChannelMetricProvider metricProvider;
            // The phase provider comes first when phase is analyzed, followed by one color
            // provider per entry of AnalyzedCoreColorChannels in that order. For example, phase on
            // with two core color channels gives three providers, and phase off with no core
            // channels gives an empty sequence.
            if (sphPd.AnalyzesPhase)
            {
                metricProvider = new SphInvPhaseMetricProvider(sphJob, sphPd, prefs);
                yield return metricProvider;
            }
            foreach (var type in sphPd.AnalyzedCoreColorChannels)
            {
                metricProvider = new SphInvColorMetricProvider(type, sphJob, sphPd, prefs);
                yield return metricProvider;
            }
        }
 
    }
}
