/*
 * Selects standard deviation or standard error, with None as zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum ErrorValue
	{
        None = 0,
        StandardDeviation = 1,
		StandardError = 2
	}
}
