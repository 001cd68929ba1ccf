/*
 * Holds the filter bounds for bright-field spheroid objects as eight
 * NullableFloatAssertEditableMinMaxPair values. They cover area, integrated and mean intensity for
 * each of three colours, and eccentricity. Every pair is built with the same IAssertEditable
 * instance. All three constructors end up in the full constructor: one passes null for every
 * bound, one unpacks a saved SphBrightFieldObjectFiltersState, and the full one takes each bound
 * directly.
 */
using Solletra.BuiltInTypes.Floats.Asserts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
    public class SphBrightFieldObjectFilters
    {
        /// <summary>
        /// Passes null for all sixteen bounds, so every pair starts with both ends null; this is
        /// the same as relying on the optional defaults.
        /// </summary>
        public SphBrightFieldObjectFilters(IAssertEditable aAssertEditable)
            : this(aAssertEditable, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null) 
        { }

        /// <summary>
        /// Copies the bounds from a saved state in the full constructor's parameter order. aState
        /// must not be null, because its members are read while the arguments are built.
        /// </summary>
        public SphBrightFieldObjectFilters(SphBrightFieldObjectFiltersState aState, IAssertEditable aAssertEditable)
            : this(
                aAssertEditable, 
                aState.MinArea, 
                aState.MaxArea, 
                aState.MinC1IntegratedIntensity, 
                aState.MaxC1IntegratedIntensity, 
                aState.MinC1MeanIntensity, 
                aState.MaxC1MeanIntensity, 
                aState.MinC2IntegratedIntensity, 
                aState.MaxC2IntegratedIntensity, 
                aState.MinC2MeanIntensity, 
                aState.MaxC2MeanIntensity, 
                aState.MinC3IntegratedIntensity, 
                aState.MaxC3IntegratedIntensity, 
                aState.MinC3MeanIntensity, 
                aState.MaxC3MeanIntensity, 
                aState.MinEccentricity, 
                aState.MaxEccentricity)
        { }    

        /// <summary>
        /// Parameter order is area, then for each colour the integrated-intensity min and max
        /// followed by the mean-intensity min and max, then eccentricity. Area and eccentricity put
        /// Min and Max first in their names, while the colour bounds put it last. Every parameter
        /// is a float?, so a swap still compiles.
        /// </summary>
        public SphBrightFieldObjectFilters(
            IAssertEditable aAssertEditable, 
            float? aMinArea = null, 
            float? aMaxArea = null, 
            float? aC1IntegratedIntensityMin = null, 
            float? aC1IntegratedIntensityMax = null, 
            float? aC1MeanIntensityMin = null, 
            float? aC1MeanIntensityMax = null, 
            float? aC2IntegratedIntensityMin = null, 
            float? aC2IntegratedIntensityMax = null, 
            float? aC2MeanIntensityMin = null, 
            float? aC2MeanIntensityMax = null, 
            float? aC3IntegratedIntensityMin = null, 
            float? aC3IntegratedIntensityMax = null, 
            float? aC3MeanIntensityMin = null, 
            float? aC3MeanIntensityMax = null, 
            float? aMinEccentricity = null, 
            float? aMaxEccentricity = null)
        {
            Area = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinArea, aMaxArea);
            C1IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC1IntegratedIntensityMin, aC1IntegratedIntensityMax);
            C1MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC1MeanIntensityMin, aC1MeanIntensityMax);
            C2IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC2IntegratedIntensityMin, aC2IntegratedIntensityMax);
            C2MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC2MeanIntensityMin, aC2MeanIntensityMax);
            C3IntegratedIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC3IntegratedIntensityMin, aC3IntegratedIntensityMax);
            C3MeanIntensity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aC3MeanIntensityMin, aC3MeanIntensityMax);
            Eccentricity = new NullableFloatAssertEditableMinMaxPair(aAssertEditable, aMinEccentricity, aMaxEccentricity);
        }

        /// <summary>
        /// The pair references are assigned only in the constructor; a bound is changed through the
        /// pair object itself.
        /// </summary>
        public NullableFloatAssertEditableMinMaxPair Area { get; private set; }
        public NullableFloatAssertEditableMinMaxPair C1IntegratedIntensity { get; private set; }
        public NullableFloatAssertEditableMinMaxPair C1MeanIntensity { get; private set; }
        public NullableFloatAssertEditableMinMaxPair C2IntegratedIntensity { get; private set; }
        public NullableFloatAssertEditableMinMaxPair C2MeanIntensity { get; private set; }
        public NullableFloatAssertEditableMinMaxPair C3IntegratedIntensity { get; private set; }
        public NullableFloatAssertEditableMinMaxPair C3MeanIntensity { get; private set; }
        public NullableFloatAssertEditableMinMaxPair Eccentricity { get; private set; }
    }
}
