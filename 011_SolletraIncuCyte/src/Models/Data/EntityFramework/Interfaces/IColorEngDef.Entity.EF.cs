
/*
 * Gives an entity a single settable ColorEngDef plus the read-only HasHistograms flag; it shares
 * only IHasHistograms with IC1ColorEngDef.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces
{
	public interface IColorEngDef : IHasHistograms
	{
		ColorEngDef ColorEngDef { get; set; }
	}
}
