/*
 * Static UI helpers for analysis jobs and analysis definitions wrap back-end calls in WinForms
 * feedback. A job deletion runs under a locked screen and a wait indicator and turns known
 * failures into user messages. A setup form opens only while the number of open setup forms is
 * under a cap. A processing-definition status value is mapped to its message.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.Mvvm.Services;
using Solletra.Win;

namespace Solletra.IncuCyte.Win {
    public static class IncuCyteUiActions {
        /////////////////////////////////////////////////////////////////////////////
        #region Jobs
        /////////////////////////////////////////////////////////////////////////////

        public static class Jobs {
            /////////////////////////////////////////////////////////////////////////////
            #region DeleteJob
            /////////////////////////////////////////////////////////////////////////////

            public static void DeleteJob(IWin32Window owner, int jobId, Action<int> deleteJob, Action refresh = null) {
                var waitService = SolletraMvvmServices.WaitService;
                try {
                    // The screen is locked before the delegate runs, and the finally block unlocks
                    // it on every path, including the early returns from the catch blocks.
                    waitService.LockScreen();
                    waitService.ShowIndicator("Deleting Analysis...");

                    deleteJob(jobId);
                }
                catch (UnableToDeleteBlockedAlysJobException) {
                    waitService.HideIndicator();
                    SolletraMvvmServices.AnalysisJobMessageService.JobDeletionBlocked(owner);

                    return;
                }
                catch (Exception ex) when (ex.IsWebExceptionTimeout()) {
                    // Each catch hides the indicator before showing its message. The finally block
                    // then hides it again and unlocks the screen.
                    waitService.HideIndicator();
                    SolletraMvvmServices.AnalysisJobMessageService.JobDeleteTakingTooLong(owner);

                    return;
                }
                catch (Exception ex) {
                    // Only the generic failure path writes the exception to the trace.
                    SnTrace.WriteLine(ex);
                    waitService.HideIndicator();
                    SolletraMvvmServices.AnalysisJobMessageService.JobDeletionFailed(owner, ex);

                    return;
                }
                finally {
                    waitService.HideIndicator();
                    waitService.UnlockScreen();
                }

                // call refresh if deleted
                refresh?.Invoke();
            }

            #endregion
            /////////////////////////////////////////////////////////////////////////////
            #region OpenProcDefSetupForm
            /////////////////////////////////////////////////////////////////////////////

            public static void OpenProcDefSetupForm(IProcessingDefinitionSetupApi api, IWin32Window owner,
                                                    ProcDef pd,
                                                    FormClosedEventHandler formClosedEventHandlerOptional = null) {
                // The check uses >=, so with a maximum of 3 and three forms already open, a fourth
                // request shows the message and creates no form.
                if (PreviewerForm.OpenFormsCount >= IncuCyteWinConstants.OpenProcDefSetupFormCountMax) {
                    SolletraMvvmServices.AnalysisJobMessageService.ProcDefTooManySetupFormsOpen(owner,
                                                    IncuCyteWinConstants.OpenProcDefSetupFormCountMax);

                    return;
                }

                var form = new PreviewerForm();
                form.LoadContext(pd,
                                 api,
                                 true,
                                 formClosedEventHandlerOptional);
                // The form is sized to the working area before Show, so it appears at that size.
                form.IcSizeToWorkingArea();
                form.Show();
            }
            #endregion

            /////////////////////////////////////////////////////////////////////////////
            #region DisplayProcDefStatusMessage
            /////////////////////////////////////////////////////////////////////////////

            public static void DisplayProcDefStatusMessage(IWin32Window form,
                                                           ProcDefOperationStatus status) {
                switch (status) {
                case ProcDefOperationStatus.ProcDefEditFailed:
                    SolletraMvvmServices.AnalysisJobMessageService.ProcDefEditFailed(form);

                    break;
                case ProcDefOperationStatus.ProcDefExportFailed:
                    SolletraMvvmServices.AnalysisJobMessageService.ProcDefExportFailed(form);

                    break;
                case ProcDefOperationStatus.ReadOnlyProcDef:
                    SolletraMvvmServices.AnalysisJobMessageService.ReadOnlyProcDef(form);

                    break;
                case ProcDefOperationStatus.ShowInadequatePermissionsMessage:
                    // Unlike the other cases, this one uses the general message service and names
                    // the item as "Analysis Definition".
                    SolletraMvvmServices.GeneralMessageService.ShowInadequatePermissionsMessage(form,
                                                                                             "Analysis Definition");

                    break;
                case ProcDefOperationStatus.Success:
                    break;
                default:
                    throw new UnexpectedCaseException(status);
                }
            }
            #endregion
        }

        #endregion
    }
}
