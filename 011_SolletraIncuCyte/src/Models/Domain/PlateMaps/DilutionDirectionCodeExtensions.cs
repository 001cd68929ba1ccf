/*
 * Sorts dilution directions by axis: top-to-bottom and bottom-to-top are vertical, left-to-right
 * and right-to-left are horizontal. A code outside these four answers false to both.
 */
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

using DCode = Solletra.IncuCyte.Models.Domain.PlateMaps.DilutionDirectionCode;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public static class DilutionDirectionCodeExtensions
	{
		public static bool IsVertical(this DCode code)
		{
			return code == DCode.BottomToTop || code == DCode.TopToBottom;
		}

		public static bool IsHorizontal(this DCode code)
		{
			return code == DCode.LeftToRight || code == DCode.RightToLeft;
		}
	}
}
