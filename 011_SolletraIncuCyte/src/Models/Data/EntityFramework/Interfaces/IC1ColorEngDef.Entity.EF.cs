/*
 * Gives an entity one settable Color1EngDef and, through IHasHistograms, a read-only histogram
 * flag.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces
{
	public interface IC1ColorEngDef : IHasHistograms
	{
		ColorEngDef Color1EngDef { get; set; }
	}
}
