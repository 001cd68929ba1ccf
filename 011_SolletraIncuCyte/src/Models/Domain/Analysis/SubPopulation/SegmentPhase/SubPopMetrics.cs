/*
 * Mutable record of per-image sub-population metrics. It holds the object count, area,
 * eccentricity and texture, plus mean, mean-integrated and total-integrated intensity for three
 * fluorescence channels and an optional gate. Every non-empty constructor ends in the full one:
 * the 15-value form passes a null gate, and the copy form reads every value from any
 * ISubPopMetrics, including its Gate. The preview grid reads these values and turns
 * ProcessedArea_umSq into a count per mm².
 */
using Solletra.BuiltInTypes;
using Solletra.IncuCyte.Models.Analysis.Metrics;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Newtonsoft.Json;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
	public class SubPopMetrics : ISubPopMetrics
	{
		/// <summary>
		/// Backing store for ProcessedArea_umSq. The parameterless constructor leaves it at its
		/// default until that property is assigned.
		/// </summary>
		private ImageAreaMicronsSq _processedArea_umSq;

		/// <summary>
		/// Creates empty metrics whose values are meant to be set through the property setters.
		/// </summary>
		public SubPopMetrics()
		{
		}

		/// <summary>
		/// Same as the full constructor, with no gate.
		/// </summary>
		public SubPopMetrics(int aCount, float aTotalArea_umSq, float aProcessedArea_umSq,
				float aMeanArea_umSq, float aMeanEccentricity, float aMeanTexture,
				float aMeanFLR1Intensity, float aMeanFLR1IntegratedIntensity, float aTotalFLR1Intensity,
				float aMeanFLR2Intensity, float aMeanFLR2IntegratedIntensity, float aTotalFLR2Intensity,
				float aMeanFLR3Intensity, float aMeanFLR3IntegratedIntensity, float aTotalFLR3Intensity)
			: this(aCount, aTotalArea_umSq, aProcessedArea_umSq,
				aMeanArea_umSq, aMeanEccentricity, aMeanTexture,
				aMeanFLR1Intensity, aMeanFLR1IntegratedIntensity, aTotalFLR1Intensity,
				aMeanFLR2Intensity, aMeanFLR2IntegratedIntensity, aTotalFLR2Intensity,
				aMeanFLR3Intensity, aMeanFLR3IntegratedIntensity, aTotalFLR3Intensity, null)
		{ }

		/// <summary>
		/// The aTotalFLRnIntensity parameters are stored in TotalFLRnIntegratedIntensity_au.
		/// Positional order must match the parameter list exactly, because every intensity is a
		/// float and a swap would compile without error.
		/// </summary>
		public SubPopMetrics(int aCount, float aTotalArea_umSq, float aProcessedArea_umSq,
			float aMeanArea_umSq, float aMeanEccentricity, float aMeanTexture,
			float aMeanFLR1Intensity, float aMeanFLR1IntegratedIntensity, float aTotalFLR1Intensity,
			float aMeanFLR2Intensity, float aMeanFLR2IntegratedIntensity, float aTotalFLR2Intensity,
			float aMeanFLR3Intensity, float aMeanFLR3IntegratedIntensity, float aTotalFLR3Intensity,
			SubPopGate aGate)
		{
			Count = aCount;
			TotalArea_umSq = aTotalArea_umSq;
			ProcessedArea_umSq = aProcessedArea_umSq;
			MeanArea_umSq = aMeanArea_umSq;
			MeanEccentricity = aMeanEccentricity;
			MeanTexture_au = aMeanTexture;
			MeanFLR1Intensity_au = aMeanFLR1Intensity;
			MeanFLR1IntegratedIntensity_au = aMeanFLR1IntegratedIntensity;
			TotalFLR1IntegratedIntensity_au = aTotalFLR1Intensity;
			MeanFLR2Intensity_au = aMeanFLR2Intensity;
			MeanFLR2IntegratedIntensity_au = aMeanFLR2IntegratedIntensity;
			TotalFLR2IntegratedIntensity_au = aTotalFLR2Intensity;
			MeanFLR3Intensity_au = aMeanFLR3Intensity;
			MeanFLR3IntegratedIntensity_au = aMeanFLR3IntegratedIntensity;
			TotalFLR3IntegratedIntensity_au = aTotalFLR3Intensity;
			Gate = aGate;
		}

		/// <summary>
		/// Copies each value from another metrics instance. The gate is assigned as the same object
		/// the source holds, not a new one.
		/// </summary>
		public SubPopMetrics(ISubPopMetrics m)
			: this(m.Count, m.TotalArea_umSq, m.ProcessedArea_umSq,
				m.MeanArea_umSq, m.MeanEccentricity, m.MeanTexture_au,
				m.MeanFLR1Intensity_au, m.MeanFLR1IntegratedIntensity_au, m.TotalFLR1IntegratedIntensity_au,
				m.MeanFLR2Intensity_au, m.MeanFLR2IntegratedIntensity_au, m.TotalFLR2IntegratedIntensity_au,
				m.MeanFLR3Intensity_au, m.MeanFLR3IntegratedIntensity_au, m.TotalFLR3IntegratedIntensity_au, m.Gate)
		{ }

		public int Count { get; set; }
		public float TotalArea_umSq { get; set; }
		public float MeanArea_umSq { get; set; }
		public float MeanEccentricity { get; set; }
		public float MeanTexture_au { get; set; }

		public float MeanFLR1Intensity_au { get; set; }
		public float MeanFLR1IntegratedIntensity_au { get; set; }
		public float TotalFLR1IntegratedIntensity_au { get; set; }

		public float MeanFLR2Intensity_au { get; set; }
		public float MeanFLR2IntegratedIntensity_au { get; set; }
		public float TotalFLR2IntegratedIntensity_au { get; set; }

		public float MeanFLR3Intensity_au { get; set; }
		public float MeanFLR3IntegratedIntensity_au { get; set; }
		public float TotalFLR3IntegratedIntensity_au { get; set; }
		public SubPopGate Gate { get; set; }

		/// <summary>
		/// The only property held through a wrapper: the setter wraps the float in
		/// ImageAreaMicronsSq, and the getter returns that wrapper's Value.
		/// </summary>
		public float ProcessedArea_umSq
		{
			get { return _processedArea_umSq.Value; }
			set { _processedArea_umSq = new ImageAreaMicronsSq(value); }
		}

	}
}
