/*
 * Drives an export progress form: it is shown for a wizard manager, reset with file and swell
 * counts, moved forward by index, and closed. Errors go through the message service the caller
 * supplies.
 */
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using System;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Exports
{
    public interface IExportProgressService
    {
        void ShowForm(ExportWizardManagerViewModelBase manager);

        void CloseForm();
        void ResetProgress(int fileCount, int swellCount);
        void UpdateIndividualProgress(int index);
        void UpdateOverallProgressText(int index);
        void UpdateOverallProgressBar(int index);
        void UpdateDataRetrievalProgress();
        void DisplayError(IGeneralMessageService service, Exception ex);
    }
}
