/*
 * Group level of an on-demand schedule, which holds at most one scan time. The runtime group keeps
 * it as an optional ScanDateTime and converts it to a nullable DateTime for the apply form. The
 * stored state uses it to decide the next scan time and whether the entry is orphaned. Both are
 * judged against the local clock at the moment of the call.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    using System;
    using System.Collections.Generic;

    public class OnDemandScheduleGroup: ScheduleGroup
    {
        public OnDemandScheduleGroup(int id, ScheduleLayout layout, Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime scanTime)
            : base(id, layout)
        {
            ScanTime = scanTime;
        }

        public OnDemandScheduleGroup(OnDemandScheduleGroupState sg)
            : this(sg.ID, new ScheduleLayout(sg.Layout), Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime.Create(sg.ScanTime))
        {}


        public Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime ScanTime { get; set; }
        
        /// <summary>
        /// Yields nothing when no scan time is set, and otherwise exactly one item.
        /// </summary>
        public override IEnumerable<Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime> GetScanTimes()
        {
            if (null != ScanTime)
            {
                yield return ScanTime;
            }
        }

        public OnDemandScheduleGroupApplyState ToApplyState()
        {
            return new OnDemandScheduleGroupApplyState
            {
                Layout = this.Layout.ToApplyState(),
                ScanTime = Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime.ToNullableDateTime(ScanTime),
            };
        }
    }

    public class OnDemandScheduleGroupState : ScheduleGroupState
    {
        public DateTime? ScanTime;

        /// <summary>
        /// Returns the scan time when it is later than two minutes ago, and otherwise
        /// DateTime.MinValue, which also stands for no scan time. With a single value, both
        /// candidates can only hold that same value, so every later branch returns it. Example with
        /// now at 12:00:00: 12:05 sets both candidates and is returned. 11:58:30 passes only the
        /// two-minute test and is still returned. 11:57 passes neither and gives MinValue.
        /// </summary>
        public override DateTime GetNextScanDateTime()
        {
            if (!this.ScanTime.HasValue)
            {
                return DateTime.MinValue;
            }

            var earlierScanTime = DateTime.MaxValue;
            var tooLateScanTime = DateTime.MaxValue;
            var oneMinAgoDT = DateTime.Now.AddMinutes(-1);
            // because a delayed scan might expect a delay that lasts a few minutes, including a minute grace period
            var twoMinAgoDT = oneMinAgoDT.AddMinutes(-1);            

            var scanDateTime = this.ScanTime.Value;
            if (scanDateTime > oneMinAgoDT && scanDateTime < earlierScanTime)
            {
                earlierScanTime = scanDateTime;
            }
            if (scanDateTime > twoMinAgoDT && scanDateTime < tooLateScanTime)
            {
                tooLateScanTime = scanDateTime;
            }

            if (earlierScanTime == DateTime.MaxValue && tooLateScanTime == DateTime.MaxValue)
            {
                return DateTime.MinValue;
            }
            if (earlierScanTime == DateTime.MaxValue)
            {
                return tooLateScanTime;
            }
            if (tooLateScanTime == DateTime.MaxValue)
            {
                return earlierScanTime;
            }

            if (tooLateScanTime > earlierScanTime)
            {
                return tooLateScanTime;
            }

            return earlierScanTime;
        }


        public bool IsOrphaned
        {
            get { return IsOrphanedScanDateTime(this.ScanTime); }
        }

        /// <summary>
        /// A null scan time is never orphaned. Otherwise the entry counts as orphaned once its age
        /// (now minus the scan time) reaches the configured threshold in minutes. A future scan
        /// time has a negative age, so it is not orphaned.
        /// </summary>
        public static bool IsOrphanedScanDateTime(DateTime? sdt)
        {
            if (!sdt.HasValue)
            {
                return false;
            }

            var nowDT = DateTime.Now;
            var oldness = nowDT - sdt;
            var maxAge = TimeSpan.FromMinutes(IncuCyteConstants.OnDemandOrphanedScanAgeThreshold);
            return oldness.HasValue
                   && oldness.Value >= maxAge;
        }
    }

    public class OnDemandScheduleGroupApplyState : ApplyScheduleGroupState
    {
        public DateTime? ScanTime;

        /// <summary>
        /// Zero or one entry, matching the single optional scan time.
        /// </summary>
        public override List<DateTime> GetScanTimes()
        {
            var result = new List<DateTime>(1);
            if (this.ScanTime != null)
            {
                result.Add(ScanTime.Value);
            }
            return result;
        }
    }
}
