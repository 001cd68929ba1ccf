/*
 * Holds the add-vessel wizard's choice of scan group and scan duration, and writes that choice to
 * the wizard manager and the vessel. Load reads the manager's vessel and the upcoming schedule's
 * groups, fixes the group selection and layout flags, and copies the vessel's duration into these
 * settings. Apply checks the settings through the mode built from DurationModeCode, writes them
 * into the vessel, and then sets the manager's group ID and any new group's scan times. In the
 * edit flow only the duration is applied. Both methods do nothing until OnParentViewModelChanged
 * has attached a TimelineWizardPageViewModel that has a manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The add-vessel wizard's scan group and duration: a new group scanning every chosen
    /// interval, an existing group, or no scans; and scanning indefinitely, for a number of scans,
    /// for a time after the first scan, or until a date. A vessel being edited keeps its group.
    /// </summary>
    public class VesselScheduleAndDurationViewModel : IcViewModelBase, IScheduleDurationSettings
    {
        /// <summary>
        /// AdvancedScheduleContinue hands the vessel's placement to the parent page instead of this
        /// view.
        /// </summary>
        public enum ScanGroupAddType { CreateNewContinue, AddToExistingContinue, AdvancedScheduleContinue, NoScansContinue }

        public virtual TimelineWizardPageViewModel ParentTimelineWizardPage { get; protected set; }

        [BindableProperty(false)]
        public ScheduleVessel Vessel => ParentTimelineWizardPage?.Manager?.UpdatedVessel;

        public virtual ScanGroupAddType AddType { get; set; }

        /// <summary>
        /// The default interval is 4 × 60 = 240 minutes.
        /// </summary>
        public virtual TimelineInterval ScanInterval { get; set; } = new TimelineInterval(4 * 60);

        public virtual IEnumerable<TimelineInterval> ScanIntervalOptions { get; protected set; } = TimelineInterval.GetIntervalsUsedForScanning();

        public virtual ScheduleGroup ExistingScanGroup { get; set; }

        public virtual IEnumerable<ScheduleGroup> ExistingScanGroupOptions { get; protected set; } = Enumerable.Empty<ScheduleGroup>();

        public virtual bool CreateNewLayout { get; protected set; }
        public virtual bool AddExistingLayout { get; protected set; }
        public virtual bool NoScansLayout { get; protected set; }
        public virtual bool CreateAdvancedLayout { get; protected set; }
        public virtual bool EnableAddExisting { get; protected set; }

        public virtual ScheduleDurationModeCode DurationModeCode { get; set; } = ScheduleDurationModeCode.Indefinite;
        public virtual int NumberOfScans { get; set; } = 1;
        public virtual int NumberOfScansCompleted { get; protected set; }
        public virtual TimeSpan RelativeTimeSpan { get; set; } = TimeSpan.FromDays(1);
        /// <summary>
        /// This default is taken once, when the view model is constructed.
        /// </summary>
        public virtual DateTime AbsoluteScanEndTime { get; set; } = DateTime.Now.AddDays(1);
        public virtual DateTime? FirstScanDateTime { get; protected set; }
        public virtual bool VesselHasScans { get; protected set; }

        public virtual string Hint { get; protected set; }
        public virtual bool LeftAlignHint { get; protected set; }

        public virtual bool IsEditVesselFlow { get; protected set; }
        public virtual bool IsRestoreVesselFlow { get; protected set; }

        protected virtual IVesselScheduleAndDurationService VesselScheduleAndDurationService => this.GetService<IVesselScheduleAndDurationService>();

        /// <summary>Shows the vessel's duration and the groups it can join.</summary>
        [Command(false)]
        public void Load()
        {
            var manager = ParentTimelineWizardPage?.Manager;
            var vessel = Vessel;
            if (manager == null || vessel == null)
                return;
            IsEditVesselFlow = manager.IsEditing;
            IsRestoreVesselFlow = manager.CreationMode == AddVesselWizardManagerViewModel.CreationModes.Restore;
            // With no upcoming scan the list is empty, which disables adding to an existing group.
            var groups = manager.ParentSchedule.RepeatingSchedule?.UpcomingScan?.ScheduleGroups.Cast<ScheduleGroup>().ToList() ?? new List<ScheduleGroup>();
            ExistingScanGroupOptions = groups;
            EnableAddExisting = groups.Count > 0;
            // A previous choice is kept while it is still offered. Otherwise the manager's group
            // is chosen, then the first group, or null when there are none.
            if (ExistingScanGroup == null || !groups.Contains(ExistingScanGroup))
                ExistingScanGroup = groups.FirstOrDefault(g => g.ID == manager.ScheduleGroupId) ?? groups.FirstOrDefault();
            // In the edit flow every group choice is hidden, because the vessel keeps its group.
            CreateNewLayout = !IsEditVesselFlow;
            AddExistingLayout = !IsEditVesselFlow;
            NoScansLayout = !IsEditVesselFlow;
            // The advanced choice needs at least one existing group.
            CreateAdvancedLayout = !IsEditVesselFlow && EnableAddExisting;
            // A choice of an existing group that is no longer possible falls back to creating a
            // new group.
            if (!EnableAddExisting && AddType == ScanGroupAddType.AddToExistingContinue)
                AddType = ScanGroupAddType.CreateNewContinue;

            NumberOfScansCompleted = vessel.NumberOfScansCompleted;
            FirstScanDateTime = vessel.FirstScanTime;
            VesselHasScans = vessel.NumberOfScansCompleted > 0;
            // A vessel with no duration mode is shown as Indefinite.
            DurationModeCode = vessel.ScheduleDurationMode?.Code ?? ScheduleDurationModeCode.Indefinite;
            // Indefinite has no settings to copy from the vessel.
            if (vessel.ScheduleDurationMode != null && DurationModeCode != ScheduleDurationModeCode.Indefinite)
                vessel.ScheduleDurationMode.UpdateSettingsFromVessel(this, vessel);
            Hint = IsEditVesselFlow ? "The vessel stays in its scan group; its scans are edited on the schedule's timeline." : "";
            LeftAlignHint = IsEditVesselFlow;
            VesselScheduleAndDurationService?.UpdateScanTimes();
        }

        /// <summary>
        /// Writes the duration into the vessel and the group choice into the wizard; false when
        /// the duration's settings are not valid for the vessel.
        /// </summary>
        [Command(false)]
        public bool Apply()
        {
            var manager = ParentTimelineWizardPage?.Manager;
            var vessel = Vessel;
            if (manager == null || vessel == null)
                return false;
            var mode = DurationModeCode.ToMode();
            // If the settings are not valid, the vessel is left untouched and the wizard gets
            // false.
            if (!mode.AreSettingsValid(this, vessel))
                return false;
            mode.UpdateVesselFromSettings(vessel, this);
            // The mode is assigned only after the vessel has been updated from these settings.
            vessel.ScheduleDurationMode = mode;
            // When editing, the group choice is not applied at all.
            if (IsEditVesselFlow)
                return true;
            var groups = ExistingScanGroupOptions.ToList();
            // Example: existing IDs 1, 2 and 5 give 6, and no groups give 1. Only upcoming groups
            // are considered.
            int newId = groups.Count == 0 ? 1 : groups.Max(g => g.ID) + 1;
            switch (AddType)
            {
                case ScanGroupAddType.AddToExistingContinue:
                    if (ExistingScanGroup == null)
                        return false;
                    manager.ScheduleGroupId = ExistingScanGroup.ID;
                    // A null times list means the vessel joins an existing group and no new group
                    // is made.
                    manager.NewScanGroupTimes = null;
                    break;
                case ScanGroupAddType.AdvancedScheduleContinue:
                    // The parent page decides the result; the manager's group fields are not set
                    // here.
                    return ParentTimelineWizardPage.ApplyAdvancedSchedule();
                case ScanGroupAddType.NoScansContinue:
                    manager.ScheduleGroupId = newId;
                    // An empty list, unlike null, asks for a new group that has no scans.
                    manager.NewScanGroupTimes = new List<ScanDateTime>();
                    break;
                default:
                    manager.ScheduleGroupId = newId;
                    // CreateNewContinue ends up here, and so would any value not listed above.
                    manager.NewScanGroupTimes = ScanTimes(manager.ParentSchedule.CurrentTime);
                    break;
            }
            return true;
        }

        /// <summary>One scan every interval through the day, from the next whole hour.</summary>
        private List<ScanDateTime> ScanTimes(DateTime now)
        {
            // Example: 10:20 gives 11:00, and 23:40 gives 00:00 on the next day.
            var start = now.Date.AddHours(now.Hour + 1);
            // At least 1 minute, so the loop below always advances.
            int interval = Math.Max(1, ScanInterval.TotalMinutes);
            var times = new List<ScanDateTime>();
            // Example: a 240-minute interval from 11:00 gives 11:00, 15:00, 19:00, 23:00, 03:00
            // and 07:00. On the timeline day the sort puts them in order from 03:00.
            for (int minutes = 0; minutes < 24 * 60; minutes += interval)
                times.Add(TimelineViewModel.ToScanDateTime(start.AddMinutes(minutes)));
            return times.OrderBy(t => t).ToList();
        }

        protected void OnAddTypeChanged()
        {
            // Resetting AddType runs this handler again, but with CreateNewContinue it then does
            // nothing.
            if (AddType == ScanGroupAddType.AddToExistingContinue && !EnableAddExisting)
                AddType = ScanGroupAddType.CreateNewContinue;
            else if (AddType == ScanGroupAddType.AdvancedScheduleContinue)
                ParentTimelineWizardPage?.ShowAdvancedSchedule();
        }

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            // Any other kind of parent leaves this null, so Load and Apply do nothing.
            ParentTimelineWizardPage = parentViewModel as TimelineWizardPageViewModel;
            ParentTimelineWizardPage?.AttachVesselSchedule(this);
        }
    }
}
