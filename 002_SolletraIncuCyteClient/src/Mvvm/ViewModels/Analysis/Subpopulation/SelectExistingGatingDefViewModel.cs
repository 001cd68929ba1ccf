using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Picks one of the saved gating definitions that fit the viewed job and its cube, to copy or
    /// to use as it is. Not shown when a new definition is created.
    /// </summary>
    public class SelectExistingGatingDefViewModel : SubpopulationWizardPageViewModel
    {
        public SelectExistingGatingDefViewModel()
        {
            Title = "Select Classification Definition";
            Description = "Select an existing classification definition.";
            OnInitialize += LoadProcDefs;
        }

        /// <summary>Unset until the page is first shown.</summary>
        public virtual IEnumerable<SubPopGatingProcDef> ProcDefs { get; set; }

        /// <summary>A copy of the definition picked in the grid, set by the view.</summary>
        [BindableProperty(false)]
        public SubPopGatingProcDef SelectedProcDef { get; set; }

        [BindableProperty(false)]
        public IProcDefGridApi ProcDefGridApi => Manager?.GatingWizardApi.ProcDefGridApi();
        [BindableProperty(false)]
        public IImageStackGridApi ImageStackGridApi => Manager?.GatingWizardApi.ImageStackGridApi();
        [BindableProperty(false)]
        public bool IsUseExistingUsage => Manager?.UseExistingDefinition ?? false;
        [BindableProperty(false)]
        public User CopyingUser => Manager?.GatingWizardApi.User();
        [BindableProperty(false)]
        public ScanVessel SelectedScanVessel => Manager?.ScanVessel;

        public override bool IsSkippedFor(bool useExisting, bool doubleGate) => Manager?.CreateNewDefinition ?? true;

        [Command(false)]
        public void LoadProcDefs()
        {
            var job = Manager.Job;
            ProcDefs = Manager.GatingWizardApi.GetAllCompatibleGatingDefs(job.ID, job.ProcDef.Cube.ID).ToList();
        }

        public override bool Validate()
        {
            if (ProcDefs == null || !ProcDefs.Any())
            {
                Manager.SubPopWizardMessageService?.NoCompatibleGatingProcDefs(this);
                return false;
            }
            if (SelectedProcDef == null)
                return false;
            Manager.ApplyDefinition(SelectedProcDef);
            return true;
        }
    }
}
