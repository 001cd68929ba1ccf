/*
 * Extends the Color1 definition contract with a second settable definition, Color2EngDef, for
 * entities that carry two.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces
{
	public interface IC1C2ColorEngDef : IC1ColorEngDef
	{
		ColorEngDef Color2EngDef { get; set; }
	}
}
