/*
 * Schedule-duration strategy that stops after a set number of scans. It copies the count between
 * the settings and the vessel's StopAfterScanCount, and its description reports progress.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration
{
	public class NumberOfScansScheduleDurationMode: ScheduleDurationMode
	{
		public override ScheduleDurationModeCode Code
		{
			get
			{
				return ScheduleDurationModeCode.NumberOfScans;
			}
		}

		public override bool AreSettingsValid(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			// Any count passes here, including zero or a negative value.
			return true;
		}

		public override string GetSummaryPageText(IScheduleDurationSettings settings)
		{
			return $"Stop scanning after {settings.NumberOfScans} scan{settings.NumberOfScans.s()}";
		}

		public override void UpdateSettingsFromVessel(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			// .Value throws if the vessel has no scan count stored.
			settings.NumberOfScans = vessel.StopAfterScanCount.Value;
		}

		public override void UpdateVesselFromSettings(ScheduleVessel vessel, IScheduleDurationSettings settings)
		{
			SetVesselDefaults(vessel);
			vessel.StopAfterScanCount = settings.NumberOfScans;
		}

		public override string GetDescription(ScheduleVessel vessel, DateTime currentServerTime)
		{
			// Uses nullable arithmetic; for example, a limit of 10 with 4 scans completed gives 6.
			var scansRemaining = vessel.StopAfterScanCount - vessel.NumberOfScansCompleted;
			string description = $"{vessel.StopAfterScanCount} Scan{vessel.StopAfterScanCount.Value.s()}";
			// The remaining count is shown only between the first scan and expiry.
			if (vessel.HasBeenScanned && (!vessel.IsScheduleDurationExpired))
				description += $" ({scansRemaining} Remaining)";
			return description;
		}
	}
}
