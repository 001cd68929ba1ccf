/*
 * Direction in which a dilution series runs across a plate.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public enum DilutionDirectionCode
	{
		TopToBottom = 0,
		BottomToTop = 1,
		LeftToRight = 2,
		RightToLeft = 3
	}
}
