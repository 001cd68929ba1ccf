/*
 * Base for sets that hold color channel state. It offers short protected names for each color,
 * bottom and overlap code, and a check that a value being stored belongs to the expected code.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets {
    public abstract class ColorAlysChannelTypeStateSet {
        protected ColorAlysChannelTypeCode C1 { get { return ColorAlysChannelTypeCode.C1; } }
        protected ColorAlysChannelTypeCode C2 { get { return ColorAlysChannelTypeCode.C2; } }
        protected ColorAlysChannelTypeCode C3 { get { return ColorAlysChannelTypeCode.C3; } }
        /// <summary>
        /// The Bottom names map to the codes with a B suffix, for example C1Bottom returns C1B.
        /// </summary>
        protected ColorAlysChannelTypeCode C1Bottom { get { return ColorAlysChannelTypeCode.C1B; } }
        protected ColorAlysChannelTypeCode C2Bottom { get { return ColorAlysChannelTypeCode.C2B; } }
        protected ColorAlysChannelTypeCode C3Bottom { get { return ColorAlysChannelTypeCode.C3B; } }

        protected ColorAlysChannelTypeCode Ov12 { get { return ColorAlysChannelTypeCode.Overlap12; } }
        protected ColorAlysChannelTypeCode Ov123 { get { return ColorAlysChannelTypeCode.Overlap123; } }
        protected ColorAlysChannelTypeCode Ov13 { get { return ColorAlysChannelTypeCode.Overlap13; } }
        protected ColorAlysChannelTypeCode Ov23 { get { return ColorAlysChannelTypeCode.Overlap23; } }
        /// <summary>
        /// A null source always passes; a non-null one must equal the expected code. For example,
        /// source C2 with expected C1 throws IncuCyteException, while source null with expected C1
        /// does nothing.
        /// </summary>
        protected void Validate(ColorAlysChannelTypeCode? sourceType, ColorAlysChannelTypeCode expectedType) {
            if(sourceType.HasValue && !(sourceType.Equals(expectedType))) { throw new IncuCyteException(ExceptionMessage(sourceType, expectedType)); }
        }
        private string ExceptionMessage(ColorAlysChannelTypeCode? source, ColorAlysChannelTypeCode expected) {
            // GetType() reports the runtime subclass, so the message names the actual set type.
            return string.Format("Cannot set a {0} for a {1} with a value containing a {2}", GetType(), expected, source);
        }
    }
}
