/*
 * Lists the vessel region kinds, with All as zero and therefore the default.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum VesselRegion
	{
        All = 0,
        Row,
        Column,
        Sector,
        Image,
        Custom,
        PlateMapRegion
    }
}
