using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Jobs {
    using Models = Solletra.IncuCyte.Models;

    /// <summary>
    /// Client service that performs Analysis Job operations.
    /// </summary>
    public class AnalysisJobService : Client.Mvvm.Services.Jobs.IAnalysisJobService {

        /// <summary>
        /// Show analysis job details form.
        /// </summary>
        public void ViewJobDetails(Apis.IAlysJobDetailsApi api,
                                   Models.Domain.Jobs.JobDetails jobDetails) {

            // A null or missing job ID becomes 0 before the search for an existing window.
            var service = ServiceContainer.Default.GetService<Client.Mvvm.Services.Common.IAnalysisWindowService>();

            int jobId = jobDetails.JobID.GetValueOrDefault();

            // An already-open window for this job is brought forward and no new details form is
            // created.
            if (service.FindAndBringToFront(jobId)) {
                return;
            }

            var frm = new Win.Jobs.AlysJobDetailsForm();
            frm.LoadContext(api, jobDetails);
            frm.Show();
        }

        /// <summary>
        /// Prompt for new name, then rename analysis job.
        /// </summary>
        public bool RenameJob(Apis.IAlysJobGridApi api,
                              Models.Domain.Jobs.SearchJob searchJob) {

            using (var dlg = new Win.Jobs.NewAnalysisJobNameForm(searchJob.Name, "Rename")) {
                if (dlg.ShowDialog() == DialogResult.OK) {
                    // job is the same object as searchJob, so the new name is set on the caller's
                    // SearchJob before the server rename.
                    var job = searchJob;
                    job.Name = dlg.AnalysisJobName;
                    api.RenameJob(searchJob.JobID, job.Name);
                    return true;
                }
            }

            // Returns false when the dialog is cancelled; nothing is renamed then.
            return false;
        }

        /// <summary>
        /// Export the specified analysis definition.
        /// </summary>
        public void ExportAnalysisDefinition(object owner,
                                             Apis.IImportExportProcDefFormApi api,
                                             Models.Domain.Analysis.ProcDefs.ProcDef analysisDefinition) {

            using (var frm = new Analysis.ProcDefs.ImportExports.ImportExportProcDefForm(api,
                analysisDefinition,
                Analysis.ProcDefs.ImportExports.ImportExportProcDefForm.Mode.Export,
                false)) {

                // An owner that is not a window becomes null, and the dialog then opens with no
                // owner.
                frm.ShowDialog(owner as IWin32Window);
            }
        }

        /// <summary>
        /// Prompt and delete analysis job
        /// </summary>
        public void DeleteJob(object owner,
                              Apis.IAlysJobGridApi api,
                              int jobId,
                              Action onJobDeleted) {
            // Nothing is deleted unless the user confirms; the question names the job's
            // sub-analyses when it has any. The shared job action deletes and calls onJobDeleted.
            if (!SolletraMvvmServices.AnalysisJobMessageService.AlysJobDeleteConfirmation(owner,
                    api.GetAllSearchJobs().Any(j => j.ParentJobID == jobId)))
                return;
            IncuCyteUiActions.Jobs.DeleteJob(owner as IWin32Window,
                jobId,
                api.DeleteAlysJob,
                onJobDeleted);
        }
    }
}
