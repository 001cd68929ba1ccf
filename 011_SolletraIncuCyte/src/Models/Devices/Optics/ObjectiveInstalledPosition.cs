/*
 * Decides whether an objective's persisted position still applies, given the set of valid
 * objective IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public static class ObjectiveInstalledPosition
	{
		public static int? AdjustIfNotInstalled(
							int objectiveID,
							int? installedPositionPersisted,
							IEnumerable<int> validObjectiveIDs
		                                       )
		{
			bool installed = validObjectiveIDs.Contains(objectiveID);
			// An ID found in the list returns the persisted position unchanged, even if that is
			// null. Any other ID returns 0.
			return installed ? installedPositionPersisted : NotInstalledValue;
		}

		public static int NotInstalledValue => 0;

		public static bool IsInstalled(int? installedPosition)
		{
			// Null reads as 0, so null and 0 are both not installed, and position 2 is installed.
			return installedPosition.GetValueOrDefault() > NotInstalledValue;
		}
	}
}
