/*
 * Pairs the device and local date-time summaries and computes their clock difference once, in the
 * constructor. Private setters keep the three values consistent with each other.
 */
using System;
using Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.DomainModel
{
	public class DeviceLocalDateTimeSummaryPair
	{
		public DeviceLocalDateTimeSummaryPair(DateTimeSummary device, DateTimeSummary local)
		{
			DeviceSummary = device;
			LocalSummary = local;
			ClockDiff = IcUtil.GetClockDiff(DeviceSummary, LocalSummary);
		}

		public DateTimeSummary DeviceSummary { get; private set; }
		public DateTimeSummary LocalSummary { get; private set; }
		public TimeSpan ClockDiff { get; private set; }
	}
}
