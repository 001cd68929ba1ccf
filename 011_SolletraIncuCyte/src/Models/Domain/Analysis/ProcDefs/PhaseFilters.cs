namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Class to hold phase object ProcDef statistic filters (local to the object)  - note "Hole Threshold Adjustment"
    ///     and "Eccentricity" can also function as global filters.
    ///   Selected at Proc 7a (evaluation local to the phase object).
    /// </summary>
    public class PhaseFilters : ReadOnlyBase {
        /// <summary>
        /// Null means the filter is not selected; each bound is optional.
        /// </summary>
        private float? _MinArea;
        private float? _MaxArea;
        private float? _MinEccentricity;
        private float? _MaxEccentricity;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhaseFilters"/> class.
        /// Default constructs an unselected, editable version
        /// </summary>
        public PhaseFilters()
            : base(false) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhaseFilters"/> class.
        /// This constructor builds and unselected (empty values) version.
        /// </summary>
        /// <param name="aReadOnly">Whether state remains editable.</param>
        public PhaseFilters(bool aReadOnly)
            : base(aReadOnly) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhaseFilters"/> class.
        /// </summary>
        /// <param name="aState">processor states containing data</param>
        /// <param name="aReadOnly">Whether state remains editable.</param>
        public PhaseFilters(PhaseFiltersState aState, bool aReadOnly)
            : this(aState.MinArea_um2, aState.MaxArea_um2, aState.MinEccentricity, aState.MaxEccentricity,
                  aReadOnly) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhaseFilters"/> class.
        /// </summary>
        /// <param name="aMinArea">Input param. Object filters for
        ///   metric calculation (not segmentation). Range: 1 - 30000. Default (no change = null).</param>
        /// <param name="aMaxArea">Input param. Object filters for
        ///   metric calculation (not segmentation). Range: 1 - 30000. Default (no change = null).</param>
        /// <param name="aMinEccentricity">Input param. Object filters for
        ///   metric calculation (not segmentation). Range: 0.0 - 1.0. Default (no change = null).</param>
        /// <param name="aMaxEccentricity">Input param. Object filters for
        ///   metric calculation (not segmentation). Range: 0.0 - 1.0. Default (no change = null).</param>
        /// <param name="aReadOnly">Whether state remains editable.</param>
        public PhaseFilters(
                float? aMinArea,
                float? aMaxArea,
                float? aMinEccentricity,
                float? aMaxEccentricity,
                bool aReadOnly)
            : base(aReadOnly) {
            // Values are stored as given, with no check of the documented ranges.
            this._MinArea = aMinArea;
            this._MaxArea = aMaxArea;
            this._MinEccentricity = aMinEccentricity;
            this._MaxEccentricity = aMaxEccentricity;
        }

        /// <summary>
        ///   Gets or sets minimum object area filter value to be used in Proc7a.
        ///   Is only supplied if selected, otherwise set to empty.
        /// </summary>
        public float? MinArea {
            get => this._MinArea;
            set {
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
    }
}
