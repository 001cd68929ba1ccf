namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;

    /// <summary>
    /// Parameters for an applied refinement operation (mapping to post-segmentation, processor state.)
    /// </summary>
    public class ColorRefinementEngDefState {
        /// <summary>
        /// Type of color refinement operation to be applied.
        /// Maps to processor variable at the T/G level "processor_1sbofz_ak006_refinement"
        /// Edge Split to be performed: on (edge-split), off (none)
        /// </summary>
        public ColorRefinementTypeCode RefinementType;

        /// <summary>
        /// Amount of sensistivty to apply to the current refinement operation.
        /// Maps to processor variable at the T/G level "processor_1sbofz_ak006_edge_sensitivity"
        /// Ranges 0 - 100.0
        /// </summary>
        public float? EdgeSensitivity;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorRefinementEngDefState"/> class.
        /// </summary>
        public ColorRefinementEngDefState() {
        }

        /// <summary>
        /// The sensitivity is asked from the refinement type, not read directly, so a None
        /// refinement stores null even when the def holds a value; the round trip back through the
        /// def then gives 0.
        /// </summary>
        private ColorRefinementEngDefState(ColorRefinementEngDef aDef) {
            this.RefinementType = aDef.RefinementType.TypeCode;
            this.EdgeSensitivity = aDef.RefinementType.GetEdgeSensitivity(aDef);
        }

        /// <summary>
        /// Creates the state version of a given def.
        /// </summary>
        /// <param name="aDef">A def</param>
        /// <returns>State version of the provided def.</returns>
        public static ColorRefinementEngDefState Create(ColorRefinementEngDef aDef) {
            // A null def gives a null state and does not throw.
            if (aDef == null) {
                return null;
            }

            return new ColorRefinementEngDefState(aDef);
        }
    }
}
