/*
 * Lists how successive dilution steps change the amount: divide, subtract or manual.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public enum DilutionOperatorCode
	{
		Divide = 0,
		Subtract = 1,
		Manual = 2
	}
}
