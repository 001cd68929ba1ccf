/*
 * Keeps a repeating schedule's scan groups and their scan times in step with a one-day timeline
 * control. LoadSchedule stores the schedule and the duration estimator. RefreshPackage then builds
 * a TimelineEventPackage holding each group's sections and one event per scan time, all placed on
 * a single fixed day. Edits from the control or the menus write de-duplicated, sorted scan times
 * back into the group's ScanTimes list. AfterEdit then clears the active event, rebuilds the
 * package and raises TimelineChanged. Menu visibility is recomputed whenever AllowEdits,
 * AllowEditSchedule or the active event changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Scheduling.Timeline;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The one-day timeline of a repeating schedule: one event per scan time of each schedule
    /// group, made of its vessels' scans and cooling delays. Edits on the timeline (adding,
    /// dragging, deleting, moving, setting intervals) are written into the groups' scan times and
    /// told through TimelineChanged.
    /// </summary>
    public class TimelineViewModel : IcViewModelBase
    {
        /// <summary>
        /// MinutesAfter uses this to wrap any time-of-day difference into the range 0 to 1439.
        /// </summary>
        private const int MinutesPerDay = 24 * 60;

        public TimelineViewModel()
        {
            // An empty package gives the bound control something to show before LoadSchedule runs.
            TimelinePackage = new TimelineEventPackage(new Dictionary<int, List<TimelineEventSection>>(), new List<TimelineEvent>());
        }

        [BindableProperty(false)]
        public RepeatingSchedule Schedule { get; private set; }

        [BindableProperty(false)]
        public VesselScanDurationEstimator Estimator { get; private set; }

        public virtual ITimelineApi TimelineApi { get; set; }

        public virtual DateTime CurrentTime { get; set; }

        /// <summary>Whether the timeline takes edits now.</summary>
        public virtual bool AllowEdits { get; set; }

        /// <summary>Whether the user may edit the schedule at all (EditSchedule turns edits on).</summary>
        public virtual bool AllowEditSchedule { get; set; }

        public virtual bool OnDemandOnly { get; set; }

        public virtual int ActiveScheduleGroupId { get; set; }

        public virtual string TimelineText { get; set; }

        public virtual TimelineEventPackage TimelinePackage { get; protected set; }

        public virtual TimelineEvent ActiveEvent { get; set; }

        public virtual DateTime SelectedTime { get; set; }

        public virtual bool CanEditMultipleScanGroups { get; protected set; }

        public virtual bool EmptySpaceMenuVisible { get; protected set; }

        public virtual bool ScanEventMenuVisible { get; protected set; }

        public virtual bool ScanGroupMenuVisible { get; protected set; }

        public virtual bool ReadOnlyMenuVisible { get; protected set; }

        /// <summary>
        /// Raised after the timeline changed a group's scan times.
        /// </summary>
        public event EventHandler TimelineChanged;

        /// <summary>
        /// Raised when the user asks to edit a read-only timeline.
        /// </summary>
        public event EventHandler EditScheduleRequested;

        /// <summary>
        /// Shows the schedule's groups; estimator gives each vessel's scan minutes.
        /// </summary>
        [Command(false)]
        public void LoadSchedule(RepeatingSchedule schedule, VesselScanDurationEstimator estimator)
        {
            Schedule = schedule;
            Estimator = estimator;
            ActiveEvent = null;
            // A null schedule counts as zero groups, so this is false; RefreshPackage sets it
            // again from the section count.
            CanEditMultipleScanGroups = (schedule?.ScheduleGroups.Count ?? 0) > 1;
            // With a null schedule this yields an empty package and updates the menus.
            RefreshPackage();
        }

        /// <summary>
        /// The control's events after an add or a drag: each group's repeating events become its
        /// scan times.
        /// </summary>
        [Command(false)]
        public void UpdateTimelineEvents(IEnumerable<TimelineEvent> events)
        {
            // Without a loaded schedule the control's events are ignored and no change is
            // reported.
            if (Schedule == null)
                return;
            bool changed = false;
            foreach (RepeatingScheduleGroup group in Schedule.ScheduleGroups)
            {
                // Only repeating events of this group count. Their starts go through
                // ToScanDateTime, so the comparison ignores the date.
                var times = events.Where(e => e.IsRepeating && e.ScheduleGroupId == group.ID)
                    .Select(e => ToScanDateTime(e.Start)).OrderBy(t => t).ToList();
                // Both lists are sorted first, so a difference in order alone is not a change, and
                // an unchanged group keeps its list. Here the package is not rebuilt and
                // ActiveEvent is kept.
                if (ScanDateTime.EqualScanDateTimes(times, group.ScanTimes.OrderBy(t => t).ToList()))
                    continue;
                group.ScanTimes.Clear();
                group.ScanTimes.AddRange(times);
                changed = true;
            }
            // TimelineChanged is raised once per call, however many groups changed.
            if (changed)
                TimelineChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called after the user added an event: the group's header and the schedule's state follow.
        /// </summary>
        [Command(false)]
        public void UpdateTimelineRepeatingSections()
        {
            // Only the menus are recomputed; the package is left as it is.
            UpdateMenus();
            TimelineChanged?.Invoke(this, EventArgs.Empty);
        }

        [Command(false)]
        public bool CanUserAddTimelineEventToScheduleGroupId(int scheduleGroupId)
        {
            // Also false when no schedule is loaded, because GetGroup then returns null.
            return AllowEdits && !OnDemandOnly && GetGroup(scheduleGroupId) != null;
        }

        [Command(false)]
        public bool IsDraggable()
        {
            return AllowEdits && !OnDemandOnly;
        }

        public void SetTimelineIntervals()
        {
            // The active event's group is used first; with no active event, ActiveScheduleGroupId
            // is used.
            int groupId = ActiveEvent?.ScheduleGroupId ?? ActiveScheduleGroupId;
            var group = GetGroup(groupId);
            if (group == null)
                return;
            TimelineIntervalViewModel dialog = null;
            // The dialog's view model is captured through the callback so its times can be read
            // after it closes.
            var result = WindowingService.ShowDialog<TimelineIntervalViewModel>(ViewService?.GetView(), "Scheduling.TimelineInterval",
                "Set Scan Interval", this, null, vm => dialog = vm);
            // If the dialog is cancelled or its view model was never captured, the group's scan
            // times are left as they were.
            if (result != MessageResult.OK || dialog == null)
                return;
            // The dialog's times replace every scan time of the group.
            SetScanTimes(group, dialog.GetScanTimes());
        }

        public void DeleteAllScans()
        {
            if (Schedule == null)
                return;
            // Only groups that pass the same check as an add are cleared. With edits off this
            // clears nothing, yet AfterEdit still raises TimelineChanged.
            foreach (var group in Schedule.ScheduleGroups.Where(g => CanUserAddTimelineEventToScheduleGroupId(g.ID)))
                group.ScanTimes.Clear();
            AfterEdit();
        }

        public void DeleteActiveEvent()
        {
            // GetGroup returns null for a null ID, so this one check also covers a missing
            // ActiveEvent; ActiveEvent.Start is safe below.
            var group = GetGroup(ActiveEvent?.ScheduleGroupId);
            if (group == null)
                return;
            var time = ToScanDateTime(ActiveEvent.Start);
            // RemoveAll removes every scan time equal to this one, so duplicates go as well.
            group.ScanTimes.RemoveAll(t => t.Equals(time));
            AfterEdit();
        }

        /// <summary>
        /// Moves the scan by minutes, wrapping round midnight.
        /// </summary>
        public void MoveActiveEvent(int minutes)
        {
            var group = GetGroup(ActiveEvent?.ScheduleGroupId);
            if (group == null)
                return;
            var time = ToScanDateTime(ActiveEvent.Start);
            int index = group.ScanTimes.FindIndex(t => t.Equals(time));
            // If the event's time is not among the group's scan times, nothing moves and no change
            // is reported.
            if (index < 0)
                return;
            var times = group.ScanTimes.Select(t => t.ToDateTime()).ToList();
            // Example: a start of 23:30 moved by 60 gives 00:30 the next day, and SetScanTimes
            // maps it back onto the timeline day as 00:30. If it lands on another scan's time,
            // Distinct merges the two.
            times[index] = ActiveEvent.Start.AddMinutes(minutes);
            SetScanTimes(group, times);
        }

        public void DeleteGroupEvent()
        {
            var group = GetGroup(ActiveEvent?.ScheduleGroupId);
            if (group == null)
                return;
            // The group keeps its sections and vessels but has no scan times left.
            group.ScanTimes.Clear();
            AfterEdit();
        }

        /// <summary>
        /// Moves every scan of the event's group by minutes.
        /// </summary>
        public void MoveActiveGroup(int minutes)
        {
            var group = GetGroup(ActiveEvent?.ScheduleGroupId);
            if (group == null)
                return;
            // Example: scans at 22:00 and 02:00 moved by 180 become 01:00 and 05:00 after
            // SetScanTimes maps them onto the timeline day.
            SetScanTimes(group, group.ScanTimes.Select(t => t.ToDateTime().AddMinutes(minutes)).ToList());
        }

        public void EditSchedule()
        {
            // Without permission, AllowEdits and the menus stay unchanged and no request is
            // raised.
            if (!AllowEditSchedule)
                return;
            // Setting AllowEdits runs OnAllowEditsChanged, which refreshes the menus before
            // listeners hear the request.
            AllowEdits = true;
            EditScheduleRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Whether a proposed scan on demand, taking duration from its start, ends before the
        /// device's next repeating scan; times are compared as times of day from currentTime.
        /// </summary>
        public static bool GetProposedOnDemandHasTimeToComplete(ProposedOnDemandTimelineEvent ode, ITimelineApi api, TimeSpan duration, DateTime currentTime)
        {
            // With no proposed event, no API, or no valid next scan, the scan on demand is taken
            // to fit.
            if (ode == null || api?.NextScan == null || !api.NextScan.IsValid)
                return true;
            // Both offsets run forward from the current time of day, so a next scan earlier in the
            // day counts as tomorrow.
            int toStart = MinutesAfter(currentTime, ode.Start);
            int toNextScan = MinutesAfter(currentTime, api.NextScan.ToDateTime());
            // Example: at 10:00, a start of 10:05 with 20 minutes against a next scan at 10:30
            // gives 5 + 20 ≤ 30, which is true. With 30 minutes it gives 35 > 30, which is false.
            return toStart + duration.TotalMinutes <= toNextScan;
        }

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            // Attaches to the parent only when it is one of the two known parent types.
            base.OnParentViewModelChanged(parentViewModel);
            (parentViewModel as ScheduleViewModel)?.AttachTimeline(this);
            (parentViewModel as AddVessel.TimelineWizardPageViewModel)?.AttachTimeline(this);
        }

        protected void OnActiveEventChanged() => UpdateMenus();

        protected void OnAllowEditsChanged() => UpdateMenus();

        protected void OnAllowEditScheduleChanged() => UpdateMenus();

        private void UpdateMenus()
        {
            // Editing means edits are allowed and the timeline is not limited to scans on demand.
            bool editing = AllowEdits && !OnDemandOnly;
            bool onScan = ActiveEvent != null && ActiveEvent.IsRepeating;
            EmptySpaceMenuVisible = editing && !onScan;
            ScanEventMenuVisible = editing && onScan;
            ScanGroupMenuVisible = editing && onScan;
            // The read-only menu appears only when edits are off but may be turned on, which is
            // the way into EditSchedule.
            ReadOnlyMenuVisible = !AllowEdits && AllowEditSchedule && !OnDemandOnly;
        }

        private void SetScanTimes(RepeatingScheduleGroup group, IEnumerable<DateTime> times)
        {
            // ToScanDateTime drops the date before Distinct, so the same time of day on two dates
            // becomes one scan.
            var scanTimes = times.Select(ToScanDateTime).Distinct().OrderBy(t => t).ToList();
            group.ScanTimes.Clear();
            group.ScanTimes.AddRange(scanTimes);
            AfterEdit();
        }

        private void AfterEdit()
        {
            // The active event is cleared before the rebuild because it may no longer exist in the
            // new package.
            ActiveEvent = null;
            RefreshPackage();
            TimelineChanged?.Invoke(this, EventArgs.Empty);
        }

        private RepeatingScheduleGroup GetGroup(int? scheduleGroupId)
        {
            return scheduleGroupId == null ? null : Schedule?.ScheduleGroups.FirstOrDefault(g => g.ID == scheduleGroupId.Value);
        }

        /// <summary>
        /// Each group's sections: its vessels in scan order, each scan followed by its cooling delay.
        /// </summary>
        private void RefreshPackage()
        {
            var sections = new Dictionary<int, List<TimelineEventSection>>();
            var events = new List<TimelineEvent>();
            if (Schedule != null)
            {
                foreach (RepeatingScheduleGroup group in Schedule.ScheduleGroups)
                {
                    var groupSections = new List<TimelineEventSection>();
                    // Vessels are taken in ScanOrderIndex order, so the sections follow the
                    // group's scan order.
                    foreach (ScheduleVessel vessel in group.Layout.Vessels.OrderBy(v => v.ScanOrderIndex()))
                    {
                        // With no estimator, or a vessel without a scan pattern, the scan section
                        // has zero length.
                        double seconds = Estimator == null || vessel.ScanPattern() == null ? 0 : Estimator.EstimateVesselSeconds(vessel);
                        // The estimate is converted from seconds to minutes and passed through
                        // IcUtil.ConvertTotalScanMinutesToInt to get the section's whole minutes.
                        groupSections.Add(new TimelineEventSection { type = TimelineEventSectionType.Scan, duration = TimeSpan.FromMinutes(IcUtil.ConvertTotalScanMinutesToInt(seconds / 60)) });
                        // A delay section is added only for a positive post-scan delay.
                        if (vessel.PostScanDelaySeconds() > 0)
                            groupSections.Add(new TimelineEventSection { type = TimelineEventSectionType.Delay, duration = TimeSpan.FromSeconds(vessel.PostScanDelaySeconds()) });
                    }
                    sections[group.ID] = groupSections;
                    // All of a group's scan-time events share the same groupSections list.
                    events.AddRange(group.ScanTimes.Select(t => new TimelineEvent(group.ID, OnTimelineDay(t.ToDateTime()), groupSections)));
                }
            }
            // This replaces the value LoadSchedule set, using one entry per group ID.
            CanEditMultipleScanGroups = sections.Count > 1;
            UpdateMenus();
            // The package is replaced only after every section and event is built.
            TimelinePackage = new TimelineEventPackage(sections, events);
        }

        private static DateTime OnTimelineDay(DateTime time)
        {
            // Every time is placed on the same fixed local day, so only the time of day is kept.
            return new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local).Add(time.TimeOfDay);
        }

        internal static ScanDateTime ToScanDateTime(DateTime time)
        {
            return new ScanDateTime(OnTimelineDay(time));
        }

        private static int MinutesAfter(DateTime from, DateTime to)
        {
            // Example: from 22:00 to 01:00 the difference is -1260 minutes, which the next line
            // wraps to 180. The int cast drops any seconds.
            int minutes = (int)(to.TimeOfDay - from.TimeOfDay).TotalMinutes;
            return ((minutes % MinutesPerDay) + MinutesPerDay) % MinutesPerDay;
        }
    }
}
