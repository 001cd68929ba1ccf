namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;
    using System.Collections
        .Generic;

    /// <summary>
    /// Color Refinement Types, and us that's but two:
    ///   EdgeSplit - Use Edge Splitting during "Refinement" Step
    ///   None - Do not use Edge Splitting to refine segmentation results. It is otherwise identical to edge split.
    /// </summary>
    public abstract class ColorRefinementType {
        /// <summary>
        ///   Gets ColorRefinementType code to be used in communication with IncuCyte Client Services.
        /// </summary>
        public abstract ColorRefinementTypeCode TypeCode { get; }

        /// <summary>
        ///   Gets description to be used in communication with IncuCyte Client Services.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Gets a the set of available color refinement operations.
        /// </summary>
        public static IEnumerable<ColorRefinementType> All {
            get {
                // Only these two instances are yielded, in this order, and they are the same
                // cached instances that ToColorRefinementType returns.
                yield return ColorRefinementTypeCodeExtensions.ToColorRefinementType(
                    ColorRefinementTypeCode.EdgeSplit);
                yield return ColorRefinementTypeCodeExtensions.ToColorRefinementType(ColorRefinementTypeCode.None);
            }
        }

        /// <summary>
        /// Gets the value of the "edge sensitivity" parameter associated with the various color refinement types that
        ///   exist. These values are a graduate 0f 1 - 100 and is used only by the EdgeSplit and PJF3-enhanced versions
        ///   of EdgeSplit.
        /// </summary>
        /// <param name="def">The color refinement def.</param>
        /// <returns>Edge sensitivity value.</returns>
        public abstract System.Nullable<float> GetEdgeSensitivity(ColorRefinementEngDef def);

        /// <summary>
        /// Determines if this object is equal to anohter.
        /// </summary>
        /// <param name="obj">Other object.</param>
        /// <returns>True or false; equal or not equal.</returns>
        public override bool Equals(object obj) {
            // Equality depends only on TypeCode, so separate instances with the same code compare
            // equal and have the same hash.
            var other = obj as ColorRefinementType;
            if (other == null) {
                return false;
            }

            return this.TypeCode == other.TypeCode;
        }

        /// <summary>
        /// Returns hash code for this object.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            return this.TypeCode.GetHashCode();
        }

        /// <summary>
        /// Returns the description of this ColorRefinementType as its string description.
        /// </summary>
        /// <returns>String description Returned.</returns>
        public override string ToString() {
            return this.Description;
        }
    }
}
