/*
 * Lists the region groupings; All is zero and therefore the default, while None is 4.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum RegionGroup
	{
		All = 0,
        Rows = 1,
        Columns = 2,
        Replicates = 3,
        None = 4
	}
}
