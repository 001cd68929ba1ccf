/*
 * Lists the error calculation modes: none, per image or per well, with None as zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum ErrorCalculationType
	{
		None = 0,
		PerImage,
		PerWell,
	}
}
