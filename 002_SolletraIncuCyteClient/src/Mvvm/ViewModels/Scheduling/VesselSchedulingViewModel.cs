/*
 * Shows the upcoming schedule's vessels grouped by scan group, together with the vessel being
 * added, and lets the user move that vessel within and between groups. ResetTimeline rebuilds
 * AllScanItems from the schedule, puts the vessel last in the active group and selects it. The
 * move commands change only the items' ScheduleGroupID and ScanOrderIndex values. Refresh then
 * swaps in a new BindingList and raises ScheduleChanged. Apply copies the vessel's group and
 * position into the wizard manager. All of this depends on the parent TimelineWizardPageViewModel
 * attached in OnParentViewModelChanged, and on AddedItem, found by matching the manager's
 * UpdatedVessel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The add-vessel wizard's advanced schedule: the schedule's vessels by scan group in scan
    /// order, with the vessel being added; it can be moved before or after a neighbour, to the
    /// previous or next group, or to a new group. The schedule itself changes only when the
    /// wizard completes.
    /// </summary>
    public class VesselSchedulingViewModel : IcViewModelBase, IVesselSchedulingViewModelBase
    {
        /// <summary>
        /// Set by Initialize and invoked at the end of every ResetTimeline.
        /// </summary>
        private Action _onResetTimeline;

        public virtual BindingList<SchedulingItem> AllScanItems { get; set; } = new BindingList<SchedulingItem>();

        public virtual bool AllowEdits { get; set; } = true;

        public virtual int? UpdatedScheduleItemID { get; set; }

        public virtual int SelectedScanGroupId { get; set; }

        /// <summary>
        /// int.MinValue means no item is selected, so the move commands stay disabled.
        /// </summary>
        public virtual int SelectedScheduleItemID { get; set; } = int.MinValue;

        public virtual bool ActionControlLayout { get; protected set; } = true;

        public virtual bool CanResetTimeline { get; protected set; } = true;

        public virtual bool BarManagerItems { get; protected set; } = true;

        public virtual string Hint { get; protected set; } = "Place the vessel in a scan group and in the scan order.";

        public virtual bool LeftAlignHint { get; protected set; }

        public virtual bool OnDemandOnly { get; protected set; }

        public virtual bool IsRestoreVesselFlow { get; protected set; }

        public virtual bool IsScheduleDurationExpired { get; protected set; }

        [BindableProperty(false)]
        public TimelineWizardPageViewModel ParentTimelineWizardPage { get; private set; }

        public event EventHandler ScheduleChanged;

        public event EventHandler SelectedGroupChanged;

        [ServiceProperty(false)]
        public IScheduleMessageService ScheduleMessageService => this.GetRequiredService<IScheduleMessageService>();

        IViewService IVesselSchedulingViewModelBase.ViewService => ViewService;

        protected virtual IVesselSchedulingService VesselSchedulingService => this.GetService<IVesselSchedulingService>();

        private AddVesselWizardManagerViewModel Manager => ParentTimelineWizardPage?.Manager;

        /// <summary>
        /// The item whose Vessel equals the manager's UpdatedVessel; null when there is none.
        /// </summary>
        private SchedulingItem AddedItem => AllScanItems?.OfType<VesselSchedulingItem>().FirstOrDefault(i => i.Vessel == Manager?.UpdatedVessel);

        [Command(false)]
        public void Initialize(IncuCyteUserPreferences userPrefs, Guid timelineMessageId, Action onResetTimeline = null)
        {
            // The callback is stored before the reset so that this first reset already invokes it.
            _onResetTimeline = onResetTimeline;
            ResetTimeline();
        }

        [Command(false)]
        public void Destroy()
        {
            AllScanItems = new BindingList<SchedulingItem>();
        }

        [Command(false)]
        public void UpdateGroupHeaders() => VesselSchedulingService?.UpdateScanTimes();

        [Command(false)]
        public bool NoScansScheduledForVessel()
        {
            var item = AddedItem;
            // A group not found in the schedule, such as a new one, counts as having no scans.
            var group = item == null ? null : Manager.ParentSchedule.RepeatingSchedule?.UpcomingScan?.ScheduleGroups.FirstOrDefault(g => g.ID == item.ScheduleGroupID);
            return group == null || group.ScanTimes.Count == 0;
        }

        [Command(false)]
        public string GetSelectedScanGroupHeaderText(int scheduleGroupID)
        {
            var group = Manager?.ParentSchedule.RepeatingSchedule?.UpcomingScan?.ScheduleGroups.FirstOrDefault(g => g.ID == scheduleGroupID);
            // An ID the schedule does not have, for example one made by MoveToNewScanGroup, shows
            // as "New scan group".
            return group?.GetHeaderText() ?? "New scan group";
        }

        [Command(false)]
        public void SelectScheduleGroup(int groupId)
        {
            SelectedScanGroupId = groupId;
            VesselSchedulingService?.ExpandAndSelectGroup(groupId);
        }

        /// <summary>The list as the schedule has it, with the vessel last in the active group.</summary>
        public void ResetTimeline()
        {
            var manager = Manager;
            if (manager == null)
                return;
            var items = new BindingList<SchedulingItem>();
            var schedule = manager.ParentSchedule.RepeatingSchedule?.UpcomingScan;
            var estimator = manager.ParentSchedule.UpcomingScansApi?.VesselScanDurationEstimator();
            var now = manager.ParentSchedule.CurrentTime;
            int groupId = manager.ParentSchedule.ActiveScheduleGroupId;
            // Without a schedule or an estimator, only the added vessel is listed, with a
            // zero-length scan.
            if (schedule != null && estimator != null)
            {
                items.AddRangeFrom(schedule, estimator, now);
                // If the active group is not in the schedule, the first group is used. With no
                // groups at all, the ID is kept as it is.
                if (schedule.ScheduleGroups.All(g => g.ID != groupId) && schedule.ScheduleGroups.Count > 0)
                    groupId = schedule.ScheduleGroups[0].ID;
            }
            var vessel = manager.UpdatedVessel;
            if (vessel != null)
            {
                var seconds = estimator == null || vessel.ScanPattern() == null ? 0 : estimator.EstimateVesselSeconds(vessel);
                // The group's empty placeholder goes, because the vessel now fills the group.
                foreach (var empty in items.Where(i => i is EmptySchedulingItem && i.ScheduleGroupID == groupId).ToList())
                    items.Remove(empty);
                var item = new VesselSchedulingItem(vessel, groupId, TimeSpan.FromSeconds(seconds), vessel.Description(), now);
                // Counted after the placeholders are removed, so the vessel goes last: a group
                // with three items gives index 3.
                item.ScanOrderIndex = items.Count(i => i.ScheduleGroupID == groupId);
                items.Add(item);
                UpdatedScheduleItemID = item.ScheduleItemID;
            }
            IsRestoreVesselFlow = manager.CreationMode == AddVesselWizardManagerViewModel.CreationModes.Restore;
            IsScheduleDurationExpired = vessel?.IsScheduleDurationExpired ?? false;
            AllScanItems = items;
            SelectedScanGroupId = groupId;
            // The added item is selected so that CanMove holds for it.
            SelectedScheduleItemID = UpdatedScheduleItemID ?? int.MinValue;
            // The callback runs before ScheduleChanged listeners.
            _onResetTimeline?.Invoke();
            ScheduleChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool CanResetTimelineCommand() => AllowEdits;

        public void MoveItemBefore() => MoveInGroup(-1);

        public bool CanMoveItemBefore() => CanMove() && Neighbour(-1) != null;

        public void MoveItemAfter() => MoveInGroup(1);

        public bool CanMoveItemAfter() => CanMove() && Neighbour(1) != null;

        /// <summary>
        /// Example: groups 1, 2 and 4 give 5, and an empty list gives 0 + 1 = 1.
        /// </summary>
        public void MoveToNewScanGroup() => MoveToGroup(GroupIds().DefaultIfEmpty(0).Max() + 1);

        /// <summary>
        /// Offered only when the vessel shares its group with another item, so the move really
        /// starts a separate group.
        /// </summary>
        public bool CanMoveToNewScanGroup() => CanMove() && AllScanItems.Count(i => i.ScheduleGroupID == AddedItem.ScheduleGroupID) > 1;

        /// <summary>
        /// Relies on CanMoveToPreviousScanGroup having found a group, since .Value needs a non-null
        /// ID.
        /// </summary>
        public void MoveToPreviousScanGroup() => MoveToGroup(AdjacentGroup(-1).Value);

        /// <summary>
        /// Groups are ordered by ID, so the previous group is the next lower ID in the list.
        /// </summary>
        public bool CanMoveToPreviousScanGroup() => CanMove() && AdjacentGroup(-1) != null;

        public void MoveToNextScanGroup() => MoveToGroup(AdjacentGroup(1).Value);

        public bool CanMoveToNextScanGroup() => CanMove() && AdjacentGroup(1) != null;

        /// <summary>
        /// The vessel's group goes to the wizard (a group not in the schedule is made for it,
        /// without scans), and its scan order follows its place in the group.
        /// </summary>
        [Command(false)]
        public bool Apply()
        {
            var item = AddedItem;
            if (item == null)
                return false;
            var manager = Manager;
            // The manager gets the vessel's current group ID.
            manager.ScheduleGroupId = item.ScheduleGroupID;
            bool exists = manager.ParentSchedule.RepeatingSchedule?.UpcomingScan?.ScheduleGroups.Any(g => g.ID == item.ScheduleGroupID) ?? false;
            // A group absent from the schedule is requested as new, with an empty scan list.
            manager.NewScanGroupTimes = exists ? null : new System.Collections.Generic.List<ScanDateTime>();
            // The position counts only non-empty items in ScanOrderIndex order. Example: a vessel
            // second in its group gets 1.
            manager.UpdatedVessel.ScanOrderIndex(GroupItems(item.ScheduleGroupID).IndexOf(item));
            return true;
        }

        protected void OnSelectedScanGroupIdChanged() => SelectedGroupChanged?.Invoke(this, EventArgs.Empty);

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            ParentTimelineWizardPage = parentViewModel as TimelineWizardPageViewModel;
            ParentTimelineWizardPage?.AttachVesselScheduling(this);
        }

        /// <summary>
        /// Moves apply only while the added item itself is selected.
        /// </summary>
        private bool CanMove() => AllowEdits && AddedItem != null && SelectedScheduleItemID == AddedItem.ScheduleItemID;

        /// <summary>
        /// Placeholders are left out, so positions and neighbours count real items only.
        /// </summary>
        private System.Collections.Generic.List<SchedulingItem> GroupItems(int groupId)
            => AllScanItems.Where(i => i.ScheduleGroupID == groupId && !(i is EmptySchedulingItem)).OrderBy(i => i.ScanOrderIndex).ToList();

        private System.Collections.Generic.List<int> GroupIds() => AllScanItems.Select(i => i.ScheduleGroupID).Distinct().OrderBy(id => id).ToList();

        private SchedulingItem Neighbour(int step)
        {
            var items = GroupItems(AddedItem.ScheduleGroupID);
            // A step of -1 looks at the item before and +1 at the item after; beyond either end
            // there is no neighbour.
            int index = items.IndexOf(AddedItem) + step;
            return index < 0 || index >= items.Count ? null : items[index];
        }

        private int? AdjacentGroup(int step)
        {
            var ids = GroupIds();
            int index = ids.IndexOf(AddedItem.ScheduleGroupID) + step;
            return index < 0 || index >= ids.Count ? (int?)null : ids[index];
        }

        private void MoveInGroup(int step)
        {
            var item = AddedItem;
            var other = Neighbour(step);
            // The two items swap their ScanOrderIndex values.
            int order = item.ScanOrderIndex;
            item.ScanOrderIndex = other.ScanOrderIndex;
            var otherVessel = (other as VesselSchedulingItem)?.Vessel;
            // Only a neighbour that is a vessel item is passed to the manager's
            // KeepScanOrderUntilCompleted.
            if (otherVessel != null)
                Manager.KeepScanOrderUntilCompleted(otherVessel);
            other.ScanOrderIndex = order;
            Refresh(item);
        }

        private void MoveToGroup(int groupId)
        {
            var item = AddedItem;
            int oldGroup = item.ScheduleGroupID;
            // The target group's placeholder is removed, because the vessel joins it.
            foreach (var empty in AllScanItems.Where(i => i is EmptySchedulingItem && i.ScheduleGroupID == groupId).ToList())
                AllScanItems.Remove(empty);
            // Measured before the group ID changes, so GroupItems does not yet include the item
            // and the vessel is appended last.
            item.ScanOrderIndex = GroupItems(groupId).Count;
            item.ScheduleGroupID = groupId;
            // An emptied group that is still in the schedule gets a placeholder with ID -1. A
            // group that existed only in this list simply disappears.
            if (GroupItems(oldGroup).Count == 0 && (Manager.ParentSchedule.RepeatingSchedule?.UpcomingScan?.ScheduleGroups.Any(g => g.ID == oldGroup) ?? false))
                AllScanItems.Add(new EmptySchedulingItem { ScheduleGroupID = oldGroup, ScheduleItemID = -1 });
            SelectedScanGroupId = groupId;
            Refresh(item);
        }

        private void Refresh(SchedulingItem item)
        {
            // A new BindingList instance with the same items is assigned, so the property change
            // reaches the bound views.
            AllScanItems = new BindingList<SchedulingItem>(AllScanItems.ToList());
            // The view expands all groups and selects the moved item, which keeps it selected for
            // the next move.
            VesselSchedulingService?.ExpandAllAndSelect(item.ScheduleItemID);
            ScheduleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
