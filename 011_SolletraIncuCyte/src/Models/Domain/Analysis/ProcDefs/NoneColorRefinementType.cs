namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;

    /// <summary>
    ///   None - Do not use Edge Splitting to refine segmentation results.
    ///   It is otherwise identical to edge split.
    /// </summary>
    public class NoneColorRefinementType : ColorRefinementType {
        /// <summary>
        ///   Gets ColorRefinementType="2".
        /// </summary>
        public override ColorRefinementTypeCode TypeCode => ColorRefinementTypeCode.None;

        /// <summary>
        ///   Gets "Edge Split Off".
        /// </summary>
        public override string Description => "Edge Split Off";

        /// <summary>
        /// Returns the value of the "edge sensitivity" parameter associated with the various color refinement types
        ///   that exist. These values are a graduate 0f 1 - 100 and is used only by the EdgeSplit and PJF3-enhanced
        ///   versions of EdgeSplit.
        ///
        /// In this case, N/A.
        /// </summary>
        /// <param name="def">The color refinement def.</param>
        /// <returns>Edge sensitivity value.</returns>
        public override float? GetEdgeSensitivity(ColorRefinementEngDef def) {
            // Always null, so a state built from a None def never carries a sensitivity.
            return null;
        }
    }
}
