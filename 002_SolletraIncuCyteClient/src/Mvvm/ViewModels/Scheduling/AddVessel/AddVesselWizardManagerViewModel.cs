using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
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

        /// <summary>How the vessel is made: from a vessel type, or from a scheduled, scanned or restored vessel.</summary>
        public enum CreationModes { Create, CopyCurrent, CopyPrevious, Restore }

        [BindableProperty(false)]
        public CreationModes CreationMode { get; private set; }

        /// <summary>Scan once now rather than on the repeating schedule.</summary>
        [BindableProperty(false)]
        public bool IsScanOnDemand { get; set; }

        /// <summary>The device's trays, vessel types and sample scan patterns.</summary>
        [BindableProperty(false)]
        public VesselWare VesselWare { get; private set; }

        /// <summary>The tray type put in at TrayIndex when the chosen position's tray can't hold the vessel; else null.</summary>
        [BindableProperty(false)]
        public TrayType ReplacementTray { get; set; }

        /// <summary>Where a new vessel goes: tray and cutout position, and its scan group.</summary>
        [BindableProperty(false)]
        public int TrayIndex { get; set; }

        [BindableProperty(false)]
        public int CutoutIndex { get; set; } = -1;

        [BindableProperty(false)]
        public int ScheduleGroupId { get; set; }

        /// <summary>The scan times of the new group ScheduleGroupId names; null when the vessel joins an existing group.</summary>
        [BindableProperty(false)]
        public List<ScanDateTime> NewScanGroupTimes { get; set; }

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
            VesselWare = api?.DeviceStatusApi()?.CurrentVesselWare();
            UpdatedVessel = IsEditing ? CreateEditCopy(vessel) : null;
            // The pages are built around a vessel, so a new vessel starts as one of the first type
            // the trays hold; the vessel type page makes it again for the type chosen.
            var firstType = IsEditing || VesselWare == null || OpticsConfig == null ? null
                : VesselWare.VesselTypes.All.FirstOrDefault(vt => vt.Available && VesselWare.GetTrayForVesselType(vt) != null
                    && new ScheduleVesselConstructionRules(OpticsConfig).GetValidAcquisitionTypes(vt).Any());
            if (firstType != null)
                CreateNewVessel(firstType);
        }

        /// <summary>Editing skips choosing how the vessel is made and where it goes.</summary>
        public override IEnumerable<string> GetPageViews()
        {
            if (IsEditing)
                return new[]
                {
                    "Scheduling.AddVessel.ScanType", "Scheduling.AddVessel.ScanSettings", "Scheduling.AddVessel.ScanPatternEditor",
                    "Scheduling.AddVessel.Timeline", "Scheduling.AddVessel.AnalysisJob", "Scheduling.AddVessel.VesselNotebook", "Scheduling.AddVessel.Summary"
                };
            return new[]
            {
                "Scheduling.AddVessel.ScheduleType", "Scheduling.AddVessel.VesselCreation", "Scheduling.AddVessel.VesselTypeSearch",
                "Scheduling.AddVessel.ScannedVesselSearch", "Scheduling.AddVessel.ScanType", "Scheduling.AddVessel.ScanSettings",
                "Scheduling.AddVessel.ScanPatternEditor", "Scheduling.AddVessel.Location", "Scheduling.AddVessel.Timeline",
                "Scheduling.AddVessel.AnalysisJob", "Scheduling.AddVessel.VesselNotebook", "Scheduling.AddVessel.Summary"
            };
        }

        /// <summary>Sets how the vessel is made; the search pages that don't apply are skipped.</summary>
        [Command(false)]
        public void SetCreationMode(CreationModes mode)
        {
            CreationMode = mode;
            if (Wizard == null)
                return;
            foreach (var page in Wizard.Pages)
            {
                if (page is VesselTypeSearchWizardPageViewModel)
                    page.IsSkipped = mode != CreationModes.Create;
                else if (page is ScannedVesselSearchWizardPageViewModel)
                    page.IsSkipped = mode == CreationModes.Create;
            }
        }

        /// <summary>A new vessel of the given type with its default scan type and sample scan pattern.</summary>
        [Command(false)]
        public void CreateNewVessel(VesselType vesselType)
        {
            var patterns = VesselWare?.SampleScanPatterns?.Values ?? Enumerable.Empty<ScanPattern>();
            UpdatedVessel = NewScheduleVessel.CreateDefaultNewScheduleVessel(OpticsConfig, patterns, vesselType, FocusOffsets());
        }

        /// <summary>The device's focus offsets of the objective and cube for each of the cube's colors.</summary>
        private FocusOffsetSet FocusOffsets()
        {
            var api = ParentSchedule?.UpcomingScansApi;
            var objective = OpticsConfig.Objective;
            var cube = OpticsConfig.Cube;
            System.Func<CubeColor, float?> offset = color => color == null || api == null ? (float?)null : api.GetColorFocusOffset(objective.ID, cube.ID, color.ID);
            return new FocusOffsetSet(offset(cube.Colors?.Color1), offset(cube.Colors?.Color2), offset(cube.Colors?.Color3));
        }

        private readonly Dictionary<ScheduleVessel, int> _scanOrdersToRestore = new Dictionary<ScheduleVessel, int>();

        /// <summary>
        /// A scheduled vessel whose scan order the wizard changes gets its order back if the wizard
        /// is closed without completing.
        /// </summary>
        [Command(false)]
        public void KeepScanOrderUntilCompleted(ScheduleVessel vessel)
        {
            if (!_scanOrdersToRestore.ContainsKey(vessel))
                _scanOrdersToRestore[vessel] = vessel.ScanOrderIndex();
        }

        public override void OnClosed()
        {
            if (_completed)
                return;
            foreach (var pair in _scanOrdersToRestore)
                pair.Key.ScanOrderIndex(pair.Value);
        }

        private bool _completed;

        public override bool CanComplete() => UpdatedVessel != null && (IsEditing || CutoutIndex >= 0);

        /// <summary>
        /// A vessel to scan once now goes to the device's on-demand schedule at once; any other
        /// joins the edited repeating schedule.
        /// </summary>
        public override bool Complete()
        {
            if (!CanComplete())
                return false;
            if (IsScanOnDemand)
            {
                var tray = ReplacementTray != null ? new ScheduleTray(ReplacementTray)
                    : ParentSchedule.RepeatingSchedule.UpcomingScan.ScheduleGroups.First().Layout.Trays[TrayIndex].CreateEmptyCopy();
                _ = ParentSchedule.ScanVesselOnceNow(UpdatedVessel, tray, TrayIndex, CutoutIndex);
                _completed = true;
                return true;
            }
            if (!IsEditing && ReplacementTray != null)
                ParentSchedule.RepeatingSchedule.UpcomingScan.SetTray(TrayIndex, ReplacementTray);
            ParentSchedule.PlaceVessel(OriginalVessel, UpdatedVessel, ScheduleGroupId, TrayIndex, CutoutIndex, NewScanGroupTimes);
            _completed = true;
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
