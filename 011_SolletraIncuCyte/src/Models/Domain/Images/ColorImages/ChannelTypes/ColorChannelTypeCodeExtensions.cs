/*
 * Converts between colour channel codes, their integers, image channel codes and colour channel
 * type objects, checking integers against the declared enum values before casting.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
    /// <summary>
    /// Color IC channels can be mapped back to one or two color wavelength filters by cube colour.
    /// </summary>
    public static class ColorChannelTypeCodeExtensions
    {
        public static ColorChannelType ToColorChannelType(this ColorChannelTypeCode val)
        {
            // The cast throws InvalidCastException if the mapped image channel type is not a
            // ColorChannelType.
            return (ColorChannelType)val.ToImageChannelTypeCode().ToImageChannelType();
        }
        public static ColorChannelTypeCode ToColorChannelTypeCode(this int val)
        {
            // Rejects any integer outside the declared values with InvalidEnumValueException
            // instead of yielding an unnamed enum value.
            if (!TypeHelper.GetAllEnumVals<ColorChannelTypeCode>().Select(x => (int)x).ToArray().Contains(val))
            { throw new InvalidEnumValueException(String.Format("{0} is not a valid value.", val)); }
            return (ColorChannelTypeCode)val;
        }
        public static ColorChannelType ToColorChannelType(this int val)
        {
            return val.ToColorChannelTypeCode().ToColorChannelType();
        }
        public static int ToValue(this ColorChannelTypeCode val)
        {
            return (int)val;
        }
        public static ImageChannelTypeCode ToImageChannelTypeCode(this ColorChannelTypeCode val)
        {
            // Passes the raw integer on, so each colour code must share its value with the
            // matching image channel code.
            return val.ToValue().ToImageChannelTypeCode();
        }
    }
}
