using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    /// <summary>
    /// The base class for the view of the VesselNotebookWizardPage
    /// </summary>
    /// <viewmodel type="Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.VesselNotebookWizardPageViewModel"/>
    public class VesselNotebookWizardPageViewBase
        : IcControlViewBase<Client.Mvvm.ViewModels.Scheduling.AddVessel.VesselNotebookWizardPageViewModel>
    {
        /// <summary>
        /// The Windows Forms designer needs a public parameterless constructor to create this base
        /// when opening derived views.
        /// </summary>
        public VesselNotebookWizardPageViewBase()
        {
        }
    }
}
