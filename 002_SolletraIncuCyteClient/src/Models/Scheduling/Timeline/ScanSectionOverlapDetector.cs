using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.Scheduling.Timeline
{
    /// <summary>
    /// Finds whether another event's time meets one of this repeating event's scanning sections;
    /// its cooling sections may be shared.
    /// </summary>
    public class ScanSectionOverlapDetector
    {
        private readonly List<Tuple<DateTime, DateTime>> _scans = new List<Tuple<DateTime, DateTime>>();

        public ScanSectionOverlapDetector(TimelineEvent repeatingEvent)
        {
            DateTime start = repeatingEvent.Start;
            foreach (TimelineEventSection section in repeatingEvent.Sections)
            {
                if (section.type == TimelineEventSectionType.Scan)
                    _scans.Add(Tuple.Create(start, start + section.duration));
                start += section.duration;
            }
        }

        public bool HasScanOverlap(TimelineEvent other)
        {
            foreach (var scan in _scans)
            {
                // One day either side, so that events crossing midnight are compared too.
                for (int day = -1; day <= 1; day++)
                {
                    DateTime start = other.Start.AddDays(day);
                    if (start < scan.Item2 && scan.Item1 < start + other.Duration)
                        return true;
                }
            }
            return false;
        }
    }
}
