/*
 * Looks up updatable experiment plate map info for a plate map ID.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public interface IGetPlateMapByPlateMapID
	{
		IExperimentWithUpdatablePlateMapInfo GetByPlateMapID(int plateMapID);
	}
}
