/*
 * A timeline segment, either a scan or a delay, with its duration.
 */
using System;

namespace Solletra.IncuCyte.Client.Models.Scheduling.Timeline
{
    public enum TimelineEventSectionType
    {
        Scan,
        Delay
    }

    public struct TimelineEventSection
    {
        public TimelineEventSectionType type;
        public TimeSpan duration;
    }
}
