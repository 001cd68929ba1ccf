/*
 * Lists scan normalization by division or by subtraction, with None as zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum ScanNormalizationMode
	{
		None = 0,
		ByDivision = 1,
		BySubtraction = 2
	}
}
