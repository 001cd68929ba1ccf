/*
 * Builds the Basic Analyzer's runtime pieces from a proc def. It assembles the task processor
 * configuration from optics, vessel, acquisition and host settings, creates the job task spec, and
 * creates one metric provider for each analyzed channel. Metric providers follow the same phase,
 * colors, overlap order used for image types.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer
{
    public class BaFactory : JobTypeFactory
    {
        /// <summary>
        /// The proc def is taken as a BaProcDef. Segment configs for color 1 and color 2 are
        /// derived from the objective, vessel type, acquisition type and wide mode, and then packed
        /// with the version, image size, well masking, thread counts and identity strings.
        /// </summary>
        public override TaskProcessorConfig CreateTaskProcessorConfig(
            ProcDef pd, Objective o, IImageSiteVesselType vt, AcquisitionType at, IJobVersion v, ImageSize size,
            bool wideMode, int frameCount, bool wellMasked,
            JobEngineThreadCounts counts, int sleepAfterLoadEx,
            string controllerSerialNum, string sysId,
            string pdExportXml)
        {
            var baPd = pd as BaProcDef;
            var c1Config = GetColor1Config(baPd, o, vt, at, wideMode);
            var c2Config = GetColor2Config(baPd, o, vt, at, wideMode);
            return new BaTaskProcessorConfig(v, baPd, wellMasked, size, c1Config, c2Config, counts, sleepAfterLoadEx,
                controllerSerialNum, sysId, pdExportXml);
        }

        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, 
            ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages,
            int parentJobId)
        {
            return new BaJobTaskSpec(sviFactory, state, rejectInjectedImages);
        }

        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs)
        {
            // These direct casts throw InvalidCastException for a non-Ba job or proc def. Because
            // this is an iterator, that happens on first enumeration, not when the method is
            // called.
            var j = (BaJob)job;
            var p = (BaProcDef)pd;

            //Phase
            if (pd.AnalyzesPhase)
            {
                yield return new BaPhaseMetricProvider(j, p, prefs);
            }

            //Colors
            foreach (var c in pd.AnalyzedCoreColorChannels)
            {
                yield return new BaColorMetricProvider(c, j, p, prefs);
            }

            //Overlap
            foreach (var o in pd.AnalyzedOverlapChannels)
            {
                yield return new BaOverlapMetricProvider(o, j, p, prefs);
            }
        }
    }
}
