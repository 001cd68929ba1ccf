using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// A page of the add-vessel wizard: it reaches the vessel being built and the schedule it goes
    /// into through the wizard's manager.
    /// </summary>
    public class AddVesselWizardPageViewModel : WizardPageViewModel
    {
        [BindableProperty(false)]
        public AddVesselWizardManagerViewModel Manager => Wizard?.Manager as AddVesselWizardManagerViewModel;
    }
}
