using System.Diagnostics;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Editions
{
    /// <summary>
    /// Conversions between IcEditionCode, its int value and the shared IcEdition instance.
    /// </summary>
    public static class IcEditionCodeExtensions
    {
        [Conditional("DEBUG")]
        private static void TrackContainer()
        {
        }

        /// <summary>
        /// for this enum value, return a reference to the singleton EnumClass <see cref="IcEdition"/>.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static IcEdition ToIcEdition(this IcEditionCode val)
        {
            // Returns the cached instance whose Code matches, so editions compare by reference.
            return TypeHelper.ToTypeFromTypeCode_Cached<IcEdition, IcEditionCode>(val, m => m.Code);
        }

        /// <summary>
        /// for this numeric value, return the matching <see cref="IcEditionCode"/>.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static IcEditionCode ToIcEditionCode(this int val)
        {
            var codes = TypeHelper.GetAllEnumVals<IcEditionCode>().Select(v => (int)v).ToArray();
            // Rejects ints not declared in IcEditionCode before casting.
            if (!codes.Contains(val))
            {
                throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
            }
            return (IcEditionCode)val;
        }

        /// <summary>
        /// for this numeric value, return a reference to the singleton EnumClass <see cref="IcEdition"/>.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static IcEdition ToIcEdition(this int val)
        {
            return val.ToIcEditionCode().ToIcEdition();
        }

        public static int ToValue(this IcEditionCode val)
        {
            return (int)val;
        }
    }
}
