using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
    /// <summary>
    /// Each schedule is constructed separately from the same state, so the editable and reference
    /// schedules are distinct instances.
    /// </summary>
    public class RepeatingScheduleManagerArg
    {
        public RepeatingScheduleState State;
        public RepeatingSchedule ReferenceSched;
        public RepeatingSchedule EditableSched;

        public RepeatingScheduleManagerArg(RepeatingScheduleState s)
        {
            SnAssert.NotNull(s);
            State = s;
            ReferenceSched = new RepeatingSchedule(s);
            EditableSched = new RepeatingSchedule(s);
        }
    }

    public class RepeatingScheduleState : ScheduleState
    {
        public List<RepeatingScheduleGroupState> ScheduleGroups;

        /// <summary>
        /// Returns the soonest next scan time across groups, ignoring times at or before one minute
        /// ago. Example: now 10:00 and group times 9:58, 9:59:30 and 10:30 give a cutoff of 9:59,
        /// so 9:58 is dropped and 9:59:30 is returned.
        /// </summary>
        public override DateTime GetNextScanDateTime()
        {
            // Ignore the any time in the past (or very close to it)
            var minRecentPast = DateTime.Now.AddMinutes(-1);

            // Redundant properties
            var maxMinutesVal = DateTime.MaxValue;
            var minDate = DateTime.MinValue;

            // init
            var soonest = maxMinutesVal;

            var allNextDates = ScheduleGroups.Select(sg => sg.GetNextScanDateTime()).ToList();
            foreach (var d in allNextDates)
            {
                if (d > minRecentPast && d < soonest) soonest = d;
            }

            // MaxValue still present means no group gave a usable time, including when there are
            // no groups; callers then get DateTime.MinValue.
            if (soonest != maxMinutesVal) return soonest;

            return minDate;
        }

        /// <summary>
        /// Passes the licensed acquisition list to every group, which filters its own vessels.
        /// </summary>
        public override void RemoveVesselTypeInvalidAcquisitionTypes(IEnumerable<AcquisitionTypeCode> licensedAcquisitions)
        {
            ScheduleGroups.ForEach(sg => sg.RemoveVesselTypeInvalidAcquisitionTypes(licensedAcquisitions));
        }

        public override List<ScheduleGroupState> GetScheduleGroups() { return ScheduleGroups.Cast<ScheduleGroupState>().ToList(); }
    }
}
