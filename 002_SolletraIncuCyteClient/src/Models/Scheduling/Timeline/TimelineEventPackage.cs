using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.Scheduling.Timeline
{
    /// <summary>
    /// What a timeline shows at once: its events, and each schedule group's sections for the
    /// events the user adds.
    /// </summary>
    public class TimelineEventPackage
    {
        public TimelineEventPackage(Dictionary<int, List<TimelineEventSection>> scheduleGroupSections, List<TimelineEvent> events)
        {
            ScheduleGroupSections = scheduleGroupSections;
            Events = events;
        }

        public Dictionary<int, List<TimelineEventSection>> ScheduleGroupSections { get; private set; }

        public List<TimelineEvent> Events { get; private set; }
    }
}
