/*
 * Keeps tray types in a list sorted by name and looks them up by tray ID or by the vessel types a
 * tray accepts.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class TrayTypeSet
	{
		List<TrayType> _TrayTypes;
		public TrayTypeSet(IEnumerable<TrayType> aTrayTypes)
		{
			SnAssert.NotNull(aTrayTypes);
			_TrayTypes = aTrayTypes.ToList();
			// Sorting here makes All and every first-match lookup follow name order. When several
			// trays accept one vessel type, the tray whose name sorts first wins.
			_TrayTypes.Sort(IncuCyteConstants.Comparers.Trays.ByName);
		}

		public IEnumerable<TrayType> All
		{
			get { return _TrayTypes; }
		}

		public TrayType ByID(int trayID)
		{
			return _TrayTypes.Where(tt => tt.ID == trayID).FirstOrDefault();
		}

		public TrayType ByVesselType(VesselType vt)
		{
			// vt.ID is read for each tray checked, so a null vt throws unless the set is empty.
			return _TrayTypes.Where(t => t.ValidVesselTypeIDs.Contains(vt.ID)).FirstOrDefault();
		}

		public TrayType ByVesselTypeID(int vesselTypeID)
		{
			return _TrayTypes.Where(t => t.ValidVesselTypeIDs.Contains(vesselTypeID)).FirstOrDefault();
		}
	}
}
