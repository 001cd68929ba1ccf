/*
 * Converts between int values, IcReleaseCode and IcRelease instances.
 */
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Releases
{
    public static class IcReleaseCodeExtensions
    {
        public static IcRelease ToIcRelease(this IcReleaseCode code)
        {
            // Passes TypeHelper a selector that reads each release's Code, so the helper can find
            // the IcRelease whose Code equals this code.
            return TypeHelper.ToTypeFromTypeCode_Cached(code, (IcRelease clas) => clas.Code);
        }

        public static IcReleaseCode ToIcReleaseCode(this int val)
        {
            // Accepts only defined enum values, and throws InvalidEnumValueException otherwise.
            if (!TypeHelper.GetAllEnumVals<IcReleaseCode>().Select(v => (int)v).ToArray().Contains(val))
                throw new InvalidEnumValueException($"{val} is not a valid value.");
            return (IcReleaseCode)val;
        }

        public static IcRelease ToIcRelease(this int codeValue)
        {
            // Validates the int first, so an undefined value throws before any release lookup.
            return codeValue.ToIcReleaseCode().ToIcRelease();
        }

        public static int ToValue(this IcReleaseCode val)
        {
            return (int)val;
        }
    }
}
