using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System.Diagnostics;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ChannelTypes
{
    /// <summary>
    /// Defines converting between image channel type strategy classes and corresponding representations.
    /// </summary>
    public static class ImageChannelTypeCodeExtensions
    {
        /// <summary>
        /// Such a notfication is being placed on other containers of this type.
        /// </summary>
        [Conditional("DEBUG")]
        private static void TrackContainer()
        {
        }

        /// <summary>
        /// Converts the code to the corresponding strategy class.
        /// </summary>
        /// <param name="val">The code.</param>
        /// <returns>The corresponding class.</returns>
        public static ImageChannelType ToImageChannelType(this ImageChannelTypeCode val)
        {
            // The conversion is cached and matched on each model's Code, so the same code keeps
            // returning the same strategy instance.
            return val.ToTypeFromTypeCode_Cached<ImageChannelType, ImageChannelTypeCode>(model=>model.Code);
        }

        /// <summary>
        /// Converts the value to the corresponding strategy class.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>The corresponding strategy class.</returns>
        public static ImageChannelTypeCode ToImageChannelTypeCode(this int val)
        {
            // This check accepts every defined enum value, including zero, even though AllCodes
            // leaves zero out; any undefined integer throws InvalidEnumValueException rather than
            // being cast.
            if (!TypeHelper.GetAllEnumVals<ImageChannelTypeCode>().Select(v => (int)v).ToArray().Contains(val))
                throw new InvalidEnumValueException($"{val} is not a valid value.");
            
            return (ImageChannelTypeCode) val;
        }

        /// <summary>
        /// Converts the value to the corresponding strategy class.
        /// </summary>
        /// <param name="val">The value of interest</param>
        /// <returns>The corresponding opject.</returns>
        public static ImageChannelType ToImageChannelType(this int val)
        { return val.ToImageChannelTypeCode().ToImageChannelType(); }
      
        /// <summary>
        /// Converts the ImageChannelTypeCode to its corresponidng value.
        /// </summary>
        /// <param name="val">The value of interest</param>
        /// <returns>The corresponding opject.</returns>
        public static int ToValue(this ImageChannelTypeCode val)
        { return (int) val;}

        /// <summary>
        /// Converts an ImageChannelTypeCode to the corresponding ColorChannelTypeCode.
        /// </summary>
        /// <param name="val">The ImageChannelTypeCode</param>
        /// <returns>The equivalent ColorChannelTypeCode</returns>
        public static ColorChannelTypeCode ToColorChannelTypeCode(this ImageChannelTypeCode val)
        {
            // This goes through the integer value, so it relies on both enums sharing the same
            // numeric values.
            return val.ToValue().ToColorChannelTypeCode();
        }
    }
}
