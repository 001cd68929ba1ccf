/*
 * Minimal identity of a plate map: its integer ID and name.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IPlateMapIDAndName
    {
        int PlateMapID { get; }
        string Name { get; }
    }
}
