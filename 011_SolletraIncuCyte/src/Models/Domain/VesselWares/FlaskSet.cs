/*
 * Re-types flask trays into SectorVesselTypeTray collections, both the full list and each
 * per-manufacturer list, and passes them to the sector base set. The set's name is Flasks.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class FlaskSet : SectorVesselTypeSet
	{
		public FlaskSet(List<FlaskTray> all, System.Collections.Generic.Dictionary<string, List<FlaskTray>> byManufacturerName)
			 : base(Convert(all), Convert(byManufacturerName))
		{
		}

		private static List<SectorVesselTypeTray> Convert(List<FlaskTray> source)
		{
			return source.Cast<SectorVesselTypeTray>().Select(vt => vt).ToList();
		}

		/// <summary>
		/// Keys are copied unchanged and each value list is rebuilt, so adding to the returned
		/// lists leaves the caller's lists alone.
		/// </summary>
		private static Dictionary<string, List<SectorVesselTypeTray>> Convert(Dictionary<string, List<FlaskTray>> source)
		{
			var toReturn = new Dictionary<string, List<SectorVesselTypeTray>>(source.Count);
			foreach (var kv in source)
			{
				toReturn[kv.Key] = Convert(kv.Value);
			}

			return toReturn;
		}

		public override string Name
		{
			get { return "Flasks"; }
		}

	}
}
