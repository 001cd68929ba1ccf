/*
 * Supplies phase channel metrics for basic analysis jobs to graphing. GetFundamentalMetrics yields
 * area, object count and eccentricity groups built from per-image phase metrics, and adds per-well
 * projections when the mode enables them. The default time plot offers only confluence, while the
 * old pre-custom list always throws. The histograms draw object areas and eccentricities over
 * every site of a vessel.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs {
	using System.Collections.Generic;
	using System.Linq;

	using Graphing;
	using Vessels;
	using Analysis;
	using AlysChannelTypes;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
	using ProcDefs;
	using Metrics;
	using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
	using UIs;

	public class BaPhaseMetricProvider: BaChannelMetricProvider<IPhaseObject, IPhaseMetrics>
	{
		public BaPhaseMetricProvider(BaJob j, BaProcDef pd, IncuCyteUserPreferences prefs):
			base(j, pd, prefs, AlysChannelTypeCode.Phase.ToAlysChannelType())
		{
		}
	
		public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
		{
			var metricDesc = GetDescriptionSet();

			var areaGroup = new FundamentalMetric().
				WithDescription(metricDesc).
				WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle).
				WithMetricType(MetricTypeCode.Area).
				WithMetricValue(MetricValue.Confluence, i => PhaseConfluence(i) / 100).
				WithMetricValue(MetricValue.Average, PhaseMeanArea).
				WithMetricValue(MetricValue.PerImage, PhaseTotalArea).
				WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

			// Projects onto the whole vessel area, so a confluence of 45% over 2,000,000 µm² gives
			// 900,000 µm².
			if(IncludeScaledPerWellValue)
				areaGroup = areaGroup.
					WithMetricValue(MetricValue.PerWellProjected, i => PhaseConfluence(i) / 100 * SwellAreaMicronsSq(Job));

			yield return areaGroup;

			var objectCountGroup = new FundamentalMetric().
				WithDescription(metricDesc).
				WithMetricChannel(Solletra.IncuCyte.Models.Domain.Graphing.MetricChannel.Phase, ProcDef.PhaseTitle).
				WithMetricType(MetricTypeCode.Count).
				WithMetricValue(MetricValue.PerImage, PhaseObjectCount).
				WithMetricValue(MetricValue.PerMmSq, i => PhaseObjectCount(i) / ProcessedArea_mmSq(i)).
				WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));
			if (MetricMode.IncludeScaledPerWellValue)
				objectCountGroup = objectCountGroup.WithMetricValue(MetricValue.PerWellProjected, i => float.IsNaN(PhaseObjectCount(i)) ? float.NaN : (int)(PhaseObjectCount(i) * ImageToSwellScaleFactor(Job)));
			yield return objectCountGroup;

			yield return new FundamentalMetric().
				WithDescription(metricDesc).
				WithMetricChannel(Solletra.IncuCyte.Models.Domain.Graphing.MetricChannel.Phase, ProcDef.PhaseTitle).
				WithMetricType(MetricTypeCode.Eccentricity).
				WithMetricValue(MetricValue.Average, PhaseMeanEccentricity).
				WithNormalizationMetrics();
		}

		float PhaseMeanEccentricity(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.MeanEccentricity); }
		float PhaseMeanArea(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.MeanArea); }
		float PhaseTotalArea(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.TotalArea); }
		float PhaseMeanBrightness(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.MeanBrightness); }
		float PhaseMeanEntropy(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.MeanEntropy); }
		float PhaseConfluence(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.Confluence_Percent); }
		float PhaseObjectCount(ScanVesselImageStackIdentifier i) { return GetMetric(i, m=>m.Count); }
		/// <summary>
		/// ProcessedArea is taken as µm² and converted to mm², which is the divisor used for
		/// density.
		/// </summary>
		float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i) { return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea).ToArea_mmSq().Value); }

		public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
		{
			// This provider only offers its metrics through the post-custom-metrics path, so any
			// call to the old path fails.
			throw new AttemptedToRetrieveOldTimeplotMetricsException();
		}

		public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
		{
			var phasedDescriptions = new MetricDescriptionSet(MetricMode, ProcDef.PhaseDescription);
			var phaseMetricGroup = CreateMetricTreeGroup(ProcDef.PhaseTitle, true);
			// The one default time plot metric is confluence, formatted with one decimal place.
			yield return new DelegateJobTimePlotMetric(
				phasedDescriptions.Confluence,
				"F1",
				Job,
				scanDateTime,
				UserPrefs,
				i => PhaseConfluence(i),
				phaseMetricGroup,
				true,
				phasedDescriptions.ConfluenceShort
				);
		}

		public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
		{
			var swellScanMin = new SwellSite(0);
			// Covers every site of the vessel, so a pattern with four images per site range gives
			// sites 0 through 3.
			var swellScanMax = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
			string phaseDescription = ProcDef.PhaseDescription;
			var phaseMetricGroup = CreateMetricTreeGroup(ProcDef.PhaseTitle, false);
			yield return new JobHistogramMetric(
				"{0} Area".FormatSafe(phaseDescription),
				"µm²",
				Job,
				scanDateTime,
				swellScanMin,
				swellScanMax,
				i => GetObjects(i).Select(o => o.Area),
				phaseMetricGroup
				);

			yield return new JobHistogramMetric(
				"{0} Eccentricity".FormatSafe(phaseDescription),
				"",
				Job,
				scanDateTime,
				swellScanMin,
				swellScanMax,
				i => GetObjects(i).Select(o => o.Eccentricity),
				phaseMetricGroup
				);
		}
	}
}
