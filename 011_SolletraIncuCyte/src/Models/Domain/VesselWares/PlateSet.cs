/*
 * Re-types plate trays into WellVesselTypeTray collections, both the full list and each
 * per-manufacturer list, so the well-based base set can take them. The set's name is Plates.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class PlateSet : WellVesselTypeSet
	{
		public PlateSet(List<PlateTray> all, System.Collections.Generic.Dictionary<string, List<PlateTray>> byManufacturerName) : base (Convert(all), Convert(byManufacturerName))
		{
		}

		private static List<WellVesselTypeTray> Convert(List<PlateTray> source)
		{
			return source.Cast<WellVesselTypeTray>().Select(vt => vt).ToList();
		}

		/// <summary>
		/// Each manufacturer key keeps its list, rebuilt as a new list. An empty dictionary gives
		/// an empty dictionary.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, List<WellVesselTypeTray>> Convert(System.Collections.Generic.Dictionary<string, List<PlateTray>> source)
		{
			var toReturn = new System.Collections.Generic.Dictionary<string, List<WellVesselTypeTray>>(source.Count);
			foreach (var kv in source)
			{
				toReturn[kv.Key] = Convert(kv.Value);
			}

			return toReturn;
		}

		public override string Name
		{
			get { return "Plates"; }
		}

	}
}
