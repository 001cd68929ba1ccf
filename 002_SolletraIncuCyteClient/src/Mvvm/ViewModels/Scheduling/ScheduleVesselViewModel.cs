/*
 * Turns the selected ScheduleVessel into flat display properties for the vessel view. Setting
 * Vessel runs OnVesselChanged, which copies the notebook and plate map state. UpdateScanSettings
 * then fills the channel, objective, estimate, schedule and job properties, and finally the parent
 * schedule is told the selection changed. The parent is found in OnParentViewModelChanged, which
 * also registers this view model as the parent's SelectedVessel. A vessel set before that has no
 * API for loading its plate map, estimating its scan or finding its group and job.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The schedule page's vessel mode page: the vessel selected in the drawer, with its notebook
    /// and plate map. Shown under the schedule page, it becomes that page's selected vessel.
    /// </summary>
    public class ScheduleVesselViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public ScheduleViewModel ParentSchedule { get; internal set; }

        public virtual ScheduleVessel Vessel { get; set; }

        /// <summary>
        /// True whenever Vessel is non-null; it is set only by OnVesselChanged.
        /// </summary>
        public virtual bool IsVesselSelected { get; protected set; }

        public virtual string Name { get; protected set; }

        public virtual string Owner { get; protected set; }

        public virtual string CellType { get; protected set; }

        public virtual int? Passage { get; protected set; }

        public virtual string Notes { get; protected set; }

        public virtual string VesselType { get; protected set; }

        public virtual string ScanTypeDisplayText { get; protected set; }

        public virtual bool SupportsPlateMap { get; protected set; }

        public virtual bool PlateMapExists { get; protected set; }

        /// <summary>
        /// A recorded map that fails to load leaves this false while PlateMapExists is true.
        /// </summary>
        public virtual bool PlateMapIsValid { get; protected set; }

        public bool PlateMapExistsAndIsValid => PlateMapExists && PlateMapIsValid;

        [BindableProperty(false)]
        public PlateMap PlateMap { get; private set; }

        /// <summary>
        /// Each channel group below is refreshed by UpdateScanSettings. A color counts as
        /// configured when the cube has it, and as on when the vessel collects it.
        /// </summary>
        public virtual bool IsPhaseOn { get; protected set; }
        public virtual string PhaseName { get; protected set; } = "Phase";

        public virtual bool ConfiguredForColor1 { get; protected set; }
        public virtual string Color1Name { get; protected set; }
        public virtual bool IsColor1On { get; protected set; }
        public virtual string Color1AcqTime { get; protected set; }
        public virtual bool Color1AcqTimeVisible { get; protected set; }
        public virtual string Color1StareTime { get; protected set; }
        public virtual bool Color1StareTimeVisible { get; protected set; }

        public virtual bool ConfiguredForColor2 { get; protected set; }
        public virtual string Color2Name { get; protected set; }
        public virtual bool IsColor2On { get; protected set; }
        public virtual string Color2AcqTime { get; protected set; }
        public virtual bool Color2AcqTimeVisible { get; protected set; }
        public virtual string Color2StareTime { get; protected set; }
        public virtual bool Color2StareTimeVisible { get; protected set; }

        public virtual bool ConfiguredForColor3 { get; protected set; }
        public virtual string Color3Name { get; protected set; }
        public virtual bool IsColor3On { get; protected set; }
        public virtual string Color3AcqTime { get; protected set; }
        public virtual bool Color3AcqTimeVisible { get; protected set; }
        public virtual string Color3StareTime { get; protected set; }
        public virtual bool Color3StareTimeVisible { get; protected set; }

        /// <summary>
        /// The objective row is hidden when the vessel has no objective in its optics
        /// configuration.
        /// </summary>
        public virtual bool ShowObjective { get; protected set; }
        public virtual string SelectedObjective { get; protected set; }
        public virtual bool UseWideMode { get; protected set; }
        public virtual bool IsWideModeAvailable { get; protected set; }

        /// <summary>Estimated minutes to scan the vessel once.</summary>
        public virtual int ScanDuration { get; protected set; }
        /// <summary>
        /// Holds the header text of the first schedule group whose layout holds the vessel; it is
        /// hidden through ScanScheduleVisible when no group does.
        /// </summary>
        public virtual string ScanSchedule { get; protected set; }
        public virtual bool ScanScheduleVisible { get; protected set; }
        /// <summary>
        /// Holds the count of scan times in that group, or 0 when the vessel is in no group.
        /// </summary>
        public virtual int DailyScanCount { get; protected set; }
        /// <summary>
        /// Describes the vessel's duration mode at the schedule's current time, or at the local
        /// clock when there is no parent.
        /// </summary>
        public virtual string ExperimentDuration { get; protected set; }

        /// <summary>The vessel's analysis job, shown read-only.</summary>
        [BindableProperty(false)]
        public AnalysisJobWizardPageViewModel Job { get; } = DevExpress.Mvvm.POCO.ViewModelSource.Create<AnalysisJobWizardPageViewModel>();

        [ServiceProperty(false)]
        protected virtual IPlateMapsService PlateMapsService => this.GetRequiredService<IPlateMapsService>();

        protected void OnVesselChanged()
        {
            var v = Vessel;
            var documentation = v?.Documentation();
            // A null vessel clears every field, since every read below goes through a null check.
            IsVesselSelected = v != null;
            Name = documentation?.Label;
            Owner = documentation?.UserName;
            CellType = documentation?.CellType;
            Passage = documentation?.Passage;
            Notes = documentation?.Notes;
            VesselType = v?.VesselType()?.Name;
            ScanTypeDisplayText = v?.ScanTypeDisplayText;
            SupportsPlateMap = v?.VesselType()?.SupportsPlateMaps ?? false;
            PlateMapExists = documentation?.MapExists ?? false;
            var api = ParentSchedule?.UpcomingScansApi;
            // With no parent schedule, the map is loaded with a null loader delegate.
            PlateMap = PlateMapExists ? documentation.GetMap(api == null ? (Func<int, PlateMapLoadContext>)null : api.GetPlateMap) : null;
            PlateMapIsValid = PlateMap != null;
            UpdateScanSettings(v);
            // The parent is told last, so it reads the fully updated fields.
            ParentSchedule?.OnSelectedVesselChanged();
        }

        /// <summary>
        /// The vessel's channels (a color shows its stare time when it has one, else its
        /// acquisition time), objective, scan estimate, its group's scans and its job.
        /// </summary>
        private void UpdateScanSettings(ScheduleVessel v)
        {
            var cube = v?.OpticsConfig?.Cube;
            var colors = v?.ImageChannels?.Colors;
            IsPhaseOn = v?.ImageChannels?.Phase?.GetCollected() ?? false;
            ConfiguredForColor1 = cube?.Colors?.Color1 != null;
            Color1Name = Cube.Color1NameSafe(cube);
            IsColor1On = colors?.Color1Collected ?? false;
            int stare1 = colors?.Color1?.GetStareTime() ?? 0;
            Color1AcqTime = (colors?.Color1?.GetAcquisitionTime() ?? 0).ToString();
            Color1StareTime = stare1.ToString();
            // For example, color 1 collected with stare time 150 shows 150 as the stare time and
            // hides the acquisition time. Collected with stare time 0, it shows the acquisition
            // time instead. When not collected, it shows neither.
            Color1StareTimeVisible = IsColor1On && stare1 > 0;
            Color1AcqTimeVisible = IsColor1On && !Color1StareTimeVisible;
            ConfiguredForColor2 = cube?.Colors?.Color2 != null;
            Color2Name = Cube.Color2NameSafe(cube, false);
            IsColor2On = colors?.Color2Collected ?? false;
            int stare2 = colors?.Color2?.GetStareTime() ?? 0;
            Color2AcqTime = (colors?.Color2?.GetAcquisitionTime() ?? 0).ToString();
            Color2StareTime = stare2.ToString();
            Color2StareTimeVisible = IsColor2On && stare2 > 0;
            Color2AcqTimeVisible = IsColor2On && !Color2StareTimeVisible;
            ConfiguredForColor3 = cube?.Colors?.Color3 != null;
            Color3Name = Cube.Color3NameSafe(cube);
            IsColor3On = colors?.Color3Collected ?? false;
            int stare3 = colors?.Color3?.GetStareTime() ?? 0;
            Color3AcqTime = (colors?.Color3?.GetAcquisitionTime() ?? 0).ToString();
            Color3StareTime = stare3.ToString();
            Color3StareTimeVisible = IsColor3On && stare3 > 0;
            Color3AcqTimeVisible = IsColor3On && !Color3StareTimeVisible;
            var objective = v?.OpticsConfig?.Objective;
            ShowObjective = objective != null;
            SelectedObjective = objective?.Name;
            UseWideMode = v?.WideMode() ?? false;
            IsWideModeAvailable = v?.WideModeAvailable ?? false;

            var api = ParentSchedule?.UpcomingScansApi;
            var estimator = api?.VesselScanDurationEstimator();
            // Zero when there is no vessel, no estimator or no scan pattern. Otherwise the
            // estimated seconds are divided by 60 before conversion; for example, 1800 seconds
            // gives 30 minutes to convert.
            ScanDuration = v == null || estimator == null || v.ScanPattern() == null ? 0
                : IcUtil.ConvertTotalScanMinutesToInt(estimator.EstimateVesselSeconds(v) / 60);
            var group = v == null ? null : ParentSchedule?.RepeatingSchedule?.UpcomingScan?.ScheduleGroups.FirstOrDefault(g => g.Layout.Vessels.Contains(v));
            ScanScheduleVisible = group != null;
            ScanSchedule = group?.GetHeaderText();
            DailyScanCount = group?.ScanTimes.Count ?? 0;
            ExperimentDuration = v?.GetDurationModeDescription(ParentSchedule?.CurrentTime ?? DateTime.Now);

            // Jobs are resolved only when the API also implements IProcDefGridApi. The job's
            // ProcDefID is matched against the search entries, and the match is turned into a full
            // proc def.
            var procDefs = api as IProcDefGridApi;
            var search = v?.Job == null || procDefs == null ? null : procDefs.AllSearchProcDefs().FirstOrDefault(p => p.ID == v.Job.ProcDefID);
            // LoadJob is called for every vessel, including null, with a null proc def when there
            // is no job, no grid API or no match.
            Job.LoadJob(v, search == null ? null : procDefs.GetProcDefFromSearchProcDef(search));
        }

        public void ViewReadOnlyPlateMap()
        {
            // Does nothing when no map was loaded.
            if (PlateMap != null)
                PlateMapsService.ViewReadOnlyPlateMap(PlateMap, Name);
        }

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            var schedule = parentViewModel as ScheduleViewModel;
            // A parent that isn't a ScheduleViewModel is ignored, and the previous ParentSchedule
            // stays.
            if (schedule == null)
                return;
            ParentSchedule = schedule;
            // Points the parent's SelectedVessel at this page each time it gets a schedule parent.
            schedule.SelectedVessel = this;
        }
    }
}
