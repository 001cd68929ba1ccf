namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>The display metrics page; its view has no fields, so the wizard does not show it.</summary>
    public class SelectDisplayMetricsViewModel : SubpopulationWizardPageViewModel
    {
    }
}
