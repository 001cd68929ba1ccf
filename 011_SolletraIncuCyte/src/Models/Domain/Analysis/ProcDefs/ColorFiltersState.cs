namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    /// State class to hold color object ProcDef statistic filters (local to the object).
    /// Selected at Proc 7a (evaluation local to the Color1 and Color2 objects)
    /// </summary>
    public class ColorFiltersState {
        /// <summary>
        /// Minimum object area filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinArea_um2;

        /// <summary>
        /// Maximum object area filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// Represented as a float for convenience.
        /// </summary>
        public float? MaxArea_um2;

        /// <summary>
        /// Minimum eccentricity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinEccentricity;

        /// <summary>
        /// Maximum eccentricity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxEccentricity;

        /// <summary>
        /// Minimum Mean Intensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// Represented as a float for convenience.
        /// </summary>
        public float? MinMeanIntensity;

        /// <summary>
        /// Maximum Mean Intensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxMeanIntensity;

        /// <summary>
        /// Minimum IntegratedIntensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinIntegratedIntensity;

        /// <summary>
        /// Maximum IntegratedIntensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxIntegratedIntensity;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorFiltersState"/> class.
        /// </summary>
        public ColorFiltersState() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorFiltersState"/> class.
        /// </summary>
        /// <param name="aColorFilter">the ColorFilter to use to construct the State.</param>
        public ColorFiltersState(ColorFilters aColorFilter) {
            // Area values copy directly into the _um2 fields, with no unit conversion at this
            // point.
            this.MinArea_um2 = aColorFilter.MinArea;
            this.MaxArea_um2 = aColorFilter.MaxArea;
            this.MinEccentricity = aColorFilter.MinEccentricity;
            this.MaxEccentricity = aColorFilter.MaxEccentricity;
            this.MinMeanIntensity = aColorFilter.MinMeanIntensity;
            this.MaxMeanIntensity = aColorFilter.MaxMeanIntensity;
            this.MinIntegratedIntensity = aColorFilter.MinIntegratedIntensity;
            this.MaxIntegratedIntensity = aColorFilter.MaxIntegratedIntensity;
        }
    }
}
