/*
 * Checks that the schedule timeline keeps a repeating group's scan times in step with its events.
 * A schedule with one group and one scan at 08:00 is loaded. An event is then added, moved past
 * midnight and deleted. After each step the group's times are read back as hours and minutes,
 * which come back sorted and wrap round the day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Client.Models.Scheduling.Timeline;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// Scans added, moved and deleted on the schedule timeline become the group's scan times.
    /// </summary>
    public class TimelineViewModelTests
    {
        /// <summary>
        /// Only the time of day matters; the date is just a fixed base.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2000, 1, 1);

        [Fact]
        public void A_scan_added_on_the_timeline_becomes_a_scan_time_and_moves_wrap_round_midnight()
        {
            var group = new RepeatingScheduleGroup(1, new ScheduleLayout(0, new List<ScheduleTray>()),
                new List<ScanDateTime> { new ScanDateTime(Day.AddHours(8)) });
            // The optics configuration and the owner are made without constructors because they
            // only need to exist.
            var schedule = new RepeatingSchedule(1, (ScheduleOpticsConfig)FormatterServices.GetUninitializedObject(typeof(ScheduleOpticsConfig)),
                (User)FormatterServices.GetUninitializedObject(typeof(User)), new SnDateTime(DateTime.Now), new List<RepeatingScheduleGroup> { group });
            var vm = ViewModelSource.Create<TimelineViewModel>();
            int changes = 0;
            // Counts TimelineChanged raises: one after the add, three by the end.
            vm.TimelineChanged += (s, e) => changes++;
            vm.LoadSchedule(schedule, null);
            Assert.Single(vm.TimelinePackage.Events);

            // The control adds an event where the user clicked, then hands all its events back.
            var events = vm.TimelinePackage.Events.ToList();
            // The new event is placed at 23:58 in section index 1. UpdateTimelineEvents then turns
            // every event handed back into the group's scan times.
            events.Add(new TimelineEvent(1, Day.AddHours(23).AddMinutes(58), vm.TimelinePackage.ScheduleGroupSections[1]));
            vm.UpdateTimelineEvents(events);
            Assert.Equal(new[] { "08:00", "23:58" }, group.ScanTimes.Select(t => t.ToDateTime().ToString("HH:mm")));
            Assert.Equal(1, changes);

            // Reloading rebuilds the events from the updated group, so the 23:58 event can be
            // picked.
            vm.LoadSchedule(schedule, null);
            vm.ActiveEvent = vm.TimelinePackage.Events.Single(e => e.Start.Hour == 23);
            // Moving 23:58 by 5 gives 00:03, wrapping within the day, and because the times come
            // back sorted, 00:03 is now first.
            vm.MoveActiveEvent(5);
            Assert.Equal(new[] { "00:03", "08:00" }, group.ScanTimes.Select(t => t.ToDateTime().ToString("HH:mm")));
            // The move keeps the event count at two.
            Assert.Equal(2, vm.TimelinePackage.Events.Count);

            vm.ActiveEvent = vm.TimelinePackage.Events.Single(e => e.Start.Hour == 8);
            vm.DeleteActiveEvent();
            Assert.Equal(new[] { "00:03" }, group.ScanTimes.Select(t => t.ToDateTime().ToString("HH:mm")));
            Assert.Equal(3, changes);
        }
    }
}
