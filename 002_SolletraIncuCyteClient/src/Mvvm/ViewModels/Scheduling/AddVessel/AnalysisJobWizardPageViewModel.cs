/*
 * Builds or clears the analysis job of the vessel that the wizard manager is building. OnShown
 * loads the job types valid for that vessel, finds the existing job's processing definition, shows
 * the job through LoadJob and then runs Validate. The selected job type is held as a display name:
 * OnSelectedJobTypeChanged turns it into a JobType, reloads the compatible definitions and drops a
 * definition that is no longer among them. Validate checks the unmix ratios and the definition,
 * then writes a new ScheduleJob (or null) into the vessel, so it both checks and commits the page.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// A vessel's analysis job: its type, its processing definition, which channels that
    /// definition analyzes, the collected unmix pairs and the notes. The schedule page's vessel
    /// panel shows it read-only; in the add-vessel wizard leaving the page writes the job (or
    /// none) into the vessel.
    /// </summary>
    public class AnalysisJobWizardPageViewModel : AddVesselWizardPageViewModel
    {
        /// <summary>The job type entry that means no analysis.</summary>
        public const string NoJobType = "None";

        /// <summary>
        /// The job types valid for the current vessel; SelectedJobType is matched against their
        /// display names.
        /// </summary>
        private List<JobType> _jobTypes = new List<JobType>();
        /// <summary>
        /// The definitions compatible with the selected job type; the same list is passed to the
        /// analysis job service.
        /// </summary>
        private List<ProcDef> _procDefs = new List<ProcDef>();

        public AnalysisJobWizardPageViewModel()
        {
            Title = "Analysis";
            Description = "Select the analysis run as the vessel is scanned.";
        }

        /// <summary>The display names offered, "None" first.</summary>
        [BindableProperty(false)]
        public IEnumerable<string> JobTypes => new[] { NoJobType }.Concat(_jobTypes.Select(j => j.DisplayName));

        public virtual bool IsJobTypeSelected { get; protected set; }

        public virtual bool IsUnmixingValid { get; protected set; } = true;

        protected virtual IAddVesselAnalysisJobService AnalysisJobService => this.GetService<IAddVesselAnalysisJobService>();

        /// <summary>
        /// Null when the manager, the upcoming scans API or any later API in the chain is missing.
        /// </summary>
        private IScheduleJobControlApi JobApi => Manager?.ParentSchedule.UpcomingScansApi?.RepeatingScanControlApi()?.ScheduleJobControlApi();

        public override void OnShown()
        {
            var vessel = Manager.UpdatedVessel;
            _jobTypes = JobApi?.GetValidJobTypes(vessel)?.ToList() ?? new List<JobType>();
            // The existing job's definition is looked up among those compatible with its base job
            // type; no job, or an ID that is not among them, gives null.
            var procDef = vessel?.Job == null ? null : LoadProcDefs(vessel.Job.JobType.BaseType()).FirstOrDefault(p => p.ID == vessel.Job.ProcDefID);
            LoadJob(vessel, procDef);
            // A vessel without a job leaves SelectedJobType null, so "None" is shown instead.
            if (SelectedJobType == null)
                SelectedJobType = NoJobType;
            Validate();
        }

        /// <summary>
        /// A job needs a definition; the vessel gets the job, or none, with its notes and wells.
        /// </summary>
        public override bool Validate()
        {
            // Every unmix ratio must lie within 0..1; a single pair at 1.2 marks unmixing invalid
            // and leaves the vessel's job as it was.
            IsUnmixingValid = CollectedUnmixPairs.All(p => p.ValueRatio >= 0 && p.ValueRatio <= 1);
            var vessel = Manager?.UpdatedVessel;
            if (vessel == null || !IsUnmixingValid)
                return false;
            var jobType = SelectedJobTypeOrNull();
            // "None", or any name that is not among the valid job types, means no job, so the
            // vessel's job is removed and the page counts as valid.
            if (jobType == null)
            {
                vessel.Job = null;
                return true;
            }
            // A job type without a definition cannot be saved, and the vessel keeps its previous
            // job.
            if (SelectedProcDef == null)
                return false;
            // An existing job keeps its ID, name and user, while a new job gets ID 0, the
            // definition's name and the current user. A definition without an ID is saved with 0.
            // The wells are copied from the vessel's current scan pattern as zero-based row and
            // column.
            var state = new ScheduleJobState
            {
                ID = vessel.Job?.ScheduleJobID ?? 0,
                JobType = jobType.TypeCode,
                ProcDefID = SelectedProcDef.ID.GetValueOrDefault(),
                Notes = Notes,
                Name = vessel.Job?.Name ?? SelectedProcDef.Name,
                Swells = vessel.ScanPattern().Swells.Select(w => new SwellState(w.RowZeroBased, w.ColumnZeroBased)).ToList(),
                UserID = vessel.Job?.UserID ?? JobApi.CurrentUser().ID
            };
            vessel.Job = ScheduleJob.Create(state, false);
            return true;
        }

        /// <summary>Lets the user find a definition among those the job type can run.</summary>
        public void SearchProcessingDefinitions()
        {
            // The search receives the compatible definitions and whether the scan images whole
            // wells; a null result leaves the selection unchanged.
            var found = AnalysisJobService?.SearchProcDefs(JobApi.ProcDefGridApi(), _procDefs, Manager.UpdatedVessel.AcquisitionType().AllWell);
            if (found != null)
                SelectedProcDef = found;
        }

        protected void OnSelectedJobTypeChanged()
        {
            var jobType = SelectedJobTypeOrNull();
            IsJobTypeSelected = jobType != null;
            // Without a vessel only the flag is updated, and the definition list is left as it
            // was.
            if (Manager?.UpdatedVessel == null)
                return;
            LoadProcDefs(jobType);
            // A definition that is not compatible with the new job type is cleared, so Validate
            // fails until another one is chosen.
            if (SelectedProcDef != null && !_procDefs.Any(p => p.ID == SelectedProcDef.ID))
                SelectedProcDef = null;
        }

        /// <summary>
        /// An exact, case-sensitive match on display name; "None" finds no entry unless a job type
        /// has that name.
        /// </summary>
        private JobType SelectedJobTypeOrNull() => _jobTypes.FirstOrDefault(j => j.DisplayName == SelectedJobType);

        private List<ProcDef> LoadProcDefs(JobType jobType)
        {
            // No job type, a missing API or a null result all give an empty list.
            _procDefs = jobType == null ? new List<ProcDef>() : JobApi?.GetCompatibleProcDefs(jobType, Manager.UpdatedVessel)?.ToList() ?? new List<ProcDef>();
            AnalysisJobService?.UpdateProcessingDefinitions(_procDefs);
            return _procDefs;
        }

        /// <summary>The job type's display name; null without a job.</summary>
        public virtual string SelectedJobType { get; set; }

        public virtual ProcDef SelectedProcDef { get; set; }

        public virtual string Notes { get; set; }

        public virtual List<VesselUnmixPair> CollectedUnmixPairs { get; protected set; } = new List<VesselUnmixPair>();

        public virtual bool IsAnalyzePhaseOn { get; protected set; }

        public virtual bool IsAnalyzePhaseAvailable { get; protected set; }

        public virtual bool IsAnalyzeColor1On { get; protected set; }

        public virtual bool IsAnalyzeColor1Available { get; protected set; }

        public virtual bool IsAnalyzeColor2On { get; protected set; }

        public virtual bool IsAnalyzeColor2Available { get; protected set; }

        public virtual bool IsUnmixingAvailable { get; protected set; }

        /// <summary>
        /// Shows the vessel's job (none when the vessel has no job) with its processing definition.
        /// </summary>
        [Command(false)]
        public void LoadJob(ScheduleVessel vessel, ProcDef procDef)
        {
            var job = vessel?.Job;
            SelectedJobType = job?.JobType?.BaseType()?.DisplayName;
            SelectedProcDef = job == null ? null : procDef;
            Notes = job?.Notes;
            var channels = vessel?.ImageChannels;
            IsAnalyzePhaseAvailable = channels?.Phase?.GetCollected() ?? false;
            IsAnalyzeColor1Available = channels?.Colors?.Color1Collected ?? false;
            IsAnalyzeColor2Available = channels?.Colors?.Color2Collected ?? false;
            // Which channels show as on comes from the definition, not from the vessel; with no
            // definition all three show off.
            IsAnalyzePhaseOn = SelectedProcDef?.AnalyzesPhase ?? false;
            IsAnalyzeColor1On = SelectedProcDef?.AnalyzesColor1 ?? false;
            IsAnalyzeColor2On = SelectedProcDef?.AnalyzesColor2 ?? false;
            CollectedUnmixPairs = vessel?.ColorUnmixesCollected?.ToList() ?? new List<VesselUnmixPair>();
            // Unmixing is offered only for a vessel that has a job and at least one collected
            // unmix pair.
            IsUnmixingAvailable = job != null && CollectedUnmixPairs.Count > 0;
        }
    }
}
