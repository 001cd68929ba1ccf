/*
 * Flat snapshot of the twelve SsaObjectFilters bounds, stored in SsaProcDefState and read back by
 * the SsaObjectFilters constructor that takes this state. The parameterless constructor leaves
 * every bound null; the other copies each pair's Min and Max values by name.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor
{
    public class SsaObjectFiltersState
    {
        public float? MinArea_umSq;
        public float? MaxArea_umSq;
        public float? MinEccentricity;
        public float? MaxEccentricity;
        public float? MinMeanIntensity_au;
        public float? MaxMeanIntensity_au;
        public float? MinBurstRate_min;
        public float? MaxBurstRate_min;
        public float? MinBurstStrength_au;
        public float? MaxBurstStrength_au;
        public float? MinBurstDuration_sec;
        public float? MaxBurstDuration_sec;

        public SsaObjectFiltersState() { }
        /// <summary>
        /// Copies the Min and Max Value of all six pairs into matching fields; the field order
        /// differs from the filters constructor, but each value goes to the field of the same name.
        /// </summary>
        public SsaObjectFiltersState(SsaObjectFilters filters)
        {
            MinArea_umSq = filters.Area.Min.Value;
            MaxArea_umSq = filters.Area.Max.Value;
            MinEccentricity = filters.Eccentricity.Min.Value;
            MaxEccentricity = filters.Eccentricity.Max.Value;
            MinMeanIntensity_au = filters.MeanIntensity.Min.Value;
            MaxMeanIntensity_au = filters.MeanIntensity.Max.Value;
            MinBurstRate_min = filters.BurstRate.Min.Value;
            MaxBurstRate_min = filters.BurstRate.Max.Value;
            MinBurstDuration_sec = filters.BurstDuration.Min.Value;
            MaxBurstDuration_sec = filters.BurstDuration.Max.Value;
            MinBurstStrength_au = filters.BurstStrength.Min.Value;
            MaxBurstStrength_au = filters.BurstStrength.Max.Value;
        }
    }
}
