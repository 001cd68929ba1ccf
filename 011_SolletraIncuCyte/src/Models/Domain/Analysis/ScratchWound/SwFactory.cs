/*
 * Supplies scratch wound job objects: a task processor config holding three color channel configs,
 * and the metric providers for one job. Task specs are not built here; CreateTaskSpec always
 * throws, so scratch wound tasks have to be obtained another way. Metric providers are yielded
 * lazily, with the phase provider first.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound
{
    public class SwFactory : JobTypeFactory
    {
        public override TaskProcessorConfig CreateTaskProcessorConfig(
            ProcDef pd, Objective o,
            IImageSiteVesselType vt,
            AcquisitionType at,
            IJobVersion v, ImageSize size, bool wideMode, int frameCount, bool wellMasked, JobEngineThreadCounts counts,
            int sleepAfterLoadEx, string controllerSerialNum, string sysId, string pdExportXml)
        {
            // `as` gives null instead of throwing when pd is not an SwProcDef, and that value is
            // passed on to all three channel lookups.
            var p = pd as SwProcDef;
            var ch1Config = GetColor1Config(p, o, vt, at, wideMode);
            var ch2Config = GetColor2Config(p, o, vt, at, wideMode);
            var ch3Config = GetColor3Config(p, o, vt, at, wideMode);
            // The three channel configs are passed in fixed order 1, 2, 3 between the image size
            // and the thread counts.
            return new SwTaskProcessorConfig(
                v, p, size, ch1Config, ch2Config, ch3Config, counts, sleepAfterLoadEx,
                controllerSerialNum, sysId, pdExportXml);
        }
        
         public override JobTaskSpec CreateTaskSpec(
             IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory,
             ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages, int parentJobId)
         {
             // This always throws, whatever the arguments.
             throw new SwNotImplementedException(
                 "Scratch Wound should not take this route for getting Task Spec - See JobStore.GetSwTaskByTaskID()");
         }

        /// <summary>
        /// The casts run only when enumeration starts, so a wrong job or proc def type throws
        /// InvalidCastException then and not at the call. Two analyzed color channels give three
        /// providers: phase, then one per channel in order.
        /// </summary>
        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Domain.Jobs.Job job, ProcDef pd,
            IncuCyteUserPreferences prefs) {
            var j = (SwJob)job;
            var p = (SwProcDef)pd;
            yield return new SwPhaseMetricProvider(j, p, prefs);
            foreach (var ct in p.AnalyzedCoreColorChannels) {
                yield return new SwColorMetricProvider(ct, j, p, prefs);
            }
        }
    }
}
