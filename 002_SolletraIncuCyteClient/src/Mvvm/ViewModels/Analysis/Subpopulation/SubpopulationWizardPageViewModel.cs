using System;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// A page of the sub-population gating wizard: it reaches the wizard's context and the other
    /// pages through its manager, and says whether it is shown for the chosen definition flow.
    /// </summary>
    public class SubpopulationWizardPageViewModel : WizardPageViewModel
    {
        private bool _initialized;

        /// <summary>Raised the first time the page is shown, once the manager holds the context.</summary>
        public event Action OnInitialize = () => { };

        [BindableProperty(false)]
        public SubpopulationWizardManagerViewModel Manager => Wizard?.Manager as SubpopulationWizardManagerViewModel;

        public override void OnShown()
        {
            base.OnShown();
            if (_initialized)
                return;
            _initialized = true;
            OnInitialize();
        }

        /// <summary>Whether the page is left out when an existing definition is used as it is, or for one or two gates.</summary>
        [Command(false)]
        public virtual bool IsSkippedFor(bool useExisting, bool doubleGate) => false;
    }
}
