/*
 * Adapts the export progress service interface to a WinForms window by creating an
 * ExportProgressForm in ShowForm and forwarding every other call to it. The form only exists after
 * ShowForm, so that call has to come first, and the form handles any thread switching by itself.
 */
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using System;

namespace Solletra.IncuCyte.Win.Exports.ObjectExportCommon
{
    public class ExportProgressService : IExportProgressService
    {
        private ExportProgressForm progress;

        public void ShowForm(ExportWizardManagerViewModelBase Manager)
        {
            // A new form is made on each ShowForm, replacing the reference kept from any earlier
            // call.
            progress = new ExportProgressForm();
            progress.Manager = Manager;
            progress.Show();
        }

        public void CloseForm()
        {
            progress.Close();
        }

        public void ResetProgress(int fileCount, int swellCount)
        {
            progress.ResetProgress(fileCount, swellCount);
        }

        /// <summary>
        /// The argument is passed on as the form's index for the current item within a file.
        /// </summary>
        public void UpdateIndividualProgress(int fileIndex)
        {
            progress.UpdateIndividualProgress(fileIndex);
        }

        public void UpdateOverallProgressText(int fileIndex)
        {
            progress.UpdateOverallProgressText(fileIndex);
        }

        public void UpdateOverallProgressBar(int fileIndex)
        {
            progress.UpdateOverallProgressBar(fileIndex);
        }

        public void UpdateDataRetrievalProgress()
        {
            progress.UpdateDataRetrievalProgress();
        }

        public void DisplayError(IGeneralMessageService service, Exception ex)
        {
            progress.DisplayError(service, ex);
        }
    }
}
