using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Mvvm;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.JobCommons {
    /// <summary>
    /// Base class for Non-modal windows that provide status info for long-running operations that don't block the user-interface
    /// INITIALLY!  Mainly exported / imported data extraction and import operations.
    /// </summary>
    public partial class JobProcessorBaseForm : IcFormBase, IJobProcessingView {
        JobProcessorArgsBase Args;
        SpecialIO Sio;
        JobProcessingViewPresenterBase Presenter;

        /// <summary>
        /// The close box stays off here because OnFormClosing reads Presenter, which is created
        /// only in AfterOnLoad.
        /// </summary>
        public JobProcessorBaseForm(JobProcessorArgsBase aArgs, SpecialIO aSio) {
            SnAssert.NotNull(aArgs, aSio);
            Args = aArgs;
            Sio = aSio;
            Text = "Initializing...";
            _statusLabel.Text = "Opening connection and preparing to process...";
            CloseBox = false;
            InitializeStyles();
        }
        void InitializeStyles() {
            _closeWhenFinishedBox.ApplyStandardLookAndFeel();
            _statusLabel.ApplyStandardLookAndFeel();
            _timeLabel.ApplyStandardLookAndFeel();
        }
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            _timeLabel.Text = "";
            _closeWhenFinishedBox.Visible = false;
            StackWindowInBottomLeftCorner();
            // AfterOnLoad runs on a thread-pool thread so OnLoad can return and the form can
            // paint. The callback calls EndInvoke to finish the asynchronous call.
            Action action = new Action(AfterOnLoad);
            action.BeginInvoke(AfterOnLoadCallback, action);
        }

        private void AfterOnLoad() {
            Thread.Sleep(100);	// Make sure that the BorderedProcessingWindow is painted correctly (mainly the arrangement of the logo and buttons) - for some reason, the Invoke() call seems to shortcircuit the drawing, but not if we sleep for e while.
            // The presenter and the controls must be touched on the UI thread, so the work is
            // marshalled back.
            Invoke(new System.Action(() => {
                Presenter = Args.CreatePresenterBase(Sio, this);
                _closeWhenFinishedBox.Text = "&Close this window when {0} job completes".FormatSafe(Presenter.JobProcessorCommonTypeDescription.ToLower());
                _closeWhenFinishedBox.Visible = true;
                // AlwaysClose forces closing on completion and locks the box. Otherwise the box
                // starts from the saved preference.
                if (Presenter.Args.AlwaysClose) {
                    _closeWhenFinishedBox.Checked = true;
                    _closeWhenFinishedBox.Enabled = false;
                } else {
                    _closeWhenFinishedBox.Checked = Presenter.Prefs.ProcessorCloseWhenFinished;
                    _closeWhenFinishedBox.Enabled = true;
                }
                // Called only after the checkbox state is set.
                Presenter.ViewLoaded();
            }));
        }

        void AfterOnLoadCallback(IAsyncResult ar) {
            ((Action)ar.AsyncState).EndInvoke(ar);
        }
        /// <summary>
        /// The count includes this process. With a working area 1000 high, a form 230 high and 3
        /// such processes, Y = 1000 - 690 = 310. Y is clamped at 0 once the stack is taller than
        /// the screen.
        /// </summary>
        void StackWindowInBottomLeftCorner() {
            var workingRect = Screen.GetWorkingArea(this);
            Point compLoc = new Point(0, workingRect.Height);     /// Doc says GetWorkingArea already set windows to be in the current (or target on multimonitors) display.  But clearly it doesn't matter for this code.  
                                                                  /// For "simple" stacking, we just take the bottom-left corner and count down by N*height1 where N is the number of processes with the same name as ours.
            int firstWindowOnBottom = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length;
            compLoc.Y = Math.Max(0, compLoc.Y - this.Height * firstWindowOnBottom);
            Location = compLoc;
        }

        /// <summary>
        /// When closing deletes the job, the user must confirm. Declining cancels the close before
        /// any cleanup starts.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            if (Presenter.ClosingViewDeletesJob) {
                if (!ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().AcceptClosingArchJobProcessorDeletesJob(this)) {
                    e.Cancel = true;
                    return;
                }
                StartJobCleanup(IncuCyteConstants.BeginArchiveJobCleanupMessageWithClose);
            }
            // Controls stay disabled while the presenter shuts the job down.
            using (new ControlDisableEnabler(this)) {
                Presenter.ViewClosing();
            }
            EndJobCleanup(IncuCyteConstants.EndArchiveJobCleanupMessage);
        }
        void IJobProcessingView.SetStatusLabelText(String s) {
            _statusLabel.Text = s;
        }

        void IJobProcessingView.SetTimeLabelText(String s) {
            _timeLabel.Text = s;
        }
        bool IJobProcessingView.CloseWhenFinishedCheckBoxEnabled {
            get { return _closeWhenFinishedBox.Enabled; }
            set { _closeWhenFinishedBox.Enabled = value; }
        }

        bool IJobProcessingView.CloseWhenFinishedCheckBoxChecked {
            get { return _closeWhenFinishedBox.Checked; }
            set { _closeWhenFinishedBox.Checked = value; }
        }

        bool IJobProcessingView.StatusSpinnerVisible {
            get { return _statusSpinner.Visible; }
            set { _statusSpinner.Visible = value; }
        }
        void IJobProcessingView.ShowStatusSpinnerImage(bool success) {
            // These keys must match the names set on the image list in InitializeComponent.
            _statusSpinner.Image = images.Images[success ? "Success" : "Failure"];
        }

        void IJobProcessingView.EnableControlBox() {
            ControlBox = true;
        }

        /// <summary>
        /// Hides the control box so the window can't be closed during cleanup. EndJobCleanup
        /// restores it.
        /// </summary>
        public void StartJobCleanup(string message) {
            _statusLabel.Text = message;
            ControlBox = false;
        }
        public void EndJobCleanup(string message) {
            _statusLabel.Text = message;
            ControlBox = true;
        }
        /// <summary>
        /// Lets the presenter marshal calls onto the UI thread.
        /// </summary>
        object IJobProcessingView.Invoke(Delegate method) {
            return this.Invoke(method);
        }
        void IJobProcessingView.Close() {
            this.Close();
        }
    }
}
