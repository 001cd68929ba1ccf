/*
 * Builds the spheroid-growth objects that the job framework requests from a JobTypeFactory: a task
 * processor config, a task spec and per-channel metric providers. For the processor config, it
 * takes two color configs from the inherited GetColor1Config and GetColor2Config and bundles them
 * with the run settings. The metric providers need the job and procedure definition to be spheroid
 * types.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth
{
    public class SphFactory : JobTypeFactory
    {
        public override TaskProcessorConfig CreateTaskProcessorConfig(ProcDef pd, Objective o, IImageSiteVesselType vt, AcquisitionType at,
                                                                      IJobVersion v, ImageSize size, bool wideMode, int frameCount, bool wellMasked, JobEngineThreadCounts counts,
                                                                      int sleepAfterLoadEx, string controllerSerialNum, string sysId, string pdExportXml)
        {
            // The as cast gives null instead of throwing when pd is not a SphProcDef, and that
            // value still reaches both color lookups and the config.
            var sph = pd as SphProcDef;
            var c1 = GetColor1Config(sph, o, vt, at, wideMode);
            var c2 = GetColor2Config(sph, o, vt, at, wideMode);
            return new SphTaskProcessorConfig(v, sph, wellMasked, size, c1, c2, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
        }

        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages, int parentJobId)
        {
            return new SphJobTaskSpec(sviFactory, state, rejectInjectedImages);
        }

        /// <summary>
        /// This is an iterator, so the casts below run only when the caller starts enumerating; a
        /// job or definition of the wrong type throws InvalidCastException at that point.
        /// </summary>
        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs)
        {
            var sph = (SphJob) job;
            var sphpd = (SphProcDef)pd;

            // The bright-field provider comes first, then one color provider per analyzed core
            // channel, in that collection's order; with bright field analyzed and two color
            // channels, three providers are yielded.
            if (sphpd.AnalyzesBrightField)
            { yield return new SphPhaseMetricProvider(sph, sphpd, prefs); }
            foreach (var item in sphpd.AnalyzedCoreColorChannels)
            { yield return new SphColorMetricProvider(item, sph, sphpd, prefs); }
        }
    }
}
