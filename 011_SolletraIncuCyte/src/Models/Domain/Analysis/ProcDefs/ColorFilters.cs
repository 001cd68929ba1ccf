namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Class to hold color object ProcDef statistic filters (local to the object)
    ///   Used for Color1 and Color2 General
    ///   Selected at Proc 7a (evaluation local to the Color1 and Color2 objects).
    /// </summary>
    public class ColorFilters : ReadOnlyBase {
        /// <summary>
        /// Null means the filter is not selected; each bound is optional and independent of the
        /// others.
        /// </summary>
        private float? _MinArea;
        private float? _MaxArea;
        private float? _MinEccentricity;
        private float? _MaxEccentricity;
        private float? _MinMeanIntensity;
        private float? _MaxMeanIntensity;
        private float? _MinIntegratedIntensity;
        private float? _MaxIntegratedIntensity;

        /// <summary>
        ///   Initializes a new instance of the <see cref="ColorFilters"/> class. Default constructor creates an
        ///     empty, editable state
        /// </summary>
        public ColorFilters()
            : base(false) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorFilters"/> class.
        /// </summary>
        /// <param name="aState">processor states containing data</param>
        /// <param name="aReadOnly">Whether state remains editable.</param>
        public ColorFilters(ColorFiltersState aState, bool aReadOnly)
            : this(
                  aState.MinArea_um2,
                  aState.MaxArea_um2,
                  aState.MinEccentricity,
                  aState.MaxEccentricity,
                  aState.MinMeanIntensity,
                  aState.MaxMeanIntensity,
                  aState.MinIntegratedIntensity,
                  aState.MaxIntegratedIntensity,
                  aReadOnly) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorFilters"/> class.
        /// </summary>
        /// <param name="minArea">Object filters. At Proc 7a. Initial (default) value is empty
        ///   Range: 0.0 &lt; n &lt;= MaxArea
        /// </param>
        /// <param name="maxArea">Object filters. At Proc 7a Initial (default) value is empty
        ///   Range: MinArea through +inf
        /// </param>
        /// <param name="minEccentricity">Object filters. At Proc 7a. Default is empty.
        ///   Range: 0.0 &lt; n &lt;= 1.0
        /// </param>
        /// <param name="maxEccentricity">Object filters. At Proc 7a. Default is empty.
        ///   Range: -1.0 &lt;= n &lt; MinEccentricity
        /// </param>
        /// <param name="minMeanIntensity">Object filters. At Proc 7a. Default is empty.
        ///   Range: -inf - maxMean
        /// </param>
        /// <param name="maxMeanIntensity">Object filters. At Proc 7a. Default is empty.
        ///   Range: minMean - inf
        /// </param>
        /// <param name="minIntegratedIntensity">Object filters. At Proc 7a. Default is empty
        ///   Ranges: -inf - maxSard
        /// </param>
        /// <param name="maxIntegratedIntensity">Object filters. At Proc 7a. Default is empty
        ///   Ranges: minSard - inf
        /// </param>
        /// <param name="readOnly">Whether state remains editable.</param>
        public ColorFilters(
                float? minArea,
                float? maxArea,
                float? minEccentricity,
                float? maxEccentricity,
                float? minMeanIntensity,
                float? maxMeanIntensity,
                float? minIntegratedIntensity,
                float? maxIntegratedIntensity,
                bool readOnly)
            : base(readOnly) {
            // Values are stored as given, with no check of the ranges documented above or that min
            // is not above max.
            this._MinArea = minArea;
            this._MaxArea = maxArea;
            this._MinEccentricity = minEccentricity;
            this._MaxEccentricity = maxEccentricity;
            this._MinMeanIntensity = minMeanIntensity;
            this._MaxMeanIntensity = maxMeanIntensity;
            this._MinIntegratedIntensity = minIntegratedIntensity;
            this._MaxIntegratedIntensity = maxIntegratedIntensity;
        }

        /// <summary>
        ///   Gets or sets minimum object area filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinArea {
            get => this._MinArea;
            set {
                // Every setter throws on a read-only instance; only the constructor can set values
                // on one.
                this.AssertEditable();
                this._MinArea = value;
            }
        }

        /// <summary>
        ///   Gets or sets maximum object area filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxArea {
            get => this._MaxArea;
            set {
                this.AssertEditable();
                this._MaxArea = value;
            }
        }

        /// <summary>
        ///   Gets or sets minimum eccentricity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinEccentricity {
            get => this._MinEccentricity;
            set {
                this.AssertEditable();
                this._MinEccentricity = value;
            }
        }

        /// <summary>
        ///   Gets or sets maximum eccentricity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxEccentricity {
            get => this._MaxEccentricity;
            set {
                this.AssertEditable();
                this._MaxEccentricity = value;
            }
        }

        /// <summary>
        ///   Gets or sets minimum Mean Intensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinMeanIntensity {
            get => this._MinMeanIntensity;
            set {
                this.AssertEditable();
                this._MinMeanIntensity = value;
            }
        }

        /// <summary>
        ///   Gets or sets maximum Mean Intensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxMeanIntensity {
            get => this._MaxMeanIntensity;
            set {
                this.AssertEditable();
                this._MaxMeanIntensity = value;
            }
        }

        /// <summary>
        ///   Gets or sets minimum IntegratedIntensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinIntegratedIntensity {
            get => this._MinIntegratedIntensity;
            set {
                this.AssertEditable();
                this._MinIntegratedIntensity = value;
            }
        }

        /// <summary>
        ///   Gets or sets maximum IntegratedIntensity filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MaxIntegratedIntensity {
            get => this._MaxIntegratedIntensity;
            set {
                this.AssertEditable();
                this._MaxIntegratedIntensity = value;
            }
        }
    }
}
