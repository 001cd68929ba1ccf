/*
 * Holds the nucleus measurements for one image and derives per-mm² and per-nucleus values on each
 * read. Every division goes through IcMath.MetricDivideByZeroBehavior. The constructor that copies
 * from a state object turns any stored float equal to the database back-fill default into NaN, so
 * back-filled metrics read as missing rather than as numbers. NucleusCount is copied unchanged.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus
{
	public class NtNucleusMetrics : INtNucleusMetrics, INtNucleusMetricsState, IChannelMetrics
	{
		private ImageAreaMicronsSq _processedArea_umSq;

		private NtNucleusMetrics()
		{
		}

		public NtNucleusMetrics(float aConfluence, float aMeanEccentricity, float aMeanIntensity, int aNucleusCount, float aProcessedArea_umSq, float aTotalIntegratedIntensity_au)
		{
			Confluence_Percent = aConfluence;
			MeanEccentricity = aMeanEccentricity;
			MeanIntensity = aMeanIntensity;
			NucleusCount = aNucleusCount;
			_processedArea_umSq = new ImageAreaMicronsSq(aProcessedArea_umSq);
			TotalIntegratedIntensity_au = aTotalIntegratedIntensity_au;
		}

		public NtNucleusMetrics(INtNucleusMetricsState source)
		{
			Confluence_Percent = GetMetricValueOrNaN(source.Confluence_Percent);
			MeanEccentricity = GetMetricValueOrNaN(source.MeanEccentricity);
			MeanIntensity = GetMetricValueOrNaN(source.MeanIntensity);
			NucleusCount = source.NucleusCount;
			ProcessedArea_umSq = GetMetricValueOrNaN(source.ProcessedArea_umSq);
			TotalIntegratedIntensity_au = GetMetricValueOrNaN(source.TotalIntegratedIntensity_au);
		}

		/// <summary>
		/// Compares through IcMath.FloatEquals rather than with ==.
		/// </summary>
		private float GetMetricValueOrNaN(float dbValue)
		{
			return IcMath.FloatEquals(dbValue, IncuCyteConstants.DB.AlysJobDB.MetricBackFillDefaultValue) ? float.NaN : dbValue;
		}

		public static NtNucleusMetrics Create(INtNucleusMetricsState source)
		{
			return source != null ? new NtNucleusMetrics(source) : null;
		}

		public int NucleusCount { get; set; }
		public int Count => NucleusCount;
		public float Confluence_Percent { get; set; }
		public float MeanEccentricity { get; set; }
		public float MeanIntensity { get; set; }

		public float ProcessedArea_umSq { get => _processedArea_umSq.Value; set => _processedArea_umSq = new ImageAreaMicronsSq(value); }
		public float TotalIntegratedIntensity_au { get; set; }

		/// <summary>
		/// Confluence percent divided by 100 is the covered fraction of each mm², and multiplying
		/// by 1,000,000 turns that into µm² per mm². Dividing by nuclei per mm² then gives µm² per
		/// nucleus. Example: 20% confluence with 400 nuclei per mm² gives 200,000 / 400 = 500 µm².
		/// </summary>
		public float MeanArea => IcMath.MetricDivideByZeroBehavior(Confluence_Percent / 100f * 1000f * 1000f, NucleusCount_mmSq);
		public float MeanIntegratedIntensity => IcMath.MetricDivideByZeroBehavior(TotalIntegratedIntensity_au, NucleusCount);

		public float NucleusCount_mmSq => IcMath.MetricDivideByZeroBehavior(NucleusCount, _processedArea_umSq.ToArea_mmSq().Value);
		public float TotalIntegratedIntensity_auPerMmSq => IcMath.MetricDivideByZeroBehavior(TotalIntegratedIntensity_au, _processedArea_umSq.ToArea_mmSq().Value);
	}
}
