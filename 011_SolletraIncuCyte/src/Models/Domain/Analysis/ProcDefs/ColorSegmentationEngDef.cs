namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Parameters for the Color Segmentation Operation on a single color object stack.
    /// </summary>
    public class ColorSegmentationEngDef : ReadOnlyBase {
        /// <summary>
        /// Each setter calls AssertEditable, so a read-only def can only receive these values
        /// through its constructor.
        /// </summary>
        private ColorSegmentationType _SegmentationType;
        private float _BackgroundThreshold1;
        private float _HysteresisFactor;
        private float _BackgroundSubRadius;

        /// <summary>
        ///   Initializes a new instance of the <see cref="ColorSegmentationEngDef"/> class.
        ///   Uses optional args in ColorSegmentationEngDefState where necessary values are found
        ///     inside, meaning that object is not null and in proper form.
        /// </summary>
        /// <param name="aState">Color segmentation engine state</param>
        /// <param name="readOnly">whether instance will be made read-only/remain editable</param>
        public ColorSegmentationEngDef(ColorSegmentationEngDefState aState, bool readOnly)
            : this(
                  aState.SegmentationType,
                  aState.BackgroundThreshold1.GetValueOrDefault(),
                  aState.HysteresisFactor.GetValueOrDefault(),
                  aState.BackgroundRadius_um.GetValueOrDefault(),
                  readOnly) {
        }

        /// <summary>
        ///   Default settings for a new definition of the given segmentation type: the given
        ///   threshold or else the type's default, the type's default hysteresis factor and the
        ///   given background radius (0 when none); editable.
        /// </summary>
        public ColorSegmentationEngDef(ColorSegmentationTypeCode segType, int? defaultBackgroundRadius, float? defaultBackgroundThreshold = null)
            : this(
                  segType,
                  defaultBackgroundThreshold ?? segType.ToColorSegmentationType().DefaultBackgroundThreshold1.GetValueOrDefault(),
                  segType.ToColorSegmentationType().DefaultHysteresisFactor.GetValueOrDefault(),
                  defaultBackgroundRadius.GetValueOrDefault(),
                  false) {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ColorSegmentationEngDef"/> class.
        /// </summary>
        /// <param name="segType">ColorSegmentationTypeCode</param>
        /// <param name="backThr1">Sensitivity value 1, maps to processor variable local to the object
        ///   "processor_1sbofz_ak006_thr_local_1"</param>
        /// <param name="hysFactor">Sensitivity value 2 or hysteresis factor, maps to processor variable local to
        ///   the object "processor_1sbofz_ak006_hysteresis_factor"</param>
        /// <param name="radius">Background subtraction radius in microns, maps to processor variable local to
        ///   the object "processor_1sbofz_ak006_local_min_radius_um"
        ///   Keep this clear of the 0.1 micron threshold to make a subtraction.</param>
        /// <param name="readOnly">whether instance will be made read-only/remain editable</param>
        public ColorSegmentationEngDef(
                ColorSegmentationTypeCode segType, float backThr1, float hysFactor, float radius, bool readOnly)
            : base(readOnly) {
            // An unknown segmentation code throws UnexpectedCaseException here.
            this._SegmentationType = segType.ToColorSegmentationType();
            this._BackgroundThreshold1 = backThr1;
            this._HysteresisFactor = hysFactor;
            this._BackgroundSubRadius = radius;
        }

        /// <summary>
        ///   Gets or sets the segmentation type.
        /// </summary>
        public ColorSegmentationType SegmentationType {
            get => this._SegmentationType;
            set {
                this.AssertEditable();
                this._SegmentationType = value;
            }
        }

        /// <summary>
        ///   Gets or sets light/dark threshold adjustment.
        /// </summary>
        public float BackgroundThreshold1 {
            get => this._BackgroundThreshold1;
            set {
                this.AssertEditable();
                this._BackgroundThreshold1 = value;
            }
        }

        /// <summary>
        ///   Gets or sets the hysteresis factor for the hyst-threshold adjustment.
        /// </summary>
        public float HysteresisFactor {
            get => this._HysteresisFactor;
            set {
                this.AssertEditable();
                this._HysteresisFactor = value;
            }
        }

        /// <summary>
        ///   Gets or sets the background subtraction radius (in microns).
        /// </summary>
        public float BackgroundSubRadius {
            get => this._BackgroundSubRadius;
            set {
                this.AssertEditable();
                this._BackgroundSubRadius = value;
            }
        }
    }
}
