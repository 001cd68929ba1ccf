using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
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
    /// panel shows it read-only.
    /// </summary>
    public class AnalysisJobWizardPageViewModel : WizardPageViewModel
    {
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
            IsAnalyzePhaseOn = SelectedProcDef?.AnalyzesPhase ?? false;
            IsAnalyzeColor1On = SelectedProcDef?.AnalyzesColor1 ?? false;
            IsAnalyzeColor2On = SelectedProcDef?.AnalyzesColor2 ?? false;
            CollectedUnmixPairs = vessel?.ColorUnmixesCollected?.ToList() ?? new List<VesselUnmixPair>();
            IsUnmixingAvailable = job != null && CollectedUnmixPairs.Count > 0;
        }
    }
}
