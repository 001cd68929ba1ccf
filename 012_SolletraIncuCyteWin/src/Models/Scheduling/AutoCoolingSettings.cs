/*
 * Groups a schedule's vessel items into runs of at most 45 minutes, with a delay item between
 * runs, and can round those delays up. CalculateAutoCooling first groups the vessels in their
 * given order. When the settings allow reordering, it also tries a longest-first packing and keeps
 * that result only if it has fewer delays. Both groupings pass through InsertDelays, which sizes
 * each delay from the length of the run that follows it. AutoCoolingSettings holds the reordering
 * flag and the rounding step, and an extension method builds it from user preferences.
 */
using Solletra.IncuCyte.Client.Models;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Solletra.IncuCyte.Win.Models.Scheduling
{
    public class AutoCoolingSettings
    {
        /// <summary>
        /// Reordering is off and the rounding step is 1, which CalculateAutoCooling treats as no
        /// rounding.
        /// </summary>
        public static AutoCoolingSettings Default =>
            new AutoCoolingSettings(allowVesselReordering: false, null);

        public AutoCoolingSettings(bool allowVesselReordering, int? roundUpMinutes)
        {
            AllowVesselReordering = allowVesselReordering;
            // A null step falls back to 1, and the assert expects any step given to be positive.
            this.RoundEndOfCoolingPeriodUpToClosestMinutes = roundUpMinutes ?? 1;
            SnAssert.IsTrue(this.RoundEndOfCoolingPeriodUpToClosestMinutes > 0);
        }

        public bool AllowVesselReordering { get; private set; }

        public int RoundEndOfCoolingPeriodUpToClosestMinutes  { get; private set; }
    }

    public static class VesselAutoCoolingManager
    {
        public static AutoCoolingSettings AutoCoolingSettings(this IncuCyteUserPreferences preferences) =>
            new AutoCoolingSettings(
                preferences.AutoCoolAllowReordering,
                preferences.AutoCoolRoundUpMinutes);

        /// <summary>
        /// Returns an empty list when there are no vessel items, and null when any single vessel
        /// runs longer than 45 minutes, because that vessel cannot fit in any run. Input items that
        /// are not vessels are left out of the result.
        /// </summary>
        public static BindingList<SchedulingItem> CalculateAutoCooling(BindingList<SchedulingItem> input, AutoCoolingSettings settings)
        {
            List<VesselSchedulingItem> vesselItems = input.Where(i => i.IsVessel).Select(i => i as VesselSchedulingItem).ToList();
            if (vesselItems.Count == 0)
            {
                return new BindingList<SchedulingItem>();
            }

            if (vesselItems.Where(i => i.DurationMinutes > 45).Any())
                return null;

            // first, just try straight partioning w/o bin packing, since that's more deterministic
            // and doesn't change the vessel order
            var groups = ScheduleWithPartioning(vesselItems).ToList();

            // The grouping was made into a list with ToList, so the delay items rounded below are
            // the same objects that are returned. Enumerating the iterator again would create new
            // delay items.
            var best = groups;

            if (settings.AllowVesselReordering)
            {
                var groups2 = ScheduleWithBinPacking(vesselItems).ToList();
                // Each grouping has one delay fewer than it has runs, so fewer delays means fewer
                // runs. On a tie, the order-preserving result is kept.
                int numDelays = groups.Where(i => i.IsDelay).Count();

                if (groups2.Where(i => i.IsDelay).Count() < numDelays)
                {
                    best = groups2;
                }
            }

            // A step of 1 skips rounding entirely.
            if (settings.RoundEndOfCoolingPeriodUpToClosestMinutes > 1)
            {
                int runningMinutes = 0;

                foreach (var item in best)
                {
                    runningMinutes += item.DurationMinutes;

                    if (item is DelaySchedulingItem)
                    {
                        // Pads the delay so the running total ends on a multiple of the step. With
                        // step 5 and a total of 32, 32 % 5 = 2, so 3 minutes are added to reach
                        // 35. A total of 30, already a multiple, still gets a full 5.
                        int needForRounding = settings.RoundEndOfCoolingPeriodUpToClosestMinutes - (runningMinutes % settings.RoundEndOfCoolingPeriodUpToClosestMinutes);
                        item.DelayMinutes = item.DelayMinutes + needForRounding;
                        runningMinutes += needForRounding;
                    }
                }
            }

            return new BindingList<SchedulingItem>(best);
        }

        private static int GroupDuration(this IEnumerable<SchedulingItem> items)
        {
            return items.Select(i => i.DurationMinutes).Sum();
        }

        /// <summary>
        /// First-fit decreasing: vessels are sorted longest first, and each goes into the first
        /// existing run with room for it within 45 minutes, or else starts a new run. Runs keep the
        /// order in which they were created.
        /// </summary>
        private static IEnumerable<SchedulingItem> ScheduleWithBinPacking(List<VesselSchedulingItem> input)
        {
            var list = input.Cast<SchedulingItem>().OrderByDescending(i => i.DurationMinutes).ToList();
            var groups = new List<List<SchedulingItem>>();

            foreach (SchedulingItem i in list)
            {
                bool added = false;
                foreach (var g in groups)
                {
                    int runningMinutes = g.GroupDuration();
                    if (runningMinutes + i.DurationMinutes <= 45)
                    {
                        added = true;
                        g.Add(i);
                        break;
                    }
                }

                if (!added)
                {
                    var firstInGroup = new List<SchedulingItem>();
                    firstInGroup.Add(i);
                    groups.Add(firstInGroup);
                }
            }

            return InsertDelays(groups);
        }

        /// <summary>
        /// Cuts the vessels into consecutive runs without reordering them, starting a new run
        /// whenever the next vessel would push the current run past 45 minutes. Durations 20, 20,
        /// 10 give [20, 20] and [10]. The last run is added after the loop.
        /// </summary>
        private static IEnumerable<SchedulingItem> ScheduleWithPartioning(List<VesselSchedulingItem> input)
        {
            var groups = new List<List<SchedulingItem>>();
            var group = new List<SchedulingItem>();
            int runningMinutes = 0;

            foreach (var v in input)
            {
                if (runningMinutes + v.DurationMinutes > 45)
                {
                    groups.Add(group);
                    group = new List<SchedulingItem>();
                    runningMinutes = 0;
                }

                group.Add(v);
                runningMinutes += v.DurationMinutes;
            }

            groups.Add(group);

            return InsertDelays(groups);
        }

        /// <summary>
        /// Lazily yields each run's items, with a delay before every run except the first.
        /// runningMinutes adds up across all runs and is lowered by each delay item's duration
        /// before the next run's minutes are added.
        /// </summary>
        private static IEnumerable<SchedulingItem> InsertDelays(List<List<SchedulingItem>> groups)
        {
            int runningMinutes = 0;
            for (int g = 0; g < groups.Count; g++)
            {
                var curGroup = groups[g];

                foreach (var v in curGroup)
                {
                    yield return v;
                    runningMinutes += v.DurationMinutes;
                }
                
                if (g < groups.Count - 1)
                {
                    // The delay is the part of the next run that does not fit in what is left of
                    // the 45 minutes. After 40 minutes with a 30-minute run next, the delay is 30
                    // - (45 - 40) = 25. If the next run fits, the result is zero or negative and
                    // is raised to 1.
                    int delay = groups[g + 1].GroupDuration() - (45 - runningMinutes);
                    delay = Math.Max(1, delay);

                    var delaySchedItem = new DelaySchedulingItem(delay);
                    yield return delaySchedItem;
                    runningMinutes -= delaySchedItem.DurationMinutes;
                }
            }
        }
    }
}
