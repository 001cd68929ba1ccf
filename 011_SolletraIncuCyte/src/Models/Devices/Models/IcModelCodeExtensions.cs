/*
 * Converts between integers, IcModelCode values and IcModel objects. An integer is checked against
 * the declared enum values before it is cast, and a code is mapped to its IcModel through
 * TypeHelper's cached lookup, matched on each model's Code.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using System.Diagnostics;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    public static class IcModelCodeExtensions
    {
        /// <summary>
        ///     Track any static state that might be used by extension methods on <see cref="IcModelCode" />.
        /// </summary>
        [Conditional("DEBUG")]
        static void TrackContainer()
        {
        }

        public static IcModel ToIcModel(this IcModelCode code)
        {
            return TypeHelper.ToTypeFromTypeCode_Cached<IcModel, IcModelCode>(code, m => m.Code);
        }

        /// <summary>
        /// Chains validation and lookup, so an invalid integer throws before any model is resolved.
        /// </summary>
        public static IcModel ToIcModel(this int val)
        {
            return val.ToIcModelCode().ToIcModel();
        }

        public static IcModelCode ToIcModelCode(this int val)
        {
            // Needed because casting any integer to the enum succeeds; an undeclared value throws
            // InvalidEnumValueException here instead.
            var codes = TypeHelper.GetAllEnumVals<IcModelCode>().Select(v => (int)v).ToArray();
            if (!codes.Contains(val))
            {
                throw new InvalidEnumValueException(string.Format("{0} is not a valid value", val));
            }
            return (IcModelCode)val;
        }

        public static int ToValue(this IcModelCode val)
        {
            return (int)val;
        }
    }
}
