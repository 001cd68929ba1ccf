/*
 * Builds the runtime pieces for an adherent subpopulation job. It produces a processor config that
 * bundles per-color segmentation configs with the typed proc def, a task spec, and the metric
 * providers for the phase channel and each analyzed color.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent
{
    public class AdherentSubPopFactory :
		JobTypeFactory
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
			// With the as-cast, a proc def of another type arrives as null in the color helpers
			// and the config. Each color config is derived from the same objective, vessel type,
			// acquisition type and wide-mode inputs.
			var lPdef = pd as AdherentSubPopProcDef;
			var color1Config = GetColor1Config(lPdef, o, vt, at, wideMode);
			var color2Config = GetColor2Config(lPdef, o, vt, at, wideMode);
            var color3Config = GetColor3Config(lPdef, o, vt, at, wideMode);
            return new AdherentSubPopTaskProcessorConfig(
				v, lPdef, size, color1Config, color2Config, color3Config, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
		}

		public override JobTaskSpec CreateTaskSpec(
			IScanVesselImageFactory sviFactory,
			IJobImageFactory jiFactory,
			ImageAnalysisJobTaskSpecState state,
			bool rejectInjectedImages,
			int parentJobId)
		{
			// Only the scan-vessel image factory, state and injected-image flag reach the spec.
			return new AdherentSubPopJobTaskSpec(sviFactory, state, rejectInjectedImages);
		}

		public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(
			Job job,
			ProcDef pd,
			IncuCyteUserPreferences prefs)
		{
			// Direct casts throw InvalidCastException for other job or proc def types, unlike the
			// as-cast used above.
			var typedJob = (AdherentSubPopJob)job;
			var typedPd = (AdherentSubPopProcDef)pd;

			// The phase provider comes first, then one provider per analyzed core color. For
			// example, phase plus C1 and C2 yields three providers. Nothing is built until the
			// sequence is enumerated.
			if (typedPd.AnalyzesPhase)
				yield return new SubPopPhaseMetricProvider(typedJob, typedPd, prefs);

			foreach (var channel in pd.AnalyzedCoreColorChannels)
				yield return new SubPopColorMetricProvider(channel, typedJob, typedPd, prefs);
		}
	}
}
