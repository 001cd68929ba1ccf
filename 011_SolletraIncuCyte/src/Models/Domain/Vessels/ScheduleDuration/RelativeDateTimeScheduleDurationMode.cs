/*
 * Schedule-duration strategy that stops scanning a set span after the first scan. Settings hold
 * the span as a TimeSpan, while the vessel holds it as whole hours in StopAfterHours. Descriptions
 * show the time left once scanning has begun, and the configured span before that.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration
{
	public class RelativeDateTimeScheduleDurationMode: ScheduleDurationMode
	{
		public override ScheduleDurationModeCode Code
		{
			get { return ScheduleDurationModeCode.RelativeDateTime; }
		}

		public override bool AreSettingsValid(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			// Zero or negative spans are rejected before any other check.
			if (settings.RelativeTimeSpan <= TimeSpan.FromHours(0))
			{
				return false;
			}
			else if (vessel.HasBeenScanned)
			{
				//duration > 0 - (FirstScanTime + Duration) > TheTimenow
				var possibleEndTime = vessel.FirstScanTime + settings.RelativeTimeSpan;
				// For example, a first scan at 10:00 with a 2-hour span ends at 12:00, which is
				// valid at 11:30 but not at 12:30; this check uses local time.
				var now = DateTime.Now;
				return possibleEndTime > now;
			}
			else
			{
				return true;
			}
		}

		public override string GetSummaryPageText(IScheduleDurationSettings settings)
		{
			return "Stop scanning " + GetTimeSpanAsString(settings.RelativeTimeSpan) + " after the first scan";
		}

		public override void UpdateSettingsFromVessel(IScheduleDurationSettings settings, ScheduleVessel vessel)
		{
			settings.RelativeTimeSpan = TimeSpan.FromHours(vessel.StopAfterHours.Value);
		}

		public override void UpdateVesselFromSettings(ScheduleVessel vessel, IScheduleDurationSettings settings)
		{
			SetVesselDefaults(vessel);
			// The cast truncates, so a 90-minute span is stored as 1 hour.
			vessel.StopAfterHours = (int) settings.RelativeTimeSpan.TotalHours;
		}

		public override string GetDescription(ScheduleVessel vessel, DateTime currentServerTime)
		{
			string description;
			var stopAfterHours = vessel.StopAfterHours.Value;
			if (vessel.HasBeenScanned && (!vessel.IsScheduleDurationExpired))
			{
				TimeSpan remaining = ((DateTime) vessel.FirstScanTime).AddHours(stopAfterHours) - currentServerTime;
				// Negative remainders also land in this branch.
				if( remaining.TotalMinutes < 1) {
					return "<1 Minute Remaining";
				}
				description = GetTimeSpanAsString(remaining) + " Remaining";
			}
			else
			{
				description = GetTimeSpanAsString(TimeSpan.FromHours(stopAfterHours)) + " After First Scan";
			}
			return description;
		}

		/// <summary>
		/// Shows days and hours from one day up, hours and minutes from one hour up, and otherwise
		/// minutes alone; seconds are always dropped.
		/// </summary>
		private static string GetTimeSpanAsString(TimeSpan ts)
		{
			string strNumDays = $"{ts.Days} Day{ts.Days.s()}";
			string strNumHours = $"{ts.Hours} Hour{ts.Hours.s()}";
			string strNumMinutes = $"{ts.Minutes} Minute{ts.Minutes.s()}";

			if (ts.Days >= 1)
			{
				return strNumDays + ", " + strNumHours;
			}
			else if (ts.Hours >= 1)
			{
				return strNumHours + ", " + strNumMinutes;
			}
			else
			{
				return strNumMinutes;
			}
		}
	}
}
