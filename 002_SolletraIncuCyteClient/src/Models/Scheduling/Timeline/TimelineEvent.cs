using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Client.Models.Scheduling.Timeline
{
    /// <summary>
    /// One scan of a schedule group on the one-day timeline: its start and its scanning and
    /// cooling sections, in order.
    /// </summary>
    public class TimelineEvent
    {
        private const int MinutesPerDay = 24 * 60;

        public TimelineEvent(int scheduleGroupId, DateTime start, IEnumerable<TimelineEventSection> sections)
        {
            ScheduleGroupId = scheduleGroupId;
            Start = start;
            Sections = (sections ?? Enumerable.Empty<TimelineEventSection>()).ToList();
        }

        public int ScheduleGroupId { get; private set; }

        public DateTime Start { get; set; }

        public IEnumerable<TimelineEventSection> Sections { get; private set; }

        public TimeSpan Duration => TimeSpan.FromTicks(Sections.Sum(s => s.duration.Ticks));

        public DateTime End => Start + Duration;

        public virtual bool IsRepeating => true;

        public virtual bool IsOnDemand => false;

        /// <summary>
        /// An event of a group without vessels has no scanning time.
        /// </summary>
        public bool HasVessels => Sections.Any(s => s.type == TimelineEventSectionType.Scan && s.duration > TimeSpan.Zero);

        public bool IsPrevEventTooClose { get; set; }

        public bool IsNextEventTooClose { get; set; }

        /// <summary>
        /// Whether the current time has passed this event's start.
        /// </summary>
        public bool HasStarted { get; private set; }

        public string Description => string.Format("{0}m scan @ {1}", (int)Duration.TotalMinutes, Start.ToShortTimeString());

        public void CurrentTimeUpdate(DateTime currentTime)
        {
            HasStarted = currentTime.TimeOfDay >= Start.TimeOfDay;
        }

        /// <summary>
        /// Whether the two events share time on the daily timeline, counting an event that runs past
        /// midnight into the next morning.
        /// </summary>
        public bool IsOverlapping(TimelineEvent other)
        {
            int start1 = MinuteOfDay(Start), start2 = MinuteOfDay(other.Start);
            int length1 = (int)Duration.TotalMinutes, length2 = (int)other.Duration.TotalMinutes;
            return Mod(start2 - start1) < length1 || Mod(start1 - start2) < length2;
        }

        /// <summary>
        /// Scan durations are estimates: a scan starting at nextStart is safe once this one's padded
        /// duration (10 % more, plus 2 minutes, as for scans on demand) has passed.
        /// </summary>
        public bool IsNextScanTimeValid(DateTime nextStart)
        {
            int gap = Mod(MinuteOfDay(nextStart) - MinuteOfDay(Start));
            return gap >= (int)PaddedMinutes(Duration);
        }

        protected static double PaddedMinutes(TimeSpan duration)
        {
            return Math.Ceiling(duration.TotalMinutes * 1.1) + 2;
        }

        private static int MinuteOfDay(DateTime time)
        {
            return (int)time.TimeOfDay.TotalMinutes;
        }

        private static int Mod(int minutes)
        {
            return ((minutes % MinutesPerDay) + MinutesPerDay) % MinutesPerDay;
        }
    }

    /// <summary>
    /// A scan once on demand shown on the timeline.
    /// </summary>
    public abstract class OnDemandTimelineEvent : TimelineEvent
    {
        protected OnDemandTimelineEvent(int scheduleGroupId, DateTime start, IEnumerable<TimelineEventSection> sections)
            : base(scheduleGroupId, start, sections)
        {
        }

        public override bool IsRepeating => false;

        public override bool IsOnDemand => true;
    }

    /// <summary>
    /// A scan on demand the device already holds; it is not checked for overlap.
    /// </summary>
    public class DefinedOnDemandTimelineEvent : OnDemandTimelineEvent
    {
        public DefinedOnDemandTimelineEvent(int scheduleGroupId, DateTime start, IEnumerable<TimelineEventSection> sections)
            : base(scheduleGroupId, start, sections)
        {
        }
    }

    /// <summary>
    /// A scan on demand being set up; it must finish before the next scan.
    /// </summary>
    public class ProposedOnDemandTimelineEvent : OnDemandTimelineEvent
    {
        public ProposedOnDemandTimelineEvent(int scheduleGroupId, DateTime start, IEnumerable<TimelineEventSection> sections)
            : base(scheduleGroupId, start, sections)
        {
        }

        public TimeSpan PaddedDuration => TimeSpan.FromMinutes(PaddedMinutes(Duration));
    }
}
