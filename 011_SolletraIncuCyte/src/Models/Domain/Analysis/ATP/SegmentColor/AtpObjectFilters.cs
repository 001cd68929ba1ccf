/*
 * Groups the ATP object filters as seven min/max pairs: area, eccentricity, FRET mean and
 * integrated intensity, acceptor mean and integrated intensity, and ATP ratio. Each bound is an
 * optional float, where null means no limit. All pairs share one editability guard, passed in by
 * the owning engine definition. The three constructors all funnel into the full one: with no
 * limits, with limits unpacked from an AtpObjectFiltersState, or with explicit values.
 */
using Solletra.BuiltInTypes.Floats.Asserts;



namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor
    {
    public class AtpObjectFilters
        {
        /// <summary>
        /// Naming only aMinArea leaves every other bound at its default of null, so no filter is
        /// set.
        /// </summary>
        public AtpObjectFilters (IAssertEditable aAssertEditable) : this (aAssertEditable, aMinArea : null)
            {
            }

        /// <summary>
        /// State fields are passed by position, so their order must match the full constructor's
        /// parameter list exactly.
        /// </summary>
        public AtpObjectFilters (AtpObjectFiltersState aState, IAssertEditable aAssertEditable) : this (aAssertEditable, aState.MinArea_umSq, aState.MaxArea_umSq, aState.MinEccentricity, aState.MaxEccentricity, aState.MinFretMeanIntensity_au, aState.MaxFretMeanIntensity_au, aState.MinFretIntegratedIntensity_au, aState.MaxFretIntegratedIntensity_au, aState.MinAcceptorMeanIntensity_au, aState.MaxAcceptorMeanIntensity_au, aState.MinAcceptorIntegratedIntensity_au, aState.MaxAcceptorIntegratedIntensity_au, aState.MinATPRatio, aState.MaxATPRatio)
            {
            }

        public AtpObjectFilters (IAssertEditable aAssertEditable, float? aMinArea = null, float? aMaxArea = null, float? aMinEccentricity = null, float? aMaxEccentricity = null, float? aMinFretMeanIntensity = null, float? aMaxFretMeanIntensity = null, float? aMinFretIntegratedIntensity = null, float? aMaxFretIntegratedIntensity = null, float? aMinAcceptorMeanIntensity = null, float? aMaxAcceptorMeanIntensity = null, float? aMinAcceptorIntegratedIntensity = null, float? aMaxAcceptorIntegratedIntensity = null, float? aMinATPRatio = null, float? aMaxATPRatio = null)
            {
            // Each pair gets the same guard, so the pairs can be edited only while the owner can.
            Area = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinArea, aMaxArea);
            Eccentricity = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinEccentricity, aMaxEccentricity);

            FretMeanIntensity = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinFretMeanIntensity, aMaxFretMeanIntensity);
            FretIntegratedIntensity = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinFretIntegratedIntensity, aMaxFretIntegratedIntensity);

            AcceptorMeanIntensity = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinAcceptorMeanIntensity, aMaxAcceptorMeanIntensity);
            AcceptorIntegratedIntensity = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinAcceptorIntegratedIntensity, aMaxAcceptorIntegratedIntensity);

            ATPRatio = new NullableFloatAssertEditableMinMaxPair (aAssertEditable, aMinATPRatio, aMaxATPRatio);
            }

        public NullableFloatAssertEditableMinMaxPair Area { get; private set; }
        public NullableFloatAssertEditableMinMaxPair Eccentricity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair FretMeanIntensity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair FretIntegratedIntensity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair AcceptorMeanIntensity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair AcceptorIntegratedIntensity { get; private set; }

        public NullableFloatAssertEditableMinMaxPair ATPRatio { get; private set; }
        }
    }
