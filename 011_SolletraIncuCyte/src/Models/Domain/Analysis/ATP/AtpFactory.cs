/*
 * Builds the runtime objects that ATP processing needs from an ATP proc def and job. These are a
 * task processor config carrying one segmentation config per color, a job task spec, and the
 * channel metric providers that turn results into metrics.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP
{
    public class AtpFactory : JobTypeFactory
    {
        public override TaskProcessorConfig CreateTaskProcessorConfig(
            ProcDef pd,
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
            // A proc def of another type makes p null, and that null is passed on unchanged to the
            // color config helpers and the config constructor.
            var p = pd as AtpProcDef;

            // Each color config is derived from the proc def together with the objective, vessel
            // type, acquisition type and wide-mode flag, and both are handed to
            // AtpTaskProcessorConfig.
            ColorSegmentChannelConfig c1 = GetColor1Config(p, o, vt, at, wideMode);
            ColorSegmentChannelConfig c2 = GetColor2Config(p, o, vt, at, wideMode);

            return new AtpTaskProcessorConfig(v, p, size, c1, c2, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
        }

        public override JobTaskSpec CreateTaskSpec(
                IScanVesselImageFactory sviFactory,
            IJobImageFactory jiFactory,
                ImageAnalysisJobTaskSpecState state,
        bool rejectInjectedImages,
        int parentJobId)
        {
            return new AtpJobTaskSpec(sviFactory, state, rejectInjectedImages);
        }

        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(
            Job job,
                ProcDef pd,
            IncuCyteUserPreferences prefs)
        {
            // These are hard casts, so a non-ATP job or proc def throws InvalidCastException.
            // Because this is an iterator, that happens on first enumeration.
            var j = (AtpJob)job;
            var p = (AtpProcDef)pd;

            // The providers come out in a fixed order: phase (only when phase is analyzed), then
            // ratio, then color 1, then color 2. Without phase that gives three providers.
            if (p.AnalyzesPhase)
                yield return new AtpPhaseMetricProvider(j, p, prefs);

            // The plate map is fetched once and given only to the ratio provider.
            var map = job.Vessel.Documentation().GetMap(null);

            yield return new AtpRatioMetricProvider(j, p, prefs, map);
            yield return new AtpColorMetricProvider(AlysChannelTypeCode.C1.ToColorAlysChannelType(), j, p, prefs);
            yield return new AtpColorMetricProvider(AlysChannelTypeCode.C2.ToColorAlysChannelType(), j, p, prefs);
        }
    }
}
