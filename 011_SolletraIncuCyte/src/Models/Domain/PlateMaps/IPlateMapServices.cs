/*
 * Returns a session identifier string and loads a plate map context by ID.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IPlateMapServices
    {
        string SessionIdentifier();
        PlateMapLoadContext GetPlateMap(int plateMapID);
    }
}
