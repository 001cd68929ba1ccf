using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
	public class RepeatingScheduleGroupState : ScheduleGroupState
	{
		public List<DateTime> ScanTimes;

		/// <summary>
		/// The time that an analysis was configured, not including its scan duration.
		/// 
		/// For example, an analysis might take 30 minutes and is configured to occur every 6 hours.
		/// If the analysis were configured to start now, this property would return now
		/// and not now plus 30 minutes.
		/// </summary>
		public override DateTime GetNextScanDateTime()
		{
			// The soonest scan time later than one minute ago.
			DateTime oldest = DateTime.MaxValue;
			// Scans that started in the last minute still count as next.
			DateTime min = DateTime.Now.AddMinutes(-1);
			foreach (DateTime dt in ScanTimes)
			{
				DateTime converted = ConvertFromPersistence(dt);
				if (converted > min && converted < oldest)
					oldest = converted;
			}
			// DateTime.MinValue means there are no scan times.
			if (oldest != DateTime.MaxValue)
				return oldest;
			// "Unset" return value: Serialization of the return value in Ajax cannot handle nulls for some reason.
			return DateTime.MinValue;
		}

		private DateTime ConvertFromPersistence(DateTime dt)
		{
			// Only the time of day of a persisted scan time is used; it is placed on the next day
			// on which it is not earlier than 1 minute ago.
			DateTime nowMinusOneMinute = DateTime.Now.AddMinutes(-1);
			// A time of day before one minute ago moves to tomorrow; otherwise it stays today.
			// Near midnight the date used is that of one minute ago.
			if (dt.TimeOfDay < nowMinusOneMinute.TimeOfDay)
			{
				// Convert to the next available whole stored time.
				// Incrementing the date moves timestamps forward relatively.
				DateTime result = nowMinusOneMinute.AddDays(1);
				result = result.Date;
				return result.Add(dt.TimeOfDay);
			}
			// Convert to the same whole stored time.
			return nowMinusOneMinute.Date.Add(dt.TimeOfDay);
		}
	}

	public class RepeatingScheduleGroupApplyState : ApplyScheduleGroupState
	{
		public List<DateTime> ScanTimes;

		public override List<DateTime> GetScanTimes()
		{
			return ScanTimes;
		}
	}
}
