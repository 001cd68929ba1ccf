/*
 * Shared factory for the chemotaxis job types. It turns a chemo proc def into a task processor
 * config with one color config per color channel, wraps saved state into a chemo task spec, and
 * yields the metric providers for a job. Phase providers come first, with a bottom-plane phase
 * provider added when the proc def's job type includes the bottom plane, followed by one provider
 * per analyzed core color channel.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
    {
    public abstract class ChemoFactory : JobTypeFactory
        {
        public override TaskProcessorConfig CreateTaskProcessorConfig(
            ProcDef pd, Objective o, IImageSiteVesselType vt, AcquisitionType? at,
            IJobVersion v, ImageSize size, Boolean wideMode, Int32 frameCount,
            Boolean wellMasked, JobEngineThreadCounts counts, Int32 sleepAfterLoadEx,
            String controllerSerialNum, String sysId, string pdExportXml)
            {
            // pd must be a ChemoProcDef. Otherwise the as-cast yields null and the member access
            // on the next line throws.
            var chemoPd = pd as ChemoProcDef;
            // Each color's config is keyed by that color's Top chemo image type code, whichever
            // chemo factory subclass is used. The AnalyzesColorN flag is passed through to
            // GetColorConfig.
            var configAlysColor1 = GetColorConfig(chemoPd.AnalyzesColor1, o, ScanVesselImageTypeCode.ChemoColor1Top, vt, at, wideMode);
            var configAlysColor2 = GetColorConfig(chemoPd.AnalyzesColor2, o, ScanVesselImageTypeCode.ChemoColor2Top, vt, at, wideMode);
            var configAlysColor3 = GetColorConfig(chemoPd.AnalyzesColor3, o, ScanVesselImageTypeCode.ChemoColor3Top, vt, at, wideMode);
            var chemoConfig = new ChemoTaskProcessorConfig(v, chemoPd, size, configAlysColor1, configAlysColor2, configAlysColor3, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
            return chemoConfig;
            }

        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, ImageAnalysisJobTaskSpecState state, Boolean rejectInjectedImages, int parentJobId)
            {
            return new ChemoJobTaskSpec(sviFactory.Services, state, rejectInjectedImages);
            }

        /// <summary>
        /// An iterator, so the casts and checks run only when the caller starts enumerating. A job
        /// or proc def that is not chemo then fails with an InvalidCastException.
        /// </summary>
        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs)
            {
            var myJob = (ChemoJob)job;
            var chemoPd = (ChemoProcDef)pd;
            if (chemoPd.AnalyzesPhase)
                {
                yield return new ChemoPhaseMetricProvider(myJob, chemoPd, prefs, (PhaseAlysChannelType)AlysChannelTypeCode.Phase.ToAlysChannelType());
                // For a dual-plane proc def that analyzes phase, this yields Phase, then
                // PhaseBottom, then the color providers.
                if (chemoPd.ChemoJobType.IncludeBottom)
                    yield return new ChemoPhaseMetricProvider(myJob, chemoPd, prefs, (PhaseBottomAlysChannelType)AlysChannelTypeCode.PhaseBottom.ToAlysChannelType());
                }

            // Yields one color provider per analyzed core color channel. If there are none, only
            // the phase providers, or nothing at all, come out.
            foreach (var analyzedCoreColorChannel in chemoPd.AnalyzedCoreColorChannels)
                yield return new ChemoColorMetricProvider(myJob, chemoPd, prefs, analyzedCoreColorChannel);
            }
        }
    }
