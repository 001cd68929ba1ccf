using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Loads plate maps by identifier, either as a load context or as a state object.
	/// </summary>
	public interface IPlateMapStore {

		/// <summary>
		/// Get a plate map for the given identifier
		/// </summary>
		/// <param name="plateMapID"></param>
		/// <returns></returns>
		PlateMapLoadContext GetPlateMap(int plateMapID);

		/// <summary>
		/// Gets plate map state for the input plate map id.
		/// </summary>
		/// <param name="plateMapID"></param>
		/// <returns></returns>
		PlateMapState GetPlateMapState(int plateMapID);
		}
	}
