/*
 * Second stage of the up-casting chain. Dish and flask sets pass SectorVesselTypeTray collections
 * here, and these are re-typed again into plain VesselTypeTray collections for
 * HomogenousVesselTypeSet. The metric column for these sets is labelled as area in square
 * centimetres.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class SectorVesselTypeSet : HomogenousVesselTypeSet
	{
		protected SectorVesselTypeSet(List<SectorVesselTypeTray> all, Dictionary<string, List<SectorVesselTypeTray>> byManufacturerName)
			 : base(Convert(all), Convert(byManufacturerName))
		{
		}

		private static List<VesselTypeTray> Convert(List<SectorVesselTypeTray> source)
		{
			// Cast re-types each element and ToList builds a new list, so later changes to source
			// are not seen by the set.
			return source.Cast<VesselTypeTray>().Select(vt => vt).ToList();
		}
		
		private static System.Collections.Generic.Dictionary<string, List<VesselTypeTray>> Convert(System.Collections.Generic.Dictionary<string, List<SectorVesselTypeTray>> source)
		{
			var toReturn = new System.Collections.Generic.Dictionary<string, List<VesselTypeTray>>(source.Count);
			foreach (var kv in source)
			{
				toReturn[kv.Key] = Convert(kv.Value);
			}

			return toReturn;
		}
		
		public override string VesselTypeMetricName
		{
			get { return "Area (cm²)"; }
		}
	}
}
