/*
 * Estimates the size of an archive for a set of vessels on a background worker, showing progress
 * and then the size and transfer-time estimates before the user goes on. LoadContext must be
 * called before the form loads, because OnLoad starts the worker and the worker reads the fields
 * LoadContext sets. The worker gets a plan from Api and estimates, in this order, the database,
 * the shared scan directories, each vessel directory and each analysis job directory, reporting
 * progress before and after the work. A single vessel with selected scan times or swells takes a
 * filtered path that passes those selections to every Api call that accepts them. On completion
 * the result is exposed through Estimate and Continue is enabled; for archives made via the
 * client, Continue may first ask the user to confirm a long archive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating.Durations;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Text;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.Mvvm;
using ProgressChangedEventArgs = System.ComponentModel.ProgressChangedEventArgs;

namespace Solletra.IncuCyte.Win.Archives.Jobs
{
    public partial class EstimateArchiveForm : IcFormBase
    {
        /// <summary>
        /// InitializeStyles dereferences the designer controls, so they must already exist when
        /// this body runs.
        /// </summary>
        public EstimateArchiveForm() { InitializeStyles(); }

        /// <summary>
        /// Set only by LoadContext and read by the worker thread; if LoadContext was never called,
        /// DoWork throws and the completed handler reports the failure.
        /// </summary>
        private IEstimateArchiveFormApi Api;
        private int[] VesselIDs;
        private bool IsViaClient;

        /// <summary>
        /// Null or empty means no selection; either one being non-empty for a single vessel
        /// switches DoWork to the filtered path.
        /// </summary>
        private IEnumerable<ScanDateTime> _selectedScanTimes;
        private IEnumerable<Swell>        _selectedSwells;

        private void InitializeStyles() {
            _statusLabel.ApplyStandardLookAndFeel();
            _archiveSizeEstimateLabel.ApplyStandardLookAndFeel();
            // Each text box takes the form's background colour for its read-only appearance.
            _sizeValueAndBestUnitTextEdit.ApplyStandardLookAndFeel(true).Properties.AppearanceReadOnly.BackColor = BackColor;
            _timeEstimateLabel.ApplyStandardLookAndFeel();
            _timeEstimate1.ApplyStandardLookAndFeel(true).Properties.AppearanceReadOnly.BackColor = BackColor;
            _timeEstimate2.ApplyStandardLookAndFeel(true).Properties.AppearanceReadOnly.BackColor = BackColor;
            _progressBar.ApplyStandardLookAndFeel();
            _ContinueButton.ApplyStandardLookAndFeel(null, true);
        }

        #region Activation

        /// <summary>
        /// Vessel IDs are copied into an array here, so later changes to the caller's sequence do
        /// not reach the worker.
        /// </summary>
        public void LoadContext(IEstimateArchiveFormApi aApi,
                                IEnumerable<int> aVesselIDs,
                                bool aIsViaClient,
                                IEnumerable<ScanDateTime> selectedScanTimes = null,
                                IEnumerable<Swell> selectedSwells = null)
        {
            SnAssert.NotNull(new object[] { aApi });
            Api = aApi;
            VesselIDs = aVesselIDs.ToArray();
            IsViaClient = aIsViaClient;

            _selectedScanTimes = selectedScanTimes;
            _selectedSwells    = selectedSwells;
        }

        /// <summary>
        /// Placeholder designer texts are cleared and Continue stays disabled until the worker
        /// completes with a result.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            _statusLabel.Text = "";
            _sizeValueAndBestUnitTextEdit.Text = "";
            _ContinueButton.Enabled = false;

            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Closing during an estimate only asks the worker to stop; the completed handler may still
        /// run afterwards, which is why it returns early once the form is disposed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);

            if(_backgroundWorker.IsBusy) {
                _backgroundWorker.CancelAsync();
            }
        }

        #endregion

        #region Result

        /// <summary>
        /// Assigned only when the worker finishes without cancellation or error, so it stays null
        /// after a cancelled or failed estimate.
        /// </summary>
        public ArchEst                   Estimate { get; private set; }

        #endregion

        #region BackgroundWorker

        /// <summary>
        /// The filtered path is taken only for exactly one vessel with a non-empty scan-time or
        /// swell selection; several vessels always use the unfiltered plan, ignoring any
        /// selections.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            if(VesselIDs.Count() == 1) {
                bool vesselTimesFilteredQ = (_selectedScanTimes != null) && _selectedScanTimes.Any();
                bool vesselSwellsFilteredQ = (_selectedSwells != null) && _selectedSwells.Any();

                if(vesselTimesFilteredQ || vesselSwellsFilteredQ) {
                    e.Result = DoFilteredSingleVessel();
                    return;
                }
            }

            // countTasksStart is the 1-based number of the current task, so countTasksStart - 1
            // tasks are done before it runs. For a plan of 4 tasks with one vessel and one
            // analysis job, the completed counts reported are 0, 1, 2, 3, 3, 4.
            ArchEstPlan plan = Api.GetArchSizeEstPlan(VesselIDs);
            int         countTasks      = plan.TaskCount;
            int         countTasksStart = 1;

            ArchEst ret = new ArchEst(VesselIDs);
            // The result is assigned before it is filled, and each step below adds to the same
            // object.
            e.Result = ret;
            BestBinaryUnitDescriber describer = new BestBinaryUnitDescriber();

            // Estimating database size...
            { 
                // The size shown is the running total before this step's estimate is added.
                ReportProgress(describer, ret.EstimateTotal_bytes,
                               countTasksStart - 1, countTasks, "Estimating database size...");

                ret.IcDB    = Api.EstimateIncuCyteDbArchSize(VesselIDs);
                countTasksStart++;
            }

            // Estimating shared scan files...
            {
                ReportProgress(describer, ret.EstimateTotal_bytes,
                               countTasksStart - 1, countTasks, "Estimating shared scan files...");

                // The query is deferred, so the conversion to ScanDateTime happens when the Api
                // enumerates it.
                IEnumerable<ScanDateTime> scandirs = 
                    from sdt in plan.ScanDirs 
                        select new ScanDateTime(sdt);

                IEnumerable<ScanDirArchEst> sdirs = 
                    Api.EstimateAllScanDirArchSize(scandirs);

                ret.ScanDirs.AddRange(sdirs);

                countTasksStart++;
            }

            { 
                int number = 1; 
                foreach(VesselArchEstPlan vesselPlan in plan.VesselDirs) {
                    String report = "Estimating Vessel {0} of {1}...".FormatSafe(number, plan.VesselDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart - 1, countTasks, report);

                    // Passes null for the swell selection, whereas the filtered path passes
                    // _selectedSwells.
                    ScanVesselAllDirsArchEst svar = Api.EstimateScanVesselArchSize(vesselPlan, null);
                    ret.VesselDirs.Add(svar);

                    report = "Estimated Vessel {0} of {1}...".FormatSafe(number, plan.VesselDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart, countTasks, report);

                    number++;
                    countTasksStart++;
                }
            }

            { 
                int number = 1; 
                foreach(int ajobVesselID in plan.AlysJobDirs) {
                    String report = "Estimating Analysis {0} of {1}...".FormatSafe(number, plan.AlysJobDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart - 1, countTasks, report);

                    AlysJobDirArchEst ajdir = Api.EstimateAlysJobArchSize(ajobVesselID, null, null);
                    ret.AlysJobDirs.Add(ajdir);

                    report = "Estimated Analysis Job {0} of {1}...".FormatSafe(number, plan.AlysJobDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart, countTasks, report);

                    number++;
                    countTasksStart++;
                }
            }
        }

        /// <summary>
        /// Same sequence as DoWork, but the plan, database and analysis job estimates receive the
        /// selected scan times, and vessel and analysis job estimates receive the selected swells;
        /// the shared scan directory step is unchanged. Either selection may be null here while the
        /// other is non-empty.
        /// </summary>
        private ArchEst DoFilteredSingleVessel() {
            int                     singleVesselID = VesselIDs[0];

            ArchEstPlan plan            = Api.GetArchSizeEstPlan(singleVesselID, _selectedScanTimes);
            int         countTasks      = plan.TaskCount;
            int         countTasksStart = 1;

            ArchEst ret = new ArchEst(VesselIDs);
            BestBinaryUnitDescriber describer = new BestBinaryUnitDescriber();
            {
                ReportProgress(describer, ret.EstimateTotal_bytes,
                    countTasksStart - 1, countTasks, "Estimating database size...");

                ret.IcDB = Api.EstimateIncuCyteDbArchSize(singleVesselID, _selectedScanTimes);
                countTasksStart++;
            }

            {
                ReportProgress(describer, ret.EstimateTotal_bytes,
                    countTasksStart - 1, countTasks, "Estimating shared scan files...");

                IEnumerable<ScanDateTime> scandirs =
                    from sdt in plan.ScanDirs
                        select new ScanDateTime(sdt);

                IEnumerable<ScanDirArchEst> sdirs = 
                    Api.EstimateAllScanDirArchSize(scandirs);

                ret.ScanDirs.AddRange(sdirs);

                countTasksStart++;
            }

            {
                int number = 1;
                foreach(VesselArchEstPlan vesselPlan in plan.VesselDirs) {
                    String report = "Estimating Vessel {0} of {1}...".FormatSafe(number, plan.VesselDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart - 1, countTasks, report);

                    ScanVesselAllDirsArchEst svar = Api.EstimateScanVesselArchSize(vesselPlan, _selectedSwells);
                    ret.VesselDirs.Add(svar);

                    report = "Estimated Vessel {0} of {1}...".FormatSafe(number, plan.VesselDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart, countTasks, report);

                    number++;
                    countTasksStart++;
                }
            }

            { 
                int number = 1; 
                foreach(int ajobVesselID in plan.AlysJobDirs) {
                    String report = "Estimating Analysis Job {0} of {1}...".FormatSafe(number, plan.AlysJobDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart - 1, countTasks, report);

                    AlysJobDirArchEst ajdir = Api.EstimateAlysJobArchSize(ajobVesselID, _selectedScanTimes, _selectedSwells);
                    ret.AlysJobDirs.Add(ajdir);

                    report = "Estimated Analysis {0} of {1}...".FormatSafe(number, plan.AlysJobDirs.Count);
                    ReportProgress(describer, ret.EstimateTotal_bytes, countTasksStart, countTasks, report);

                    number++;
                    countTasksStart++;
                }
            }

            // DoWork stores this return value in e.Result.
            return ret;
        }

        /// <summary>
        /// Converts the running byte total to its best unit and the completed task count to a
        /// percentage, then hands both to BackgroundWorker, which raises ProgressChanged on the UI
        /// thread. WorkerReportsProgress is enabled in the designer; without it this call would
        /// throw.
        /// </summary>
        private void ReportProgress(BestBinaryUnitDescriber describer,
                                    Int64 currentEst_bytes,
                                    Int32 currentTask,
                                    Int32 taskCount,
                                    String message)
        {
            BestUnitDescription unit    = describer.Describe(currentEst_bytes);
            Int32               percent = SnMath.PercentInt32(currentTask, taskCount);
            EstimateArchiveProgressState state = new EstimateArchiveProgressState() {
                BestUnits = unit,
                Message = message
            };
            _backgroundWorker.ReportProgress(percent, state);
        }

        /// <summary>
        /// Runs on the UI thread, so touching controls here is allowed; the state is always an
        /// EstimateArchiveProgressState built in ReportProgress.
        /// </summary>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            _progressBar.Position = e.ProgressPercentage;
            EstimateArchiveProgressState state = (EstimateArchiveProgressState)e.UserState;
            _statusLabel.Text = state.Message;

            // Leaves the size box blank while the total is zero, for example at the first report
            // before anything has been estimated.
            if(state.BestUnits.Value > 0.0) {
                _sizeValueAndBestUnitTextEdit.Text = IncuCyteArchive.DescribeEstimate(state.BestUnits);
            }
            else {
                _sizeValueAndBestUnitTextEdit.Text = "";
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Reset first so that a cancelled, failed or disposed run cannot leave a warning flag
            // from an earlier run.
            _warnForLongViaClientArchive = false;

            if(IsDisposed || Disposing) {
                return;
            }

            // Cancelled and failed runs return before Continue is enabled, so the user can only
            // close the dialog.
            if(e.Cancelled) {
                Text = "Estimate Cancelled";
                _statusLabel.Text = "Estimated Cancelled.";
                return;
            }

            if(e.Error != null) {
                Text = "Incomplete Archive Estimation";
                _statusLabel.Text = "Estimation failed: {0}".FormatSafe(e.Error.Message);
                return;
            }

            Estimate  = (ArchEst)e.Result;
            int vesselCount = VesselIDs.Count();
            // A result that reports errors still gets time estimates and enables Continue; only
            // the title and status text change.
            if(Estimate != null && (!Estimate.HasAnyErrors)) {
                Text = "Archive Estimation Completed";
                _statusLabel.Text = "Estimated {0} vessel{1}.".FormatSafe(vesselCount, vesselCount.s());
            }
            else {
                Text = "Incomplete Archive Estimation";
                _statusLabel.Text = "Estimated {0} vessel{1} with errors.".FormatSafe(vesselCount, vesselCount.s());
            }

            Boolean causesWarning = false;
            // Via the client there is a single time estimate and the second box is hidden;
            // otherwise USB 3 and USB 2 estimates fill the two boxes.
            if(IsViaClient) {
                ArchJobTimeEstimate e2 = ArchJobTimeEstimate.CreateViaClient(Estimate.EstimateTotal_bytes);
                causesWarning = e2.CausesViaClientWarning;
                _timeEstimate1.Text = e2.Description;
                _timeEstimate2.Visible = false;
            }
            else {
                ArchJobTimeEstimate e1 = ArchJobTimeEstimate.CreateViaDeviceUsb3(Estimate.EstimateTotal_bytes);
                _timeEstimate1.Text = e1.Description;

                ArchJobTimeEstimate e2 = ArchJobTimeEstimate.CreateViaDeviceUsb2(Estimate.EstimateTotal_bytes);
                _timeEstimate2.Text = e2.Description;
                _timeEstimate2.Visible = true;
            }

            _warnForLongViaClientArchive = causesWarning;
            _ContinueButton.Enabled = true;
        }

        #endregion

        #region Command Buttons
        /// <summary>
        /// Written only by the completed handler and read when Continue is clicked.
        /// </summary>
        private Boolean _warnForLongViaClientArchive;

        /// <summary>
        /// DialogResult is OK unless the long-archive warning is shown, in which case the user's
        /// answer chooses OK or Cancel before the form closes.
        /// </summary>
        private void _ContinueButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;

            if(_warnForLongViaClientArchive) {
                var msvc = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
                Boolean archive = msvc.WarnUserOfLongViaClientArchive(this);
                DialogResult = archive ? DialogResult.OK : DialogResult.Cancel;
            }

            Close();
        }

        #endregion
    }

    /// <summary>
    /// Carries the status message and the current size in best units from the worker thread to the
    /// UI handler as the progress UserState.
    /// </summary>
    public class EstimateArchiveProgressState
    {
        public String         Message;
        public BestUnitDescription BestUnits;
    }
}
