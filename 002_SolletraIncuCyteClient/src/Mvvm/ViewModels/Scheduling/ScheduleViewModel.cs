using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The schedule page: the device's repeating schedule as an editable copy, the drawer's
    /// scheduling items, the selected vessel, and removing, saving, undoing and refreshing.
    /// </summary>
    public class ScheduleViewModel : IcViewModelBase
    {
        /// <summary>
        /// Keys of the document manager services that show the timeline and the vessel mode pages.
        /// </summary>
        public const string TimelineViewKey = "TimelineView";
        public const string ScheduleModeViewKey = "ScheduleModeView";

        public ScheduleViewModel()
        {
            SelectedVessel = ViewModelSource.Create<ScheduleVesselViewModel>();
            SelectedVessel.ParentSchedule = this;
            SchedulingItems = new BindingList<SchedulingItem>();
        }

        [BindableProperty(false)]
        public IUpcomingScansControlApi UpcomingScansApi { get; private set; }

        [BindableProperty(false)]
        public bool IsDemoMode { get; set; }

        /// <summary>
        /// The schedule as last read from the device and the copy being edited.
        /// </summary>
        public virtual RepeatingScheduleManager RepeatingSchedule { get; protected set; }

        public virtual int ActiveScheduleGroupId { get; set; }

        public virtual BindingList<SchedulingItem> SchedulingItems { get; protected set; }

        public virtual DateTime CurrentTime { get; protected set; }

        public virtual bool IsScheduleDirty { get; protected set; }

        /// <summary>
        /// The vessel mode page's view model; the drawer's selection goes into its Vessel.
        /// </summary>
        [BindableProperty(false)]
        public ScheduleVesselViewModel SelectedVessel { get; internal set; }

        public virtual bool IsVesselSelected { get; protected set; }

        public virtual string VesselName { get; protected set; }

        /// <summary>
        /// The timeline page's view model; it shows the edited schedule's scan times.
        /// </summary>
        [BindableProperty(false)]
        public TimelineViewModel Timeline { get; private set; }

        [ServiceProperty(false)]
        protected virtual IScheduleViewService ScheduleViewService => this.GetService<IScheduleViewService>();

        [ServiceProperty(false)]
        protected virtual IScheduleMessageService ScheduleMessageService => this.GetRequiredService<IScheduleMessageService>();

        private object Owner => ScheduleViewService;

        [Command(false)]
        public void Initialize(IUpcomingScansControlApi api, DateTime currentTime)
        {
            UpcomingScansApi = api;
            CurrentTime = currentTime;
            Messenger.Default.Register<DateTime>(this, MessageIdentifiers.DeviceTimeUpdate, t => CurrentTime = t);
            this.GetService<IDocumentManagerService>(TimelineViewKey)?.CreateDocument("Scheduling.Timeline", null, null, this).Show();
            this.GetService<IDocumentManagerService>(ScheduleModeViewKey)?.CreateDocument("Scheduling.ScheduleVesselMode", null, null, this).Show();
        }

        /// <summary>
        /// Told by the timeline page when it is shown under this page.
        /// </summary>
        [Command(false)]
        public void AttachTimeline(TimelineViewModel timeline)
        {
            Timeline = timeline;
            timeline.TimelineChanged += (s, e) =>
            {
                IsScheduleDirty = true;
                UpdateSchedulingItems();
            };
            ShowTimeline();
        }

        /// <summary>
        /// Reads the schedule from the device again; unsaved edits are dropped.
        /// </summary>
        [Command(false)]
        public async Task PerformScheduleRefresh(bool selectDefaultVessel)
        {
            var workload = await UpcomingScansApi.GetScheduleSet();
            LoadSchedule(workload?.Repeating);
            if (selectDefaultVessel)
                ScheduleViewService?.SelectDefaultVessel();
            // The main window shows its wait indicator while this view is made and first filled.
            DevExpress.Mvvm.ServiceContainer.Default.GetService<Solletra.Mvvm.Services.IWaitService>("Main")?.HideIndicator();
        }

        /// <summary>
        /// Called as the device's status comes in: the schedule is read again unless there are
        /// unsaved edits, and the selected vessel stays selected when it is still scheduled.
        /// </summary>
        [Command(false)]
        public async Task TryRefreshSchedule()
        {
            if (IsScheduleDirty || UpcomingScansApi == null)
                return;
            var selectedId = SelectedVessel.Vessel?.ID();
            await PerformScheduleRefresh(false);
            var vessel = selectedId == null ? null : RepeatingSchedule?.UpcomingScan?.GetVessel(selectedId.Value);
            if (vessel == null)
                return;
            SelectedVessel.Vessel = vessel;
            ScheduleViewService?.SelectVessel(vessel);
        }

        /// <summary>
        /// Shows the schedule; the active group is kept when it still exists, else the first is used.
        /// </summary>
        [Command(false)]
        public void LoadSchedule(RepeatingScheduleManager schedule)
        {
            RepeatingSchedule = schedule;
            IsScheduleDirty = false;
            // The drawer's selection is reset first: a new active group looks up the selected vessel.
            SelectedVessel.Vessel = null;
            ScheduleViewService?.ClearSelection();
            var groups = schedule?.UpcomingScan?.ScheduleGroups;
            if (groups != null && groups.Count > 0 && groups.All(g => g.ID != ActiveScheduleGroupId))
                ActiveScheduleGroupId = groups[0].ID;
            UpdateSchedulingItems();
            ShowTimeline();
        }

        public async Task RefreshSchedule()
        {
            if (IsScheduleDirty && !ScheduleMessageService.ConfirmLoseScheduleChangesBeforeProceeding(Owner))
                return;
            await PerformScheduleRefresh(true);
        }

        public bool CanRefreshSchedule() => UpcomingScansApi != null;

        /// <summary>
        /// Takes the selected vessel out of its tray position in the edited schedule.
        /// </summary>
        public void RemoveVessel()
        {
            if (!ScheduleMessageService.ConfirmVesselRemoval(Owner))
                return;
            var vessel = SelectedVessel.Vessel;
            var schedule = RepeatingSchedule.UpcomingScan;
            var group = schedule.FindGroupForVessel(vessel);
            int tray, cutout;
            group.Layout.GetPosition(vessel, out tray, out cutout);
            group.Layout.Trays[tray].CutoutAt(cutout).Vessel = null;
            IsScheduleDirty = true;
            SelectedVessel.Vessel = null;
            ScheduleViewService?.ClearSelection();
            UpdateSchedulingItems();
            ShowTimeline();
        }

        public bool CanRemoveVessel() => IsVesselSelected && CanModifySchedule();

        /// <summary>
        /// Opens the add-vessel wizard; completing it puts the new vessel into the edited schedule.
        /// </summary>
        public void AddVessel() => ShowAddVesselWizard(null, "Add Vessel");

        public bool CanAddVessel() => CanModifySchedule();

        /// <summary>
        /// Opens the add-vessel wizard on the selected vessel; completing it replaces the vessel.
        /// </summary>
        public void EditVessel() => ShowAddVesselWizard(SelectedVessel.Vessel, "Edit Vessel");

        public bool CanEditVessel() => IsVesselSelected && CanModifySchedule();

        /// <summary>
        /// Told by the add-vessel wizard on completion: the vessel replaces the one edited, or goes
        /// into the given group's tray position (a group made for it gets newGroupScanTimes), and
        /// becomes the selected vessel.
        /// </summary>
        [Command(false)]
        public void PlaceVessel(ScheduleVessel original, ScheduleVessel vessel, int scheduleGroupId, int tray, int cutout,
            System.Collections.Generic.List<Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime> newGroupScanTimes = null)
        {
            var schedule = RepeatingSchedule.UpcomingScan;
            var group = original == null ? null : schedule.FindGroupForVessel(original);
            if (group != null)
                group.Layout.GetPosition(original, out tray, out cutout);
            else
                group = schedule.ScheduleGroups.FirstOrDefault(g => g.ID == scheduleGroupId) ?? schedule.ScheduleGroups.First();
            group.Layout.Trays[tray].CutoutAt(cutout).Vessel = vessel;
            if (original == null)
            {
                bool isNewGroup = schedule.ScheduleGroups.All(g => g.ID != scheduleGroupId);
                schedule.MoveVesselToGroup(vessel, scheduleGroupId);
                if (isNewGroup && newGroupScanTimes != null)
                    schedule.ScheduleGroups.First(g => g.ID == scheduleGroupId).ScanTimes.AddRange(newGroupScanTimes);
                ActiveScheduleGroupId = scheduleGroupId;
            }
            IsScheduleDirty = true;
            UpdateSchedulingItems();
            ShowTimeline();
            SelectedVessel.Vessel = vessel;
            ScheduleViewService?.SelectVessel(vessel);
        }

        /// <summary>
        /// Sends the edited schedule to the device; a schedule changed meanwhile by someone else is
        /// sent again only when the user agrees.
        /// </summary>
        public async Task SaveScheduleChanges()
        {
            try
            {
                var result = await UpcomingScansApi.ApplySchedule(RepeatingSchedule.UpcomingScan, false);
                if (result.ResultType == ApplyScheduleResultTypeCode.StaleScheduleError
                    && ScheduleMessageService.ApplyStaleSchedule(Owner, result.StaleScheduleApplyingUserName))
                    result = await UpcomingScansApi.ApplySchedule(RepeatingSchedule.UpcomingScan, true);
                if (!ReportApplyResult(result))
                    return;
            }
            catch (Exception ex)
            {
                ScheduleMessageService.ApplyScheduleFailed(Owner, ex);
                return;
            }
            await PerformScheduleRefresh(true);
        }

        /// <summary>
        /// Scan once now: the vessel goes into the device's on-demand schedule, alone on a tray like
        /// the one at its place in the drawer, and the device scans it as soon as it can.
        /// </summary>
        public async Task ScanVesselOnceNow(ScheduleVessel vessel, ScheduleTray tray, int trayIndex, int cutoutIndex)
        {
            try
            {
                var onDemand = (await UpcomingScansApi.GetScheduleSet()).OnDemand.UpcomingScan;
                var drawer = new Solletra.IncuCyte.Models.Devices.Drawers.Drawer();
                new ScanOnDemandLayoutAdjuster(drawer, onDemand.ScheduleGroup.Layout).SetTrayVessel(new ScanOnDemandLayoutTrayState
                {
                    Tray = tray,
                    TrayPosition = drawer.GetAllPositionsAvailableForTray(tray).First(p => p.Index == trayIndex),
                    Vessel = vessel,
                    VesselCutoutPosition = tray.GetCutoutPosition(cutoutIndex)
                });
                if (!ReportApplyResult(await UpcomingScansApi.ApplySchedule(onDemand, true, false)))
                    return;
            }
            catch (Exception ex)
            {
                ScheduleMessageService.ApplyScheduleFailed(Owner, ex);
                return;
            }
            await PerformScheduleRefresh(true);
        }

        public bool CanSaveScheduleChanges() => IsScheduleDirty && CanModifySchedule();

        /// <summary>
        /// Drops the edits: the edited copy is rebuilt from the schedule last read.
        /// </summary>
        public void UndoScheduleChanges()
        {
            if (!ScheduleMessageService.ConfirmUndoScheduleChanges(Owner))
                return;
            LoadSchedule(RepeatingSchedule.DeepCopy());
            ScheduleViewService?.SelectDefaultVessel();
        }

        public bool CanUndoScheduleChanges() => IsScheduleDirty;

        [Command(false)]
        public void HandleEditionChanged()
        {
            if (!IsScheduleDirty && UpcomingScansApi != null)
                PerformScheduleRefresh(false);
        }

        /// <summary>
        /// Told by the vessel page when the drawer's selection changed.
        /// </summary>
        [Command(false)]
        public void OnSelectedVesselChanged()
        {
            var vessel = SelectedVessel?.Vessel;
            IsVesselSelected = vessel != null;
            VesselName = vessel?.Documentation()?.Label;
        }

        protected void OnActiveScheduleGroupIdChanged()
        {
            if (Timeline != null)
                Timeline.ActiveScheduleGroupId = ActiveScheduleGroupId;
        }

        protected void OnCurrentTimeChanged()
        {
            if (Timeline != null)
                Timeline.CurrentTime = CurrentTime;
        }

        private void ShowTimeline()
        {
            if (Timeline == null)
                return;
            Timeline.TimelineApi = UpcomingScansApi?.TimelineApi();
            Timeline.CurrentTime = CurrentTime;
            Timeline.AllowEditSchedule = CanModifySchedule();
            Timeline.AllowEdits = Timeline.AllowEditSchedule;
            Timeline.LoadSchedule(RepeatingSchedule?.UpcomingScan, UpcomingScansApi?.VesselScanDurationEstimator());
            Timeline.ActiveScheduleGroupId = ActiveScheduleGroupId;
        }

        private void ShowAddVesselWizard(ScheduleVessel vessel, string caption)
        {
            var manager = ViewModelSource.Create<AddVesselWizardManagerViewModel>();
            manager.SetParentViewModel(this);
            manager.LoadContext(this, vessel);
            WindowingService.ShowDialog<WizardViewModel>(Owner, "Common.Wizard", caption, null, manager, null);
        }

        private bool CanModifySchedule()
        {
            return !IsDemoMode && RepeatingSchedule != null
                && (UpcomingScansApi?.User()?.PermissionLevel.CanModifyVessels ?? false);
        }

        private bool ReportApplyResult(IApplyScheduleResult result)
        {
            switch (result.ResultType)
            {
                case ApplyScheduleResultTypeCode.Ok:
                    return true;
                case ApplyScheduleResultTypeCode.StaleScheduleError:
                    return false;
                case ApplyScheduleResultTypeCode.VesselNotInScheduleError:
                    ScheduleMessageService.ApplyRepeatingScheduleRefusedRemovedVessel(Owner);
                    return false;
                case ApplyScheduleResultTypeCode.UpdateImmutablesOnVesselError:
                    ScheduleMessageService.ApplyScheduledRefusedEditImmutablesOn(Owner);
                    return false;
                case ApplyScheduleResultTypeCode.UpdateVesselWhileScanningError:
                    ScheduleMessageService.ApplyScheduledRefusedWhileDeviceScanning(Owner);
                    return false;
                case ApplyScheduleResultTypeCode.NonUpdateableScheduleJobExceptionError:
                    ScheduleMessageService.UpdatedScheduleButNotScheduleJobs(Owner, result.Details);
                    return true;
                case ApplyScheduleResultTypeCode.ApplyScheduleJobIllegalError:
                    ScheduleMessageService.CannotUpdateScheduleJob(Owner);
                    return false;
                case ApplyScheduleResultTypeCode.InvalidLayoutError:
                    ScheduleMessageService.ApplyScheduleInvalidLayout(Owner);
                    return false;
                case ApplyScheduleResultTypeCode.InvalidOpticsConfigError:
                    ScheduleMessageService.CannotUpdateScheduleOpticsMismatch(Owner);
                    return false;
                default:
                    ScheduleMessageService.ApplyScheduleRefusedUnknownResultType(Owner, result);
                    return false;
            }
        }

        /// <summary>
        /// One drawer item per scheduled vessel, with its estimated scan time.
        /// </summary>
        private void UpdateSchedulingItems()
        {
            var items = new BindingList<SchedulingItem>();
            var estimator = UpcomingScansApi?.VesselScanDurationEstimator();
            var groups = RepeatingSchedule?.UpcomingScan?.ScheduleGroups;
            if (groups != null)
            {
                foreach (var group in groups)
                {
                    foreach (var vessel in group.Layout.Vessels)
                    {
                        var seconds = estimator == null || vessel.ScanPattern() == null ? 0 : estimator.EstimateVesselSeconds(vessel);
                        items.Add(new VesselSchedulingItem(vessel, group.ID, TimeSpan.FromSeconds(seconds), vessel.Description(), CurrentTime));
                    }
                }
            }
            SchedulingItems = items;
        }
    }
}
