/*
 * Bundles seven nullable min/max bound pairs for overlap objects: area, plus integrated and mean
 * intensity for channels C1, C2 and C3. Every pair is built with the same IAssertEditable, so one
 * owner governs whether any bound can be edited. OverlapFiltersState is the flat form with
 * fourteen public nullable fields. Its constructor reads each pair's Min.Value and Max.Value. The
 * OverlapFilters constructor that takes a state passes those fields back in the positional order
 * of the long constructor.
 */
using Solletra.BuiltInTypes.Floats.Asserts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class OverlapFilters
    {
        /// <summary>
        /// Passes null for all fourteen bounds, so every pair starts with no minimum and no
        /// maximum.
        /// </summary>
        public OverlapFilters(IAssertEditable aAssertEditable) : this(aAssertEditable, null, null, null, null, null, null, null, null, null, null, null, null, null, null)
        {

        }

        /// <summary>
        /// Arguments go by position, min then max for area, then C1 integrated, C1 mean, C2
        /// integrated, C2 mean, C3 integrated and C3 mean. All are float?, so a swapped pair would
        /// still compile but land in the wrong filter.
        /// </summary>
        public OverlapFilters(OverlapFiltersState aState, IAssertEditable aAssertEditable) :
            this(aAssertEditable, aState.MinArea, aState.MaxArea, aState.MinC1IntegratedIntensity, aState.MaxC1IntegratedIntensity,
                aState.MinC1MeanIntensity, aState.MaxC1MeanIntensity, aState.MinC2IntegratedIntensity, aState.MaxC2IntegratedIntensity,
                aState.MinC2MeanIntensity, aState.MaxC2MeanIntensity, aState.MinC3IntegratedIntensity, aState.MaxC3IntegratedIntensity,
                aState.MinC3MeanIntensity, aState.MaxC3MeanIntensity)
        {

        }

        /// <summary>
        /// Each optional bound defaults to null, so a caller can set only the bounds it needs, for
        /// example only aMinArea = 50 and leave the rest null.
        /// </summary>
        public OverlapFilters(IAssertEditable aAssertEditable, float? aMinArea = null, float? aMaxArea = null,
                        float? aC1IntegratedIntensityMin = null, float? aC1IntegratedIntensityMax = null,
                        float? aC1MeanIntensityMin = null, float? aC1MeanIntensityMax = null,
                        float? aC2IntegratedIntensityMin = null, float? aC2IntegratedIntensityMax = null,
                        float? aC2MeanIntensityMin = null, float? aC2MeanIntensityMax = null,
                        float? aC3IntegratedIntensityMin = null, float? aC3IntegratedIntensityMax = null,
                        float? aC3MeanIntensityMin = null, float? aC3MeanIntensityMax = null)
        {
            // Each pair gets the same aAssertEditable, so editability is shared and not tracked
            // per pair.
            Area = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinArea, aMaxArea);
            C1IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC1IntegratedIntensityMin, aC1IntegratedIntensityMax);
            C1MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC1MeanIntensityMin, aC1MeanIntensityMax);
            C2IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC2IntegratedIntensityMin, aC2IntegratedIntensityMax);
            C2MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC2MeanIntensityMin, aC2MeanIntensityMax);
            C3IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC3IntegratedIntensityMin, aC3IntegratedIntensityMax);
            C3MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC3MeanIntensityMin, aC3MeanIntensityMax);
        }

        /// <summary>
        /// The properties are get-only, so the pair objects are never replaced; bounds change only
        /// through the pairs themselves.
        /// </summary>
        public NullableFloatAssertEditableMinMaxPair Area { get; }
        public NullableFloatAssertEditableMinMaxPair C1IntegratedIntensity { get; }
        public NullableFloatAssertEditableMinMaxPair C1MeanIntensity { get; }
        public NullableFloatAssertEditableMinMaxPair C2IntegratedIntensity { get; }
        public NullableFloatAssertEditableMinMaxPair C2MeanIntensity { get; }
        public NullableFloatAssertEditableMinMaxPair C3IntegratedIntensity { get; }
        public NullableFloatAssertEditableMinMaxPair C3MeanIntensity { get; }
    }

    public class OverlapFiltersState
    {
        public OverlapFiltersState()
        {

        }

        /// <summary>
        /// Field-for-field inverse of the state constructor of OverlapFilters, so a round trip
        /// keeps every min and max in the same slot.
        /// </summary>
        public OverlapFiltersState(OverlapFilters val)
        {
            MinArea = val.Area.Min.Value;
            MaxArea = val.Area.Max.Value;
            MinC1IntegratedIntensity = val.C1IntegratedIntensity.Min.Value;
            MaxC1IntegratedIntensity = val.C1IntegratedIntensity.Max.Value;
            MinC1MeanIntensity = val.C1MeanIntensity.Min.Value;
            MaxC1MeanIntensity = val.C1MeanIntensity.Max.Value;
            MinC2IntegratedIntensity = val.C2IntegratedIntensity.Min.Value;
            MaxC2IntegratedIntensity = val.C2IntegratedIntensity.Max.Value;
            MinC2MeanIntensity = val.C2MeanIntensity.Min.Value;
            MaxC2MeanIntensity = val.C2MeanIntensity.Max.Value;
            MinC3IntegratedIntensity = val.C3IntegratedIntensity.Min.Value;
            MaxC3IntegratedIntensity = val.C3IntegratedIntensity.Max.Value;
            MinC3MeanIntensity = val.C3MeanIntensity.Min.Value;
            MaxC3MeanIntensity = val.C3MeanIntensity.Max.Value;
        }

        /// <summary>
        /// Public fields rather than properties; null means no bound was given.
        /// </summary>
        public float? MinArea;
        public float? MaxArea;
        public float? MinC1IntegratedIntensity;
        public float? MaxC1IntegratedIntensity;
        public float? MinC1MeanIntensity;
        public float? MaxC1MeanIntensity;
        public float? MinC2IntegratedIntensity;
        public float? MaxC2IntegratedIntensity;
        public float? MinC2MeanIntensity;
        public float? MaxC2MeanIntensity;
        public float? MinC3IntegratedIntensity;
        public float? MaxC3IntegratedIntensity;
        public float? MinC3MeanIntensity;
        public float? MaxC3MeanIntensity;
    }
}
