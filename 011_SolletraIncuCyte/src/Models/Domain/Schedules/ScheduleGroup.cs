/*
 * Wraps a repeating or on-demand group state and derives readable summaries from its scan times.
 * Create chooses the concrete subclass from the state's runtime type. Every other member works
 * only from GetScanTimes: it sorts the times within one day, finds the next one after the current
 * time, and decides whether they are evenly spaced around the clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Schedules {

    public abstract class ScheduleGroup {

        /// <summary>
        /// A null state gives a null group, and a state of any other subclass throws instead of
        /// returning a group.
        /// </summary>
        public static ScheduleGroup Create(ScheduleGroupState aState) {
            if (aState == null) return null;
            if (aState is RepeatingScheduleGroupState) return new RepeatingScheduleGroup((RepeatingScheduleGroupState)aState);
            if (aState is OnDemandScheduleGroupState) return new OnDemandScheduleGroup((OnDemandScheduleGroupState)aState);
            throw new UnexpectedCaseException("ScheduleGroup.Create expecs either RepeatingScheduleGroupState or OnDemandScheduleGroupState.");
        }


        public abstract IEnumerable<ScanDateTime> GetScanTimes();

        protected ScheduleGroup(int id, ScheduleLayout layout) {
            SnAssert.NotNull(layout);
            ID = id;
            Layout = layout;
        }

        public override string ToString() {
            ScanDateTime[] all = GetScanTimes().ToArray();
            // The empty case must return here, because GetNextScanTime calls First on the list and
            // would throw with no scan times.
            if (all.Length == 0) return "{Empty}";
            DateTime nextST = GetNextScanTime();
            string text = string.Format("Next scan at {0:t}", nextST);
            if (DoesScanOnRegularInterval()) {
                TimeSpan interval = GetScanInterval().Value;
                int min = interval.Minutes;
                // Hours come from TotalHours but minutes from the Minutes component, so 1:30 gives
                // "1 hour" and "30 minute", with the suffix from s(), while a single daily scan
                // (24h) gives hours 24 and minutes 0.
                int hours = (int)interval.TotalHours;
                text += ", scanning every ";
                if (hours > 0) {
                    text += hours + " hour" + hours.s();
                }
                if (hours > 0 && min > 0) {
                    text += " and ";
                }
                if (min > 0) {
                    text += min + " minute" + min.s();
                }
            }
            else {
                text += string.Format(", scanning {0} times per day", all.Length);
            }
            ((Developer)SnDev.Developers.Bramevan).DoActionIfMe(() => {
                text += string.Format(" (ID={0})", this.ID);
            });
            return text;
        }

        //this one doesnt include next day, so when nextStLessThanNow == true then today is no longer considered.  Does that makes sense for its name?
        public DateTime GetNextScanTime() {
            // Scan times are sorted so that the first one later than now is also the earliest
            // upcoming one.
            List<ScanDateTime> all = GetScanTimes().OrderBy(st => st.ToDateTime()).ToList();
            // The current time goes through ThisTimeOnFirstDayOf2000 so that it is compared on the
            // same footing as ScanDateTime.ToDateTime values.
            DateTime now = DateTime.Now.ThisTimeOnFirstDayOf2000();
            // If no scan is still ahead today, it wraps around to the earliest scan time; this
            // needs at least one scan time.
            return (all.FirstOrDefault(sdt => sdt.ToDateTime() > now) ?? all.First()).ToDateTime();
        }

        public bool DoesScanOnRegularInterval() {
            return GetScanInterval() != null;
        }

        public TimeSpan? GetScanInterval() {
            return GetScanInterval(GetScanTimes().Select(st => st.ToDateTime()));
        }

        /// <summary>
        /// Returns one interval only when every gap is equal, counting the wrap from the last scan
        /// to the first scan of the next day. Example: 00:00, 08:00, 16:00 gives gaps of 8h, 8h and
        /// (24:00 − 16:00) = 8h, so the result is 8h. Times of 09:00 and 10:00 give gaps of 1h and
        /// 23h, so the result is null. No times gives null, and a single time counts as every 24
        /// hours.
        /// </summary>
        public static TimeSpan? GetScanInterval(IEnumerable<DateTime> scanTimeList) {
            var scanTimes = scanTimeList.OrderBy(st => st).ToArray();
            if (!scanTimes.Any()) return null;
            if (scanTimes.Length == 1) {
                return TimeSpan.FromHours(24);
            }
            var firstScanStOfNextDay = scanTimes.First().AddDays(1);
            var diffBetweenLastScanAndFirstScanOfNextDay = firstScanStOfNextDay-scanTimes.Last();
            var intervals =
                scanTimes.Select((st,i)=>i==scanTimes.Length-1?diffBetweenLastScanAndFirstScanOfNextDay:scanTimes[i+1]-st)
                    .Distinct().ToList();
            // we'll consider the scan interval to be non-existant if it cannot be described with an hours:minutes:seconds TimeSpan
            if (intervals.Count() == 1)
                return intervals.Single();
            return null;
        }

        public int ID { get; private set; }

        public ScheduleLayout Layout { get; private set; }

        /// <summary>
        /// Three outcomes: zero scans, an even interval shown through TimelineInterval (for example
        /// 90 minutes), or a count of scans per day when the spacing is uneven.
        /// </summary>
        public string GetHeaderText() {
            int st = GetScanTimes().Count();
            bool d = DoesScanOnRegularInterval();
            if (st == 0) {
                return "No Scans Scheduled";
            }
            if (d) {
                TimeSpan i = this.GetScanInterval().Value;
                TimelineInterval time = new TimelineInterval((int)i.TotalMinutes);
                return string.Format("Scans Every {0}", time);
            } else {
                return string.Format("{0} Scans per Day", st);
            }
        }


    }
}
