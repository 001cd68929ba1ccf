/*
 * Converts between ints, BuildTypeCode values and their BuildType instances, checking ints against
 * the defined codes.
 */
using System.Diagnostics;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
	public static class BuildTypeCodeExtensions
	{
		[Conditional("DEBUG")]
		private static void TrackContainer()
		{
		}

		//----------
		public static BuildType ToBuildType(this BuildTypeCode val)
		{
			// Finds the subclass instance whose TypeCode equals val through a cached lookup.
			return TypeHelper.ToTypeFromTypeCode_Cached<BuildType, BuildTypeCode>(val, model => model.TypeCode);
		}

		public static BuildTypeCode ToBuildTypeCode(this int val)
		{
			// Any int that is not a defined code throws InvalidEnumValueException; zero passes if
			// defined, though BuildType.All omits it.
			if (false == TypeHelper.GetAllEnumVals<BuildTypeCode>()
				.Select(v => (int)v)
				.ToArray()
				.Contains(val))
			{
				throw new InvalidEnumValueException($"{val} is not a valid value.");
			}
			return (BuildTypeCode) val;
		}

		public static BuildType ToBuildType(this int codeValue)
		{
			return codeValue.ToBuildTypeCode().ToBuildType();
		}

		public static int ToValue(this BuildTypeCode val)
		{
			return (int)val;
		}

	}
}
