/*
 * Exposes a plate map's cell type and passage mapping.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IPlateMap
    {
        PlateMapCellTypePassage MapCellTypes { get; }
    }
}
