/*
 * Groups six min/max filter bounds for SSA objects: area, eccentricity, mean intensity, burst
 * rate, burst duration and burst strength. Each bound pair is a
 * NullableFloatAssertEditableMinMaxPair, and all six share the same IAssertEditable owner;
 * SsaEngDef passes itself. Bounds not supplied are null. The state constructor maps each saved
 * field to the matching position in the main constructor.
 */
using Solletra.BuiltInTypes.Floats.Asserts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor
{
    public class SsaObjectFilters
    {
        /// <summary>
        /// Supplies null for all twelve bounds, giving six pairs with neither minimum nor maximum
        /// set.
        /// </summary>
        public SsaObjectFilters(IAssertEditable aAssertEditable) : this(aAssertEditable, null, null, null, null, null, null, null,
            null, null, null, null, null) { }
        /// <summary>
        /// Reads every bound from aState, so aState must be non-null; burst duration is passed
        /// before burst strength to match the main constructor's parameter order.
        /// </summary>
        public SsaObjectFilters(SsaObjectFiltersState aState, IAssertEditable aAssertEditable) : this(aAssertEditable,
            aState.MinArea_umSq, aState.MaxArea_umSq, aState.MinEccentricity, aState.MaxEccentricity, aState.MinMeanIntensity_au, aState.MaxMeanIntensity_au
            , aState.MinBurstRate_min, aState.MaxBurstRate_min, aState.MinBurstDuration_sec, aState.MaxBurstDuration_sec, aState.MinBurstStrength_au,
            aState.MaxBurstStrength_au)
        {
        }

        public SsaObjectFilters(IAssertEditable aAssertEditable, float? aMinArea = null, float? aMaxArea = null, float? aMinEccentricity = null, float? aMaxEccentricity = null,
            float? aMinMeanIntensity = null, float? aMaxMeanIntensity = null, float? aMinBurstRate = null, float? aMaxBurstRate = null, 
            float? aMinBurstDuration = null, float? aMaxBurstDuration = null, float? aMinBurstStrength = null, float? aMaxBurstStrength = null)
        {
            // Every pair receives the same aAssertEditable owner together with its own minimum and
            // maximum.
            Area            = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinArea, aMaxArea);
            Eccentricity    = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinEccentricity, aMaxEccentricity);
            MeanIntensity   = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinMeanIntensity, aMaxMeanIntensity);
            BurstRate       = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinBurstRate, aMaxBurstRate);
            BurstDuration   = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinBurstDuration, aMaxBurstDuration);
            BurstStrength    = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinBurstStrength, aMaxBurstStrength);
        }

        public NullableFloatAssertEditableMinMaxPair Area { get; private set; }

        public NullableFloatAssertEditableMinMaxPair Eccentricity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair MeanIntensity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair BurstRate { get; private set; }

        public NullableFloatAssertEditableMinMaxPair BurstDuration { get; private set; }

        public NullableFloatAssertEditableMinMaxPair BurstStrength { get; private set; }
    }
}
