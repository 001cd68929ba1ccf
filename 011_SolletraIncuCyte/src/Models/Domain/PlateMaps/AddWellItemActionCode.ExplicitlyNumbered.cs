/*
 * Actions for adding a well item, including refusing or replacing duplicates.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public enum AddWellItemActionCode
	{
		Add = 0,
		RefuseDuplicate = 1,
		ReplaceDuplicate = 2
	}
}
