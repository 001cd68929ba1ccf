/*
 * Lists the four filter type codes, numbered 1 to 4, so the default value 0 names none of them.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs
{
	public enum AdherentSubPopEngFilterTypeCode
	{
		Protrusive = 1,
		Thin = 2,
        Nonadherent = 3,
		Coculture = 4,
    }
}
