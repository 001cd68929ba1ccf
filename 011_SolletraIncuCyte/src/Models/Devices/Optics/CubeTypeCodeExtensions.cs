/*
 * Converts an int to CubeTypeCode only when it equals a defined value, and otherwise throws
 * InvalidEnumValueException. The value array is rebuilt on every call.
 */
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public static class CubeTypeCodeExtensions
	{
		public static CubeTypeCode ToCubeTypeCode(this int val)
		{
			if (!Enum.GetValues(typeof(CubeTypeCode)).Cast<CubeTypeCode>().Select(v => (int)v).ToArray().Contains(val))
				throw new InvalidEnumValueException($"{val} is not a valid value.");
			return (CubeTypeCode)val;
		}

		public static int ToValue(this CubeTypeCode val)
		{
			return (int)val;
		}
    }
}
