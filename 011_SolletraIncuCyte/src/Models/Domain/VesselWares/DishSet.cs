/*
 * Builds a dish set on top of the sector-type set. Each constructor argument goes through the
 * Convert helpers, which re-type it into SectorVesselTypeTray collections before the base
 * constructor sees it. The set's display name is Dishes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class DishSet : SectorVesselTypeSet
	{
		public DishSet(List<DishTray> all, System.Collections.Generic.Dictionary<string, List<DishTray>> byManufacturerName)
			 : base(Convert(all), Convert(byManufacturerName))
		{
		}

		/// <summary>
		/// Returns a new list that holds the same tray objects under the base type. A null source
		/// throws ArgumentNullException from Cast.
		/// </summary>
		private static List<SectorVesselTypeTray> Convert(List<DishTray> source)
		{
			return source.Cast<SectorVesselTypeTray>().Select(vt => vt).ToList();
		}
		
		private static System.Collections.Generic.Dictionary<string, List<SectorVesselTypeTray>> Convert(System.Collections.Generic.Dictionary<string, List<DishTray>> source)
		{
			var toReturn = new System.Collections.Generic.Dictionary<string, List<SectorVesselTypeTray>>(source.Count);
			foreach (var kv in source)
			{
				toReturn[kv.Key] = Convert(kv.Value);
			}

			return toReturn;
		}

		public override string Name
		{
			get { return "Dishes"; }
		}
	}
}
