
/*
 * Holds a flat, nullable copy of the lower and upper bounds of every sub-population object filter,
 * one min/max pair per measured property, so the bounds can be kept apart from the live filter
 * objects. The parameterless constructor leaves every bound null, and the other constructor reads
 * each bound from a SubPopObjectFilters instance.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
    public class SubPopObjectFiltersState
    {
        #region Fields

        /// <summary>
        /// Each Min/Max pair mirrors one range of SubPopObjectFilters, and nothing here checks that
        /// a min stays below its max.
        /// </summary>
        public float? MinArea_umSq;
        public float? MaxArea_umSq;
        public float? MinEccentricity;
        public float? MaxEccentricity;
        public float? MinTexture_au;
        public float? MaxTexture_au;
        /// <summary>
        /// The FLR1, FLR2 and FLR3 groups repeat the same mean and integrated intensity bounds once
        /// per channel.
        /// </summary>
        public float? MinFLR1MeanIntensity_au;
        public float? MaxFLR1MeanIntensity_au;
        public float? MinFLR1IntegratedIntensity_au;
        public float? MaxFLR1IntegratedIntensity_au;
        public float? MinFLR2MeanIntensity_au;
        public float? MaxFLR2MeanIntensity_au;
        public float? MinFLR2IntegratedIntensity_au;
        public float? MaxFLR2IntegratedIntensity_au;
        public float? MinFLR3MeanIntensity_au;
        public float? MaxFLR3MeanIntensity_au;
        public float? MinFLR3IntegratedIntensity_au;
        public float? MaxFLR3IntegratedIntensity_au;

        #endregion

        #region Constructors

        public SubPopObjectFiltersState()
        {
            
        }

        /// <summary>
        /// Copies each range's Min.Value and Max.Value in turn. Because filters is dereferenced at
        /// once, passing null throws NullReferenceException before any field is set.
        /// </summary>
        public SubPopObjectFiltersState(SubPopObjectFilters filters)
        {
            MinArea_umSq = filters.Area.Min.Value;
            MaxArea_umSq = filters.Area.Max.Value;
            MinEccentricity = filters.Eccentricity.Min.Value;
            MaxEccentricity = filters.Eccentricity.Max.Value;
            MinTexture_au = filters.Texture.Min.Value;
            MaxTexture_au = filters.Texture.Max.Value;
            MinFLR1MeanIntensity_au = filters.FLR1MeanIntensity.Min.Value;
            MaxFLR1MeanIntensity_au = filters.FLR1MeanIntensity.Max.Value;
            MinFLR1IntegratedIntensity_au = filters.FLR1IntegratedIntensity.Min.Value;
            MaxFLR1IntegratedIntensity_au = filters.FLR1IntegratedIntensity.Max.Value;
            MinFLR2MeanIntensity_au = filters.FLR2MeanIntensity.Min.Value;
            MaxFLR2MeanIntensity_au = filters.FLR2MeanIntensity.Max.Value;
            MinFLR2IntegratedIntensity_au = filters.FLR2IntegratedIntensity.Min.Value;
            MaxFLR2IntegratedIntensity_au = filters.FLR2IntegratedIntensity.Max.Value;
            MinFLR3MeanIntensity_au = filters.FLR3MeanIntensity.Min.Value;
            MaxFLR3MeanIntensity_au = filters.FLR3MeanIntensity.Max.Value;
            MinFLR3IntegratedIntensity_au = filters.FLR3IntegratedIntensity.Min.Value;
            MaxFLR3IntegratedIntensity_au = filters.FLR3IntegratedIntensity.Max.Value;
        }
        #endregion
    }
}
