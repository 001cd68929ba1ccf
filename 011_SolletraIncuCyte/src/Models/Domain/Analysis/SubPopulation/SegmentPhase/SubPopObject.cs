/*
 * JSON-mapped record of one segmented object: its index, gating pass flag, gate, area,
 * eccentricity, texture, and mean and integrated intensity for three fluorescence channels.
 * Deserialization uses the parameterless constructor and then sets each marked property.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using VelveVo.Processing;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
	[JsonObject]
	public class SubPopObject : ISubPopObject
	{
		[JsonConstructor]
		public SubPopObject()
		{
		}

		/// <summary>
		/// aIndex0 is stored as Index.
		/// </summary>
		public SubPopObject(int aIndex0, bool aPassed,
			SubPopGate aGate, float aArea, float aEccentricity, float aTexture,
			float aFLR1MeanIntensity, float aFLR1IntegratedIntensity,
			float aFLR2MeanIntensity, float aFLR2IntegratedIntensity,
			float aFLR3MeanIntensity, float aFLR3IntegratedIntensity)
		{
			Index = aIndex0;
			Passed = aPassed;
			Gate = aGate;
			Area = aArea;
			Eccentricity = aEccentricity;
			Texture = aTexture;
			FLR1MeanIntensity = aFLR1MeanIntensity;
			FLR1IntegratedIntensity = aFLR1IntegratedIntensity;
			FLR2MeanIntensity = aFLR2MeanIntensity;
			FLR2IntegratedIntensity = aFLR2IntegratedIntensity;
			FLR3MeanIntensity = aFLR3MeanIntensity;
			FLR3IntegratedIntensity = aFLR3IntegratedIntensity;
		}

		[JsonProperty]
		public int Index { get; set; }

		/// <summary>
		/// When false, the phase-mask tooltip begins with the filtered-out description.
		/// </summary>
		[JsonProperty]
		public bool Passed { get; set; }

		[JsonProperty]
		public float Area { get; set; }

		[JsonProperty]
		public SubPopGate Gate { get; set; }

		[JsonProperty]
		public float Eccentricity { get; set; }

		[JsonProperty]
		public float Texture { get; set; }

		[JsonProperty]
		public float FLR1MeanIntensity { get; set; }

		[JsonProperty]
		public float FLR1IntegratedIntensity { get; set; }

		[JsonProperty]
		public float FLR2MeanIntensity { get; set; }

		[JsonProperty]
		public float FLR2IntegratedIntensity { get; set; }

		[JsonProperty]
		public float FLR3MeanIntensity { get; set; }

		[JsonProperty]
		public float FLR3IntegratedIntensity { get; set; }
	}
}
