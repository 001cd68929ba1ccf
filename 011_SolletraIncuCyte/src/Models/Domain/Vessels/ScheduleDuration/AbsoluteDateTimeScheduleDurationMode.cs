/*
 * Schedule-duration strategy that stops scanning at a fixed end time. It validates, summarizes and
 * describes that time, and copies it between the settings object and the vessel's
 * StopAfterDateTime.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration
{
	public class AbsoluteDateTimeScheduleDurationMode: ScheduleDurationMode
	{
		public override ScheduleDurationModeCode Code
		{
			get { return ScheduleDurationModeCode.AbsoluteDateTime; }
		}

		public override bool AreSettingsValid(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			// The check uses local DateTime.Now, so an end time at or before the current moment is
			// invalid.
			return settings.AbsoluteScanEndTime > DateTime.Now;
		}

		public override string GetSummaryPageText(IScheduleDurationSettings settings)
		{
			return string.Format("Stop scanning after {0:g}", settings.AbsoluteScanEndTime);
		}

		public override void UpdateSettingsFromVessel(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			// .Value throws if the vessel has no end time stored.
			settings.AbsoluteScanEndTime = vessel.StopAfterDateTime.Value;
		}

		public override void UpdateVesselFromSettings(ScheduleVessel vessel, IScheduleDurationSettings settings)
		{
			SetVesselDefaults(vessel);
			// Written after the defaults, so this value wins over anything they set.
			vessel.StopAfterDateTime = settings.AbsoluteScanEndTime;
		}

		public override string GetDescription(ScheduleVessel vessel, DateTime currentServerTime)
		{
			return $"{vessel.StopAfterDateTime:g}";
		}
	}
}
