using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Exports
{
    /// <summary>
    /// Base of the export wizards' managers: the progress form cancels a running export through it.
    /// </summary>
    public abstract class ExportWizardManagerViewModelBase : WizardManagerViewModel
    {
        /// <summary>
        /// Set by CancelExport; a running export checks it between files and stops.
        /// </summary>
        public bool IsExportCancelled { get; private set; }

        public virtual void CancelExport()
        {
            IsExportCancelled = true;
        }
    }
}
