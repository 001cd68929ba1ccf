using System.Collections.Generic;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The add-vessel wizard, opened from the schedule page: its pages build UpdatedVessel (a new
    /// vessel, or a copy of the vessel being edited), and completing it puts that vessel into the
    /// schedule page's edited schedule, where it waits to be saved like any other edit.
    /// </summary>
    public class AddVesselWizardManagerViewModel : WizardManagerViewModel
    {
        [BindableProperty(false)]
        public ScheduleViewModel ParentSchedule { get; private set; }

        /// <summary>True when the wizard edits a scheduled vessel rather than adding one.</summary>
        [BindableProperty(false)]
        public bool IsEditing { get; private set; }

        /// <summary>The scheduled vessel being edited; null when adding.</summary>
        [BindableProperty(false)]
        public ScheduleVessel OriginalVessel { get; private set; }

        /// <summary>The vessel the pages build; it replaces OriginalVessel, or is added, on completion.</summary>
        [BindableProperty(false)]
        public ScheduleVessel UpdatedVessel { get; set; }

        [BindableProperty(false)]
        public OpticsConfig OpticsConfig { get; private set; }

        [BindableProperty(false)]
        public HardwareConfig HardwareConfig { get; private set; }

        [BindableProperty(false)]
        public bool SnaAnyColorCapable { get; private set; }

        /// <summary>Where a new vessel goes: tray and cutout position, and its scan group.</summary>
        [BindableProperty(false)]
        public int TrayIndex { get; set; }

        [BindableProperty(false)]
        public int CutoutIndex { get; set; } = -1;

        [BindableProperty(false)]
        public int ScheduleGroupId { get; set; }

        public override string CompletionText => IsEditing ? "&Update" : "&Add Vessel";

        [ServiceProperty(false)]
        protected virtual IScheduleMessageService ScheduleMessageService => this.GetRequiredService<IScheduleMessageService>();

        /// <summary>
        /// Starts the wizard for the schedule page; a vessel given is edited through a copy that
        /// keeps its identity, so cancelling leaves the schedule as it was.
        /// </summary>
        [Command(false)]
        public void LoadContext(ScheduleViewModel parentSchedule, ScheduleVessel vessel)
        {
            ParentSchedule = parentSchedule;
            OriginalVessel = vessel;
            IsEditing = vessel != null;
            var api = parentSchedule.UpcomingScansApi;
            HardwareConfig = api?.GetHardwareConfig();
            SnaAnyColorCapable = api?.SnaAnyColorCapable() ?? false;
            OpticsConfig = IsEditing ? vessel.OpticsConfig : parentSchedule.RepeatingSchedule?.UpcomingScan?.OpticsConfig;
            ScheduleGroupId = parentSchedule.ActiveScheduleGroupId;
            UpdatedVessel = IsEditing ? CreateEditCopy(vessel) : null;
        }

        /// <summary>Editing skips choosing how the vessel is made and where it goes.</summary>
        public override IEnumerable<string> GetPageViews()
        {
            if (IsEditing)
                return new[]
                {
                    "Scheduling.AddVessel.ScanType", "Scheduling.AddVessel.ScanSettings", "Scheduling.AddVessel.ScanPatternEditor",
                    "Scheduling.AddVessel.AnalysisJob", "Scheduling.AddVessel.VesselNotebook", "Scheduling.AddVessel.Summary"
                };
            return new[]
            {
                "Scheduling.AddVessel.ScheduleType", "Scheduling.AddVessel.VesselCreation", "Scheduling.AddVessel.VesselTypeSearch",
                "Scheduling.AddVessel.ScannedVesselSearch", "Scheduling.AddVessel.ScanType", "Scheduling.AddVessel.ScanSettings",
                "Scheduling.AddVessel.ScanPatternEditor", "Scheduling.AddVessel.Location", "Scheduling.AddVessel.Timeline",
                "Scheduling.AddVessel.AnalysisJob", "Scheduling.AddVessel.VesselNotebook", "Scheduling.AddVessel.Summary"
            };
        }

        public override bool CanComplete() => UpdatedVessel != null && (IsEditing || CutoutIndex >= 0);

        public override bool Complete()
        {
            if (!CanComplete())
                return false;
            ParentSchedule.PlaceVessel(OriginalVessel, UpdatedVessel, ScheduleGroupId, TrayIndex, CutoutIndex);
            return true;
        }

        public override bool ConfirmClose() => ScheduleMessageService.ConfirmCancellingWizard(null);

        /// <summary>
        /// A copy of a scheduled vessel that keeps its ID, notebook, job, scan order and progress,
        /// so the schedule sees it as the same vessel when it replaces the original.
        /// </summary>
        private static ScheduleVessel CreateEditCopy(ScheduleVessel vessel)
        {
            var documentation = vessel.Documentation();
            var state = vessel.ToCopyPasteState(documentation.UserID, documentation.UserName);
            state.ID = vessel.ID();
            state.Documentation.ID = documentation.ID;
            state.ScanOrderIndex = vessel.ScanOrderIndex();
            state.PostScanDelaySeconds = vessel.PostScanDelaySeconds();
            state.NumberOfScansCompleted = vessel.NumberOfScansCompleted;
            state.FirstScanTime = vessel.FirstScanTime;
            state.IsScheduleDurationExpired = vessel.IsScheduleDurationExpired;
            state.ScheduleJob = vessel.Job == null ? null : ScheduleJobState.Create(vessel.Job, vessel.ScanPattern());
            return ScheduleVessel.CreateScheduleVessel(state);
        }
    }
}
