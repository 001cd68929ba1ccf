/*
 * Plain saved form of the ATP object filters: fourteen nullable floats, a min and a max for each
 * of the seven measures. A null field means that bound is not set. One constructor copies the
 * bounds out of a live AtpObjectFilters, and the AtpObjectFilters state constructor reads these
 * fields back in the same order.
 */
using Solletra.BuiltInTypes.Floats.Asserts;



namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor
    {
    public class AtpObjectFiltersState
        {
        /// <summary>
        /// Area is in square micrometres, and the intensity bounds below are in arbitrary units.
        /// </summary>
        public float? MinArea_umSq = null;
        public float? MaxArea_umSq = null;

        public float? MinEccentricity = null;
        public float? MaxEccentricity = null;

        public float? MinFretMeanIntensity_au = null;
        public float? MaxFretMeanIntensity_au = null;

        public float? MinFretIntegratedIntensity_au = null;
        public float? MaxFretIntegratedIntensity_au = null;

        public float? MinAcceptorMeanIntensity_au = null;
        public float? MaxAcceptorMeanIntensity_au = null;

        public float? MinAcceptorIntegratedIntensity_au = null;
        public float? MaxAcceptorIntegratedIntensity_au = null;

        public float? MinATPRatio = null;
        public float? MaxATPRatio = null;

        /// <summary>
        /// Leaves every bound null, which restores as filters with no limits.
        /// </summary>
        public AtpObjectFiltersState ()
            {
            }

        public AtpObjectFiltersState (AtpObjectFilters filters)
            {
            // Reads each bound through the Value of the pair's Min or Max, one field per bound.
            this.MinArea_umSq = filters.Area.Min.Value;
            this.MaxArea_umSq = filters.Area.Max.Value;

            this.MinEccentricity = filters.Eccentricity.Min.Value;
            this.MaxEccentricity = filters.Eccentricity.Max.Value;

            this.MinFretMeanIntensity_au = filters.FretMeanIntensity.Min.Value;
            this.MaxFretMeanIntensity_au = filters.FretMeanIntensity.Max.Value;

            this.MinFretIntegratedIntensity_au = filters.FretIntegratedIntensity.Min.Value;
            this.MaxFretIntegratedIntensity_au = filters.FretIntegratedIntensity.Max.Value;

            this.MinAcceptorMeanIntensity_au = filters.AcceptorMeanIntensity.Min.Value;
            this.MaxAcceptorMeanIntensity_au = filters.AcceptorMeanIntensity.Max.Value;

            this.MinAcceptorIntegratedIntensity_au = filters.AcceptorIntegratedIntensity.Min.Value;
            this.MaxAcceptorIntegratedIntensity_au = filters.AcceptorIntegratedIntensity.Max.Value;

            this.MinATPRatio = filters.ATPRatio.Min.Value;
            this.MaxATPRatio = filters.ATPRatio.Max.Value;
            }
        }
    }
