/*
 * The overlap counterpart of the color state set. It gives short names for the four overlap codes
 * and the same null-tolerant check that a stored value matches the expected code.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets {
    public abstract class OverlapChannelTypeStateSet {
        protected OverlapChannelTypeCode Ov12 { get { return OverlapChannelTypeCode.Overlap12; } }
        protected OverlapChannelTypeCode Ov123 { get { return OverlapChannelTypeCode.Overlap123; } }
        protected OverlapChannelTypeCode Ov13 { get { return OverlapChannelTypeCode.Overlap13; } }
        protected OverlapChannelTypeCode Ov23 { get { return OverlapChannelTypeCode.Overlap23; } }

        /// <summary>
        /// Null is accepted; for example, source Overlap13 with expected Overlap12 throws, and
        /// source null with expected Overlap12 does nothing.
        /// </summary>
        protected void Validate(OverlapChannelTypeCode? sourceType, OverlapChannelTypeCode expectedType) {
            if(sourceType.HasValue && !(sourceType.Equals(expectedType))) { throw new IncuCyteException(ExceptionMessage(sourceType, expectedType)); }
        }
        private string ExceptionMessage(OverlapChannelTypeCode? source, OverlapChannelTypeCode expected) {
            return string.Format("Cannot set a {0} for a {1} with a value containing a {2}", GetType(), expected, source);
        }
    }
}
