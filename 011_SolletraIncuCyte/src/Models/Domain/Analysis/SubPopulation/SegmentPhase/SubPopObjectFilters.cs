/*
 * Holds the editable lower and upper bounds for nine object properties used in sub-population
 * filtering. These are area, eccentricity, texture, and mean and integrated intensity for each of
 * three fluorescence channels. Each property has one NullableFloatAssertEditableMinMaxPair, and
 * all nine share the same IAssertEditable. Every constructor ends in the one with optional
 * nullable bounds: the first passes nothing but nulls, the second copies saved state, and the
 * third accepts values directly.
 */
using Solletra.BuiltInTypes.Floats;
using Solletra.BuiltInTypes.Floats.Asserts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
	public class SubPopObjectFilters
	{
		/// <summary>
		/// Passes eighteen nulls, one minimum and one maximum per property, so every bound starts
		/// unset.
		/// </summary>
		public SubPopObjectFilters(IAssertEditable aAssertEditable)
		: this(aAssertEditable,
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?),
			default(float?), default(float?))
		{
		}

		/// <summary>
		/// Reads the bounds from saved state in the same min/max order as the full constructor.
		/// Because every argument is a float?, a misplaced pair would compile and silently swap
		/// bounds.
		/// </summary>
		public SubPopObjectFilters(SubPopObjectFiltersState aState, IAssertEditable aAssertEditable)
			: this(aAssertEditable,
				aState.MinArea_umSq, aState.MaxArea_umSq,
				aState.MinEccentricity, aState.MaxEccentricity,
				aState.MinTexture_au, aState.MaxTexture_au,
				aState.MinFLR1MeanIntensity_au, aState.MaxFLR1MeanIntensity_au,
				aState.MinFLR1IntegratedIntensity_au, aState.MaxFLR1IntegratedIntensity_au,
				aState.MinFLR2MeanIntensity_au, aState.MaxFLR2MeanIntensity_au,
				aState.MinFLR2IntegratedIntensity_au, aState.MaxFLR2IntegratedIntensity_au,
				aState.MinFLR3MeanIntensity_au, aState.MaxFLR3MeanIntensity_au,
				aState.MinFLR3IntegratedIntensity_au, aState.MaxFLR3IntegratedIntensity_au)
		{ }

		/// <summary>
		/// Any bound left out stays null.
		/// </summary>
		public SubPopObjectFilters(IAssertEditable aAssertEditable,
			float? aMinArea = null, float? aMaxArea = null,
			float? aMinEccentricity = null, float? aMaxEccentricity = null,
			float? aMinTexture = null, float? aMaxTexture = null,
			float? aMinFLR1MeanIntensity = null, float? aMaxFLR1MeanIntensity = null,
			float? aMinFLR1IntegratedIntensity = null, float? aMaxFLR1IntegratedIntensity = null,
			float? aMinFLR2MeanIntensity = null, float? aMaxFLR2MeanIntensity = null,
			float? aMinFLR2IntegratedIntensity = null, float? aMaxFLR2IntegratedIntensity = null,
			float? aMinFLR3MeanIntensity = null, float? aMaxFLR3MeanIntensity = null,
			float? aMinFLR3IntegratedIntensity = null, float? aMaxFLR3IntegratedIntensity = null
		)
		{
			// Every pair receives the same aAssertEditable, so all bounds share one editability
			// source.
			Area = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinArea, aMaxArea);
			Eccentricity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinEccentricity, aMaxEccentricity);
			Texture = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinTexture, aMaxTexture);

			FLR1MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinFLR1MeanIntensity, aMaxFLR1MeanIntensity);
			FLR1IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinFLR1IntegratedIntensity, aMaxFLR1IntegratedIntensity);

			FLR2MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinFLR2MeanIntensity, aMaxFLR2MeanIntensity);
			FLR2IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinFLR2IntegratedIntensity, aMaxFLR2IntegratedIntensity);

			FLR3MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinFLR3MeanIntensity, aMaxFLR3MeanIntensity);
			FLR3IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinFLR3IntegratedIntensity, aMaxFLR3IntegratedIntensity);
		}

		/// <summary>
		/// The pair objects are assigned only in the constructor; bounds change through the pairs
		/// themselves, not by replacing them.
		/// </summary>
		public NullableFloatAssertEditableMinMaxPair Area { get; private set; }
		public NullableFloatAssertEditableMinMaxPair Eccentricity { get; private set; }
		public NullableFloatAssertEditableMinMaxPair Texture { get; private set; }

		public NullableFloatAssertEditableMinMaxPair FLR1MeanIntensity { get; private set; }
		public NullableFloatAssertEditableMinMaxPair FLR1IntegratedIntensity { get; private set; }

		public NullableFloatAssertEditableMinMaxPair FLR2MeanIntensity { get; private set; }
		public NullableFloatAssertEditableMinMaxPair FLR2IntegratedIntensity { get; private set; }

		public NullableFloatAssertEditableMinMaxPair FLR3MeanIntensity { get; private set; }
		public NullableFloatAssertEditableMinMaxPair FLR3IntegratedIntensity { get; private set; }
	}
}
