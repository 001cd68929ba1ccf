/*
 * Builds four ATP fundamental metrics for one job: ratio, area, count and eccentricity. Each is
 * tagged with the ATP channel, the processing definition's title and one shared description set.
 * Every value is a lambda run per image stack; it looks up that stack's ATPMetrics by scan
 * date-time, Swell and SwellSite, and turns a missing lookup into NaN. The corrected ratio and the
 * per-well projections are added only when the job's rules or the description mode allow them.
 * Area and count list other fundamental identifiers for normalization, and phase identifiers
 * appear only when the definition analyzes phase.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Rules;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
	public class AtpMetricProvider : AlysJobMetricProvider
	{
		private	AtpJob							Job;
		private MetricDescriptionMode				MetricMode;

		/// <summary>
		/// Only prefs and the job are asserted non-null; the mode is stored unchecked.
		/// </summary>
		public AtpMetricProvider(IncuCyteUserPreferences prefs, AtpJob j, MetricDescriptionMode aMode) : base(prefs)
		{
			SnAssert.NotNull(prefs, j);
			Job = j;
            MetricMode = aMode; 
		}

		/// <summary>
		/// This is an iterator, so nothing is built until enumeration, and each lambda reads the
		/// job's metrics only when a value is asked for.
		/// </summary>
		public IEnumerable<FundamentalMetric> GetFundamentalAtpMetrics()
		{
			var	metricDesc						= GetAtpDescriptionSet();

            var ratioMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, Job.ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Ratio)
                .WithMetricValue(MetricValue.UncorrectedRatio, a => AtpUncorrectedRatio(a))
                .WithNormalizationMetrics();
            // The uncorrected ratio is always present, while the corrected one is attached only
            // when the rules for this job don't hide it.
            if (!ProcDefMetricRules.ShouldHideAtpCorrectedRatio(Job))
                ratioMetric.WithMetricValue(MetricValue.CorrectedRatio, a => AtpCorrectedRatio(a));
            yield return ratioMetric;

            var areaMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, Job.ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, a => AtpConfluence(a) / 100f)
                .WithMetricValue(MetricValue.Average, a => AtpMeanArea(a))
                .WithMetricValue(MetricValue.PerImage, a => AtpTotalArea(a))
                .WithNormalizationMetrics(GetFundamentalAreaNormalizationIdentifiers());
            if (MetricMode.IncludeScaledPerWellValue)
                areaMetric = areaMetric.WithMetricValue(MetricValue.PerWellProjected, a => AtpConfluence(a) / 100f * SwellAreaMicronsSq(Job));
            yield return areaMetric;

            var countMetric = new FundamentalMetric()
				.WithDescription(metricDesc)
				.WithMetricChannel(MetricChannel.Atp, Job.ProcDef.AtpTitle)
				.WithMetricType(MetricTypeCode.Count)
				.WithMetricValue(MetricValue.PerImage, a => AtpObjectCount(a))
				.WithMetricValue(MetricValue.PerMmSq, a => AtpObjectCount(a) / ProcessedArea_mmSq(a))
                .WithNormalizationMetrics(GetFundamentalCountNormalizationIdentifiers());
            if (MetricMode.IncludeScaledPerWellValue)
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, a => float.IsNaN(AtpObjectCount(a)) ? float.NaN : (int)(AtpObjectCount(a) * ImageToSwellScaleFactor(Job)));
            yield return countMetric;

            yield return new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, Job.ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Eccentricity)
                .WithMetricValue(MetricValue.Average, a => AtpMeanEccentricity(a))
                .WithNormalizationMetrics();
        }

        /// <summary>
        /// Converts the vessel type's Swell area from mm² to µm² for the per-well area projection.
        /// </summary>
        private static float SwellAreaMicronsSq(AtpJob job)
		{
			return job.Vessel.VesselType().SwellArea_mmSq.ToMicronsSq().Value;
		}

		/// <summary>
		/// Area normalizes against ATP count, plus phase area and count when phase is analyzed, but
		/// never against ATP area itself.
		/// </summary>
		private IEnumerable<FundamentalMetricIdentifier>	GetFundamentalAreaNormalizationIdentifiers()
		{
			if (Job.ProcDef.AnalyzesPhase)
			{
				yield return AtpFundamentalIdentifiers.Phase.Area;
				yield return AtpFundamentalIdentifiers.Phase.Count;
			}
			yield return AtpFundamentalIdentifiers.Atp.Count;
		}

		/// <summary>
		/// Count mirrors the area list: it includes phase identifiers when phase is analyzed, then
		/// ATP area and never ATP count itself.
		/// </summary>
		private IEnumerable<FundamentalMetricIdentifier>	GetFundamentalCountNormalizationIdentifiers()
		{
			if (Job.ProcDef.AnalyzesPhase)
			{
				yield return AtpFundamentalIdentifiers.Phase.Area;
				yield return AtpFundamentalIdentifiers.Phase.Count;
			}
			yield return AtpFundamentalIdentifiers.Atp.Area;
		}

        private static float ImageToSwellScaleFactor(AtpJob job)
        {
            return job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
        }

		private MetricDescriptionSet	GetAtpDescriptionSet()
		{
			return new MetricDescriptionSet(MetricMode, Job.ProcDef.AtpDescription);
		}

		private float AtpMeanArea(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			return	null != m ? m.MeanArea : float.NaN;
		}

		private float AtpTotalArea(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			return	null != m ? m.TotalArea : float.NaN;
		}

		private float AtpUncorrectedRatio(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			return	null != m ? m.MeanATPRatio : float.NaN;
		}

		/// <summary>
		/// The lookup result, which may be null, goes straight to CalculateAtpCorrectedRatioMetric
		/// with no NaN check here.
		/// </summary>
		private float AtpCorrectedRatio(ScanVesselImageStackIdentifier i)
		{
			return new CalculateAtpCorrectedRatioMetric(Job, i, GetAtpMetrics(i)).Calculate();
		}

		private float AtpObjectCount(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			return	null != m ? m.Count : float.NaN;
		}

		private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			// ProcessedArea_umSq is wrapped as µm² and converted to mm² for the per-mm² count.
			return	null != m ? new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value : float.NaN;
		}

		private float AtpMeanEccentricity(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			return	null != m ? m.MeanEccentricity : float.NaN;
		}

		/// <summary>
		/// Every value helper goes through this lookup, and each one maps a null result to NaN
		/// itself.
		/// </summary>
		private ATPMetrics GetAtpMetrics(ScanVesselImageStackIdentifier i)
		{
			return	Job.GetAtpMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
		}

		private float AtpConfluence(ScanVesselImageStackIdentifier i)
		{
			var	m							= GetAtpMetrics(i);
			return	null != m ? m.Confluence_Percent : float.NaN;
		}
	}
}
