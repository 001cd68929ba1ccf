/*
 * Chooses mean or median; Mean is zero and therefore the default.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum Statistic
	{
		Mean = 0,
		Median = 1
	}
}
