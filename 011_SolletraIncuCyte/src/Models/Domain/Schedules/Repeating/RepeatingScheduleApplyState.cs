/*
 * Apply-time state for a repeating schedule, reporting the Repeating type code and carrying its
 * group states plus an optional id for the vessel being edited.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
    public class RepeatingScheduleApplyState : ScheduleApplyState
    {
        public override ScheduleTypeCode ScheduleType { get { return ScheduleTypeCode.Repeating; } }

        public List<RepeatingScheduleGroupApplyState> ScheduleGroups;

        public int? EditingVesselId;

        /// <summary>
        /// Returns a new list on each call, so adding to it leaves ScheduleGroups unchanged.
        /// </summary>
        public override List<ApplyScheduleGroupState> GetScheduleGroups() { return ScheduleGroups.Cast<ApplyScheduleGroupState>().ToList(); }
    }
}
