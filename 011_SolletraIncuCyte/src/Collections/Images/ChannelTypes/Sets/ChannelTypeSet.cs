/*
 * Base for types that hold values per colour channel C1, C2 and C3. Subclasses call Validate
 * before storing a value; it throws IncuCyteException, naming the runtime type, when the value's
 * channel differs from the expected one.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets
{
    public abstract class ChannelTypeSet
    {
        protected ColorChannelType C1 { get { return ColorChannelTypeCode.C1.ToColorChannelType(); } }
        protected ColorChannelType C2 { get { return ColorChannelTypeCode.C2.ToColorChannelType(); } }
        protected ColorChannelType C3 { get { return ColorChannelTypeCode.C3.ToColorChannelType(); } }
       
        protected virtual void Validate(ColorChannelType sourceType, ColorChannelType expectedType)
        {
            // A null source type passes unchecked, and Equals decides the match; because Validate
            // is virtual, a subclass can replace this rule.
            if (sourceType != null && !sourceType.Equals(expectedType))
            {
                throw new IncuCyteException(ExceptionMessage(sourceType, expectedType));
            }
        }

        private string ExceptionMessage(ColorChannelType source, ColorChannelType expected)
        {
            return string.Format("Cannot set a {0} for a color channel {1} with a value containing a color channel {2}", GetType(), expected, source);
        }
    }
}
