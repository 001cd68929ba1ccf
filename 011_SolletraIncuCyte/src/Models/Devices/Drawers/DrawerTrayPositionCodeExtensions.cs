/*
 * Converts between DrawerTrayPositionCode values, their integers and their display names.
 */
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public static class DrawerTrayPositionCodeExtensions
    {
        // return the string descriptor for the given code.
        public static string Description(this DrawerTrayPositionCode code)
        {
            // Codes are treated as one-based against the three-slot list: code 1 maps to index 0
            // and gives "Front", and code 3 gives "Rear". Any out-of-range value gives an empty
            // string through the catch in GetTrayPositionDescription.
            return Drawer.GetTrayPositionDescription(((int)code - 1), 3);
        }

        public static DrawerTrayPositionCode ToDrawerTrayPositionCode(this int val)
        {
            // Checks against the declared enum members, because a plain cast would accept any
            // integer.
            var codes = (from DrawerTrayPositionCode c in Enum.GetValues(typeof(DrawerTrayPositionCode)) select (int)c).ToArray();

            if (!codes.Contains(val))
            {
                throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
            }
            return (DrawerTrayPositionCode)val;
        }

        public static int ToValue(this DrawerTrayPositionCode val)
        {
            return (int)val;
        }
    }
}
