namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Parameters for an applied refinement operation.
    /// </summary>
    public class ColorRefinementEngDef : ReadOnlyBase {
        /// <summary>
        /// Both fields change only through the property setters, which check AssertEditable, or
        /// through the constructor.
        /// </summary>
        private ColorRefinementType _RefinementType;
        private float _EdgeSensitivity;

        /// <summary>
        ///   Initializes a new instance of the <see cref="ColorRefinementEngDef"/> class.
        /// </summary>
        /// <param name="defRefType">Default ColorRefinementTypeCode</param>
        public ColorRefinementEngDef(ColorRefinementTypeCode defRefType)
            : this(defRefType, 0.0f, false) {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ColorRefinementEngDef"/> class.
        ///   Uses optional args in ColorRefinementEngDefState where necessary values are found
        ///     inside, meaning that object is not null and in proper form.
        /// </summary>
        /// <param name="state">Color refinement engine state</param>
        /// <param name="readOnly">whether instance will be made read-only/remain editable</param>
        public ColorRefinementEngDef(ColorRefinementEngDefState state, bool readOnly)
            : this(
                  state.RefinementType,
                  state.EdgeSensitivity.GetValueOrDefault(),
                  readOnly) {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ColorRefinementEngDef"/> class.
        /// </summary>
        /// <param name="refinementType">ColorRefinementTypeCode</param>
        /// <param name="edgeSensitivity">Edge sensitivity value, maps to processor variable at the T/G level
        ///   "processor_1sbofz_ak006_refinement"</param>
        /// <param name="readOnly">whether instance will be made read-only/remain editable</param>
        public ColorRefinementEngDef(ColorRefinementTypeCode refinementType, float edgeSensitivity, bool readOnly)
            : base(readOnly) {
            // An unknown refinement code throws UnexpectedCaseException here, when the object is
            // built rather than when it is later used.
            this._RefinementType = refinementType.ToColorRefinementType();
            this._EdgeSensitivity = edgeSensitivity;
        }

        /// <summary>
        ///   Gets or sets type of color refinement operation to be applied.
        /// </summary>
        public ColorRefinementType RefinementType {
            get => this._RefinementType;
            set {
                this.AssertEditable();
                this._RefinementType = value;
            }
        }

        /// <summary>
        ///   Gets or sets the amount of sensistivty to apply to the current refinement operation.
        /// </summary>
        public float EdgeSensitivity {
            get => this._EdgeSensitivity;
            set {
                this.AssertEditable();
                this._EdgeSensitivity = value;
            }
        }
    }
}
