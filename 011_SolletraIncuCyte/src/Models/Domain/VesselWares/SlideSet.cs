/*
 * Re-types slide trays into WellVesselTypeTray collections, both the full list and the
 * per-manufacturer lists, for the well-based base set, which labels its metric Wells. The set's
 * name is Slides.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class SlideSet : WellVesselTypeSet
	{
		public SlideSet(List<SlideTray> all, System.Collections.Generic.Dictionary<string, List<SlideTray>> byManufacturerName)
			 : base(Convert(all), Convert(byManufacturerName))
		{
		}

		/// <summary>
		/// A null source throws ArgumentNullException from Cast before the base constructor runs.
		/// </summary>
		private static List<WellVesselTypeTray> Convert(List<SlideTray> source)
		{
			return source.Cast<WellVesselTypeTray>().Select(vt => vt).ToList();
		}
		
		private static System.Collections.Generic.Dictionary<string, List<WellVesselTypeTray>> Convert(System.Collections.Generic.Dictionary<string, List<SlideTray>> source)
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
			get { return "Slides"; }
		}

	}
}
