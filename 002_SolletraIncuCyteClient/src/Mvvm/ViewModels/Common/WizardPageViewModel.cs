using DevExpress.Mvvm.DataAnnotations;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// One page of a wizard: its title and description, whether it is skipped, and the check made
    /// before the wizard leaves it forward.
    /// </summary>
    public class WizardPageViewModel : IcViewModelBase
    {
        public WizardPageViewModel()
        {
            Wizard = WizardViewModel.Loading;
        }

        public virtual string Title { get; set; }

        public virtual string Description { get; set; }

        public virtual bool IsSkipped { get; set; }

        [BindableProperty(false)]
        public WizardViewModel Wizard { get; private set; }

        /// <summary>Whether the wizard may leave this page forward.</summary>
        [Command(false)]
        public virtual bool Validate() => true;

        /// <summary>Called each time the page is shown.</summary>
        [Command(false)]
        public virtual void OnShown()
        {
        }

        protected void OnIsSkippedChanged() => Wizard?.RefreshSteps();

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            Wizard = parentViewModel as WizardViewModel;
            Wizard?.AddPage(this);
        }
    }
}
