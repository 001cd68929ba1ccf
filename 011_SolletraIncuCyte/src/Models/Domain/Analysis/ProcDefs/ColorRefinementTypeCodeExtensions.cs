namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    /// Expansion methods for the code enumeration "RefinementTypeCode".
    /// </summary>
    public static class ColorRefinementTypeCodeExtensions {
        /// <summary>
        /// The cached instances are created lazily without locking, so concurrent first calls may
        /// build more than one; equality by TypeCode keeps the extra instances interchangeable.
        /// </summary>
        private static EdgeSplitColorRefinementType _EdgeSplit;
        private static NoneColorRefinementType _None;

        private static EdgeSplitColorRefinementType EdgeSplit {
            get {
                if (_EdgeSplit == null) {
                    _EdgeSplit = new EdgeSplitColorRefinementType();
                }

                return _EdgeSplit;
            }
        }

        private static NoneColorRefinementType None {
            get {
                if (_None == null) {
                    _None = new NoneColorRefinementType();
                }

                return _None;
            }
        }

        /// <summary>
        /// Converts a code to its color refinement type.
        /// </summary>
        /// <param name="code">The color refinement type code.</param>
        /// <returns>The corresponding color refinement type.</returns>
        /// <exception cref="UnexpectedCaseException">is thrown if there is an unexpected code.</exception>
        public static ColorRefinementType ToColorRefinementType(this ColorRefinementTypeCode code) {
            // Any value not in the enum throws instead of falling back to a default type.
            switch (code) {
                case ColorRefinementTypeCode.EdgeSplit:
                    return EdgeSplit;

                case ColorRefinementTypeCode.None:
                    return None;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
