using System.Collections.Generic;
using DevExpress.Mvvm.DataAnnotations;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// What a wizard does: the views of its pages in order, and what completing it means. It is
    /// handed to the wizard window as its parameter.
    /// </summary>
    public abstract class WizardManagerViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public WizardViewModel Wizard { get; internal set; }

        [BindableProperty(false)]
        public virtual string CompletionText => "&Finish";

        /// <summary>The view identifiers of the pages, in order.</summary>
        [Command(false)]
        public abstract IEnumerable<string> GetPageViews();

        [Command(false)]
        public virtual bool CanComplete() => true;

        /// <summary>Does the wizard's work; false keeps the wizard open.</summary>
        [Command(false)]
        public abstract bool Complete();

        [Command(false)]
        public virtual bool ConfirmClose() => true;

        [Command(false)]
        public virtual void OnClosed()
        {
        }
    }
}
