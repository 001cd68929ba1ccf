/*
 * Lists three CalTest type codes, numbered 1 to 3, so the default value 0 names none of them.
 */
namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
	public enum CalTestTypeCode
	{
		OpticsCalTest = 1,
		FlrCalTest = 2,
		SpatialCalTest = 3,
	}
}
