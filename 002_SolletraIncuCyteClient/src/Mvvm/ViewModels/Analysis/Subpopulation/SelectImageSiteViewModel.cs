using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Picks the representative wells in the deep view (or by replicate on the plate map); their
    /// objects fill the gating plots of the next pages.
    /// </summary>
    public class SelectImageSiteViewModel : SubpopulationWizardPageViewModel
    {
        public SelectImageSiteViewModel()
        {
            Title = "Select Images";
            Description = "Select representative wells to tune the classification definition on.";
        }

        /// <summary>The wells of the job's scan pattern at the viewed scan time.</summary>
        public virtual List<Swell> AvailableSwells { get; set; } = new List<Swell>();

        /// <summary>The wells of the images selected in the deep view.</summary>
        public virtual List<Swell> SelectedSwells { get; set; } = new List<Swell>();

        /// <summary>Wells chosen by replicate on the plate map; the view selects their images.</summary>
        public virtual List<Swell> ReplicateSelections { get; set; }

        public override bool IsSkippedFor(bool useExisting, bool doubleGate) => useExisting;

        public void ConvertImageSelectionToWellSelection(List<ImageSite> selection)
        {
            SelectedSwells = selection.Select(s => s.Swell).Distinct().OrderBy(s => s).ToList();
        }

        public override bool Validate()
        {
            if (SelectedSwells.Any())
                return true;
            Manager?.SubPopWizardMessageService?.NoWellsSelected(this);
            return false;
        }
    }
}
