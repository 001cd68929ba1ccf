/*
 * Loads a persisted plate map from the archive. GetPlateMapState reads the stored record, and
 * GetPlateMap rebuilds the PlateMap from that record's bytes and pairs it with the cell-type flag
 * and hash stored with it.
 */
using Solletra.IncuCyte.Models.Domain.PlateMaps;

using Solletra.IncuCyte.Repositories.Locals;


namespace Solletra.IncuCyte.Stores.Archives
{
	public class PlateMapStore : ArchiveStoreBase, IPlateMapStore
	{
		public PlateMapStore (ArchiveStoreSet aSet) : base (aSet)
		{

		}

		public PlateMapLoadContext GetPlateMap (int plateMapID)
		{
			PlateMapState state = GetPlateMapState (plateMapID);
			// A missing record yields null rather than an exception.
			if (state == null) {
				return null;
			}

			PlateMap plateMap = PlateMap.LoadPersisted (state.Bytes, plateMapID);
			return new PlateMapLoadContext () {
				Map = plateMap,
				MapHasCellType =  state.Info.MapHasCellType,
                MapHash = state.Info.MapHash
			};
		}

		public PlateMapState GetPlateMapState (int plateMapID)
		{
			using (var rs = CreateRepoSet ()) {
				return rs.PlateMaps.GetPlateMap (plateMapID);
			}
		}
	}
}
