/*
 * Enum-code counterpart of the channel set base: C1 to C3 return ColorChannelTypeCode values
 * directly. Subclasses call Validate so that a value tagged with one channel cannot be stored
 * under another.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets
{
    public abstract class ChannelTypeSetState
    {
        protected ColorChannelTypeCode C1 { get { return ColorChannelTypeCode.C1; } }
        protected ColorChannelTypeCode C2 { get { return ColorChannelTypeCode.C2; } }
        protected ColorChannelTypeCode C3 { get { return ColorChannelTypeCode.C3; } }

        protected void Validate(ColorChannelTypeCode? sourceTypeCode, ColorChannelTypeCode expectedTypeCode)
        {
            // Null means the value carries no channel code, so it passes; any other code must
            // equal the expected one or IncuCyteException is thrown. Unlike the object-based form,
            // this Validate is not virtual.
            if (sourceTypeCode.HasValue && sourceTypeCode != expectedTypeCode)
            {
                throw new IncuCyteException(ExceptionMessage(sourceTypeCode.Value, expectedTypeCode));
            }
        }
   
        private string ExceptionMessage(ColorChannelTypeCode source, ColorChannelTypeCode expected)
        {
            return string.Format("Cannot set a {0} for a {1} with a value containing a {2}",
                                 GetType(), expected, source);
        }
    }
}
