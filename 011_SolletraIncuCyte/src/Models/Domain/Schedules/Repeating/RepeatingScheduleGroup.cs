using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
	public class RepeatingScheduleGroup : ScheduleGroup
	{
		public RepeatingScheduleGroup(int id, ScheduleLayout layout, List<ScanDateTime> scanTimes) : base(id, layout)
		{
			SnAssert.NotNull(scanTimes);
			ScanTimes = scanTimes;
		}

		public RepeatingScheduleGroup(Schedules.Repeating.RepeatingScheduleGroupState sg) :
			this(sg.ID, new ScheduleLayout(sg.Layout), sg.ScanTimes.Select(t => new ScanDateTime(t)).ToList())
		{
		}

		public List<ScanDateTime> ScanTimes { get; private set; }

		public override IEnumerable<ScanDateTime> GetScanTimes()
		{
			return ScanTimes;
		}

		/// <summary>
		/// Returns the estimated minutes per scan, rounded up to the next whole number.
		/// 
		/// The return value is 0 when no scans occur.
		/// 
		/// Considers all scan pattern types.
		/// </summary>
		public int MinutesPerScan(VesselScanDurationEstimator estimator)
		{
			// Overhead is counted once per scan, whatever the number of vessels.
			float allSeconds = estimator.GetScanOverhead(Layout.Vessels);
			// Ignores any (legacy) SwellCount values.
			float oneScanOnlySeconds = allSeconds;
			foreach (ScheduleVessel sv in Layout.Vessels)
			{
				if (sv.ScanPattern() != null)
					oneScanOnlySeconds += estimator.EstimateVesselSeconds(sv);
			}
			// If no scans at all, return 0.
			if (oneScanOnlySeconds <= allSeconds)
				return 0;
			// The estimate is 1 minute per 60 seconds.
			return IcUtil.ConvertTotalScanMinutesToInt(oneScanOnlySeconds / 60f);
		}

		public RepeatingScheduleGroupApplyState ToApplyState()
		{
			return new RepeatingScheduleGroupApplyState
			{
				Layout = Layout.ToApplyState(),
				ScanTimes = ScanTimes.Select(sdt => sdt.ToDateTime()).ToList()
			};
		}

		/// <summary>
		/// Returns a list of blocks of scan time: for each configured scan time, placed on the day of
		/// the device status, one block on that day and one each on the day before and after.
		/// Each block lasts the total scan duration of the layout's vessels.
		/// </summary>
		public List<ScanBlockAbsoluteTiming> GetScanBlockTimingList(DateTime deviceStatusCreatedAt, BuildType buildType)
		{
			BindingList<SchedulingItem> items = new BindingList<SchedulingItem>();
			items.AddRangeFrom(this, new VesselScanDurationEstimator(buildType), deviceStatusCreatedAt);
			// Delay or empty items add their DurationMinutes, which is 0 for the empty
			// placeholder.
			int totalDurationMinutes = items.Sum(i => i.DurationMinutes);
			var relTiming = new ScanBlockRelativeTiming
			{
				Duration_min = totalDurationMinutes,
				Offset = TimeSpan.Zero
			};

			var blockTimingList = new List<ScanBlockAbsoluteTiming>();
			// For each scan time, today and the day before and after,
			// return a block of relative timing with each day.
			int daysBeforeAndAfter = 1;
			foreach (ScanDateTime scanDateTime in ScanTimes)
			{
				// Only the time of day is used; its date is replaced with the device status date.
				var scanAbsTiming = deviceStatusCreatedAt.Date + scanDateTime.ToDateTime().TimeOfDay;
				// Covers days -1, 0 and +1, so each scan time gives three blocks and blocks near
				// midnight are still found.
				for (int currentDaysPreviousOrCurrentOrNext = -1 * daysBeforeAndAfter;
					currentDaysPreviousOrCurrentOrNext <= 1 * daysBeforeAndAfter;
					currentDaysPreviousOrCurrentOrNext++)
				{
					var workflowAbsTiming = scanAbsTiming.AddDays(currentDaysPreviousOrCurrentOrNext);
					var binaryTimestamp = workflowAbsTiming + relTiming.Offset;

					var abs = new ScanBlockAbsoluteTiming
					{
						RelativeTiming = new ScanBlockRelativeTiming(relTiming),
						ScanDateTime = binaryTimestamp
					};
					blockTimingList.Add(abs);
				}
			}
			return blockTimingList;
		}
	}
}
