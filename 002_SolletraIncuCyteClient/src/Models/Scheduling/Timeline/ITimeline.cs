/*
 * Contract for receiving notice that timeline events have changed.
 */
using System;

namespace Solletra.IncuCyte.Client.Models.Scheduling.Timeline
{
    public interface ITimeline
    {
        void OnTimelineEventsChanged(object timeline, EventArgs e);
    }
}
