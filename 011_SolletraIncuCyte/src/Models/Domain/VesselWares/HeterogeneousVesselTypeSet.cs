/*
 * Holds a mixed list of vessel types, copied from the input sequence at construction, and finds
 * one by ID.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class HeterogeneousVesselTypeSet
	{
		List<VesselType> _VesselTypes;
		public HeterogeneousVesselTypeSet(IEnumerable<VesselType> aVesselTypes)
		{
			SnAssert.NotNull(aVesselTypes);
			_VesselTypes = aVesselTypes.ToList();
		}

		public IEnumerable<VesselType> All
		{
			get { return _VesselTypes; }
		}

		public VesselType ByID(int vesselTypeID)
		{
			// Returns the first match, or null when no vessel type has that ID.
			return _VesselTypes.Where(vt => vt.ID == vesselTypeID).FirstOrDefault();
		}
	}
}
