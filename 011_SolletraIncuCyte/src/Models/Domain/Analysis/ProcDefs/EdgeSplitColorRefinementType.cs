namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;

    /// <summary>
    ///   EdgeSplit- use edge splitting during "Refinement" Step to adjust identified color object boundaries
    /// </summary>
    public class EdgeSplitColorRefinementType : ColorRefinementType {
        /// <summary>
        ///   Gets ColorRefinementType="1".
        /// </summary>
        public override ColorRefinementTypeCode TypeCode => ColorRefinementTypeCode.EdgeSplit;

        /// <summary>
        ///   Gets "Edge Split On".
        /// </summary>
        public override string Description => "Edge Split On";

        /// <summary>
        /// Returns the value of the "edge sensitivity" parameter associated with the various color refinement types
        ///   that exist. These values are a graduate 0f 1 - 100 and is used only by the EdgeSplit and PJF3-enhanced
        ///   versions of EdgeSplit.
        /// </summary>
        /// <param name="def">The color refinement def.</param>
        /// <returns>Edge sensitivity value.</returns>
        public override float? GetEdgeSensitivity(ColorRefinementEngDef def) {
            // Returns the def's value as it is, including 0.
            return def.EdgeSensitivity;
        }
    }
}
