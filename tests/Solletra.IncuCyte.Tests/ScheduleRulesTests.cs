/*
 * Pins the rules behind the repeating schedule timeline and its save. Tray and Group build layouts
 * from bool flags, so each test can set which cutouts hold a vessel. The helper's tray conversion
 * and tray count check work on positions across all groups. The interval and next-scan checks use
 * times of day that wrap past midnight. Last come the objective-change report and the copy a
 * restored vessel makes of its scanned channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// Rules the schedule timeline and its save rest on (the schedule repository runs the
    /// helper on every save).
    /// </summary>
    public class ScheduleRulesTests
    {
        /// <summary>
        /// Makes one cutout per flag; true gives the cutout an empty vessel state and false leaves
        /// its Vessel null.
        /// </summary>
        private static ScheduleTrayState Tray(int id, params bool[] cutoutHasVessel)
        {
            return new ScheduleTrayState
            {
                ID = id,
                Cutouts = cutoutHasVessel.Select(v => new ScheduleCutoutState { Vessel = v ? new ScheduleVesselState() : null }).ToList(),
            };
        }

        /// <summary>
        /// Trays keep the order they are passed in, which is the position the helper compares
        /// across groups.
        /// </summary>
        private static RepeatingScheduleGroupState Group(List<DateTime> scanTimes, params ScheduleTrayState[] trays)
        {
            return new RepeatingScheduleGroupState { ScanTimes = scanTimes, Layout = new ScheduleLayoutState { Trays = trays.ToList() } };
        }

        [Fact]
        public void SavingTurnsTraysWithoutVesselsInAnyGroupIntoEmptyTrays()
        {
            // Position by position, group one holds 11/12/13 and group two holds 21/22/23. Only
            // position 1 (12 and 22) has no vessel in either group, while 13 and 21 are vesselless
            // yet sit beside a tray with one.
            var schedule = new RepeatingScheduleState
            {
                ScheduleGroups = new List<RepeatingScheduleGroupState>
                {
                    Group(new List<DateTime>(), Tray(11, false, true), Tray(12, false), Tray(13, false)),
                    Group(new List<DateTime>(), Tray(21, false), Tray(22, false), Tray(23, true)),
                },
            };

            new RepeatingScheduleHelper(schedule).ConvertVessellessTraysToEmpty();

            var trays = schedule.ScheduleGroups.Select(g => g.Layout.Trays).ToList();
            // Only position 1 becomes ID 0. Tray 13 survives because tray 23 at the same position
            // holds a vessel.
            Assert.Equal(new[] { 11, 0, 13 }, trays[0].Select(t => t.ID));
            Assert.Equal(new[] { 21, 0, 23 }, trays[1].Select(t => t.ID));
            // The replacement is the shared Drawer.EmptyScheduleTrayState instance, not a new tray
            // with ID 0.
            Assert.Same(Drawer.EmptyScheduleTrayState, trays[0][1]);
        }

        [Fact]
        public void GroupsWithDifferentTrayCountsCannotBeApplied()
        {
            var schedule = new RepeatingScheduleState
            {
                ScheduleGroups = new List<RepeatingScheduleGroupState>
                {
                    Group(new List<DateTime>(), Tray(1, true)),
                    Group(new List<DateTime>(), Tray(2, true), Tray(3, false)),
                },
            };

            // One group has one tray and the other has two, so asking for a uniform count throws
            // IncuCyteException.
            Assert.Throws<IncuCyteException>(() => new RepeatingScheduleHelper(schedule).GetAssertedUniformLayoutTrayCount());
        }

        [Fact]
        public void GroupScansOnARegularIntervalOnlyWhenEveryGapIncludingOvernightIsEqual()
        {
            var day = new DateTime(2000, 1, 1);
            // Hours are offsets on one fixed day, so only the time of day matters and the last gap
            // wraps past midnight.
            Func<int[], TimeSpan?> interval = hours => ScheduleGroup.GetScanInterval(hours.Select(h => day.AddHours(h)));

            // 18:00 and 06:00 give gaps of 12 hours and 12 hours across midnight. The input order
            // does not matter.
            Assert.Equal(TimeSpan.FromHours(12), interval(new[] { 18, 6 }));
            // Gaps of 8 and 8, plus 16:00 to 24:00 overnight, are all 8 hours.
            Assert.Equal(TimeSpan.FromHours(8), interval(new[] { 0, 8, 16 }));
            // Gaps of 6 and 6 do not match the 12-hour overnight gap from 18:00 to 06:00, so there
            // is no interval.
            Assert.Null(interval(new[] { 6, 12, 18 }));
            // A single time repeats every 24 hours.
            Assert.Equal(TimeSpan.FromHours(24), interval(new[] { 9 }));
            Assert.Null(interval(new int[0]));
        }

        [Fact]
        public void NextScanIsTheSoonestTimeOfDayOfAnyGroup()
        {
            // Expected values are offsets from this same now, so the test does not depend on the
            // clock.
            var now = DateTime.Now;
            var schedule = new RepeatingScheduleState
            {
                ScheduleGroups = new List<RepeatingScheduleGroupState>
                {
                    Group(new List<DateTime> { now.AddHours(3), now.AddHours(-2) }),
                    Group(new List<DateTime> { now.AddHours(1) }),
                    Group(new List<DateTime> { now.AddHours(-2) }),
                    Group(new List<DateTime>()),
                },
            };

            // Group 0's soonest is +3, since its -2 comes round at +22. Group 1 gives +1 and group
            // 2 gives +22. The empty group's MinValue is not taken as the soonest, so +1 wins.
            Assert.Equal(now.AddHours(1), schedule.GetNextScanDateTime());
            // A time of day already past comes round again tomorrow.
            Assert.Equal(now.AddHours(22), schedule.ScheduleGroups[2].GetNextScanDateTime());
            // A group with no scan times reports DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, schedule.ScheduleGroups[3].GetNextScanDateTime());
        }

        // A save that changes a scanned vessel's objective is refused with a report naming it.
        [Fact]
        public void RefusedObjectiveChangeIsNamedInTheReport()
        {
            var channels = new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true));
            var standard = AcquisitionTypeCode.Standard.ToAcquisitionType();
            // The two immutables differ only in the fourth argument, 1 against 2, which the report
            // names as the objective.
            var reporter = new ScheduleVesselImmutablesEqualityReporter(
                new ScheduleVesselImmutables(1, standard, false, 1, channels), new ScheduleVesselImmutables(1, standard, false, 2, channels));

            // The lambdas turn IDs into display names, and the objective lookup supplies both
            // sides of "10x -> 20x".
            Assert.Equal("Unchangeable vessel property changed: Objective (10x -> 20x).",
                reporter.GetDifferenceDescription(id => "96 well", id => id == 1 ? "10x" : "20x"));
        }

        [Fact]
        public void ChangingARestoredVesselsColourLeavesTheScannedVesselAsItWas()
        {
            var scanned = new ScanVesselState();
            scanned.Channels.Colors.Color1 = new ColorImageChannelState(true, 300, "Green", 0, 1, ColorChannelTypeCode.C1);

            // Only the scanned vessel's state matters here; the other arguments are placeholders
            // for this check.
            var restored = RestoredScheduleVessel.CreateRestoredScheduleVesselState(scanned, null, 3, DateTime.Today, new VesselUnmixPairState[0]);
            restored.Channels.Colors.Color1.AcquisitionTime = 400;

            // The scanned vessel still reads 300 after the restored one changed to 400, so the
            // restore copies the colour channel instead of sharing it.
            Assert.Equal(300, scanned.Channels.Colors.Color1.AcquisitionTime);
            Assert.Equal("Green", restored.Channels.Colors.Color1.ColorName);
        }
    }
}
