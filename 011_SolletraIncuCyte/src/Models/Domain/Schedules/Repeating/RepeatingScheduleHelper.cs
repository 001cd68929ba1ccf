using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
	/// <summary>
	/// A wrapper around the state object stuff with helper methods like "save this tray and everywhere else,"
	/// so that operations whether applied to one or to all of the trays in a layout happen consistently.
	/// </summary>
	public class RepeatingScheduleHelper
	{
		private RepeatingScheduleState Val;

		public RepeatingScheduleHelper(RepeatingScheduleState aSchedule)
		{
			SnAssert.NotNull(aSchedule);
			Val = aSchedule;
		}

		private IEnumerable<ScheduleLayoutState> Layouts
		{
			get
			{
				return Val.ScheduleGroups.Select(g => g.Layout);
			}
		}

		/// <summary>
		/// Layouts may have different tray counts while being managed; however, when applied, an exception is thrown.
		/// Use this method to obtain the uniform tray count.
		/// </summary>
		public int GetAssertedUniformLayoutTrayCount()
		{
			// With no layouts, allSame is empty and indexing it throws.
			int[] allSame = Layouts.Select(l => l.Trays.Count).Distinct().ToArray();
			if (allSame.Count() > 1)
				throw new IncuCyteException("The layouts are expected to have the same tray counts but do not.");
			return allSame[0];
		}

		/// <summary>
		/// Returns all the tray indexes across all the layouts that are either empty trays or trays with no vessels at all.
		/// </summary>
		public IEnumerable<int> GetVessellessTrayIndexes()
		{
			int maxIndex = GetAssertedUniformLayoutTrayCount();
			ScheduleLayoutState[] layouts = Layouts.ToArray();
			List<int> result = new List<int>();
			for (int iTray = 0; iTray < maxIndex; iTray++)
			{
				bool vessellessTray = true;
				foreach (ScheduleLayoutState l in layouts)
				{
					ScheduleTrayState t = l.Trays[iTray];
					// Trays with ID 0 count as empty and do not stop the index from being
					// vesselless.
					if (t.ID == 0)
						continue;
					// There are cutouts that are not null on a different layout than this one at this tray index.
					foreach (ScheduleCutoutState c in t.Cutouts)
					{
						if (c.Vessel != null)
						{
							vessellessTray = false;
							break;
						}
					}
				}
				if (vessellessTray)
					result.Add(iTray);
			}
			return result;
		}

		/// <summary>
		/// Examines the vesselless trays and replaces them with an exact copy of an "empty" tray state object.
		///
		///P.S. It is not clear if we must "identically" create a new tray state object for each layout/tray position,
		///because I don't know what happens when two layouts' trays are pointing to the exact same state object instance.
		/// </summary>
		public void ConvertVessellessTraysToEmpty()
		{
			int[] vessellessTrayIndexes = GetVessellessTrayIndexes().ToArray();
			ScheduleLayoutState[] layouts = Layouts.ToArray();
			// Every layout gets the same shared EmptyScheduleTrayState instance at that index.
			foreach (int vessellessTrayIndex in vessellessTrayIndexes)
			{
				foreach (ScheduleLayoutState layout in layouts)
				{
					layout.Trays[vessellessTrayIndex] = Drawer.EmptyScheduleTrayState;
				}
			}
		}
	}
}
