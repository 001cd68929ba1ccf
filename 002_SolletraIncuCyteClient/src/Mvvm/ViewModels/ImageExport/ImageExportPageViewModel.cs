using System;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport
{
    /// <summary>
    /// A page of the image export wizard: it reaches the shared export context through its manager
    /// and may leave the page forward while it is valid.
    /// </summary>
    public class ImageExportPageViewModel : WizardPageViewModel
    {
        private bool _initialized;

        /// <summary>Raised the first time the page is shown, once the manager holds the export context.</summary>
        public event Action OnInitialize = () => { };

        [BindableProperty(false)]
        public ImageExportWizardManagerViewModel Manager => Wizard?.Manager as ImageExportWizardManagerViewModel;

        public virtual bool CanGoBack { get; set; }

        public virtual bool IsValid { get; set; }

        public override bool Validate() => IsValid;

        public override void OnShown()
        {
            base.OnShown();
            if (_initialized)
                return;
            _initialized = true;
            OnInitialize();
        }

        /// <summary>Whether the page is left out of a quick export, or of an as-displayed or as-stored one.</summary>
        [Command(false)]
        public virtual bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => false;

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            if (Manager?.ExportContext != null)
                IsSkipped = IsSkippedFor(Manager.ExportType is DvQuickExport, Manager.IsAsDisplayed);
        }
    }
}
