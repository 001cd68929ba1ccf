/*
 * Schedule-duration strategy with no end condition. Every settings object is valid, nothing is
 * read from the vessel, and writing back to the vessel only applies the base defaults.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration
{
	public class IndefiniteScheduleDurationMode: ScheduleDurationMode
	{
		public override ScheduleDurationModeCode Code
		{
			get
			{
				return ScheduleDurationModeCode.Indefinite;
			}
		}

		public override bool AreSettingsValid(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			return true;
		}

		public override string GetSummaryPageText(IScheduleDurationSettings settings)
		{
			return "Scan indefinitely";
		}

		/// <summary>
		/// There is no end condition, so nothing needs copying into the settings.
		/// </summary>
		public override void UpdateSettingsFromVessel(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
		}

		public override void UpdateVesselFromSettings(ScheduleVessel vessel, IScheduleDurationSettings settings)
		{
			// Only the defaults are applied; this mode sets no stop field of its own.
			SetVesselDefaults(vessel);
		}

		public override string GetDescription(ScheduleVessel vessel, DateTime currentServerTime)
		{
			return "Indefinite";
		}
	}
}
