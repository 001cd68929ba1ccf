/*
 * Second stage of the up-casting chain for plate and slide sets. WellVesselTypeTray collections
 * are re-typed into plain VesselTypeTray collections for HomogenousVesselTypeSet. The metric
 * column is labelled Wells, matching the well count that WellVesselTypeMetric displays.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class WellVesselTypeSet : HomogenousVesselTypeSet
	{
		protected WellVesselTypeSet(List<WellVesselTypeTray> all, Dictionary<string, List<WellVesselTypeTray>> byManufacturerName)
			 : base(Convert(all), Convert(byManufacturerName))
		{
		}

		private static List<VesselTypeTray> Convert(List<WellVesselTypeTray> source)
		{
			return source.Cast<VesselTypeTray>().Select(vt => vt).ToList();
		}
		
		/// <summary>
		/// Capacity is preset to the source count, and keys map one to one onto rebuilt lists.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, List<VesselTypeTray>> Convert(System.Collections.Generic.Dictionary<string, List<WellVesselTypeTray>> source)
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
			get { return "Wells"; }
		}
	}
}
