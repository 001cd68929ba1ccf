/*
 * Keeps a timeline's list of events and tells that timeline after every insert, replace, remove or
 * clear, once the base list has already changed. A change made through Add, Insert, the indexer,
 * Remove or Clear therefore always reaches the timeline.
 */
using System;
using System.Collections.ObjectModel;

namespace Solletra.IncuCyte.Client.Models.Scheduling.Timeline
{
    /// <summary>
    /// The events a timeline shows; each change is told to the timeline.
    /// </summary>
    public class TimelineEventCollection : Collection<TimelineEvent>
    {
        /// <summary>
        /// The timeline that hears of every change; it may be null, in which case changes are kept
        /// but nobody is told.
        /// </summary>
        private readonly ITimeline _timeline;

        public TimelineEventCollection(ITimeline timeline)
        {
            _timeline = timeline;
        }

        protected override void InsertItem(int index, TimelineEvent item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void SetItem(int index, TimelineEvent item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            // Passes the timeline itself as the sender. The base list is already updated by the
            // time this runs, so the timeline reads the new contents.
            _timeline?.OnTimelineEventsChanged(_timeline, EventArgs.Empty);
        }
    }
}
