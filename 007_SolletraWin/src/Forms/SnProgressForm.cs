using DevExpress.Mvvm;
using Solletra.DateTimeManagement;
using Solletra.FlowControl;
using Solletra.Mvvm.Services;
using Solletra.SystemNamespaceExtensions;
using Solletra.Win.Controls;
using System;

namespace Solletra.Win.Forms {
    /// <summary>
    /// Provides a wait form that can display a determinate, or indeterminate, progress. This form is designed to integrate with DevExpress' <see cref="DevExpress.XtraEditors.WaitFormHelper"/> only. For each increment of progress, a <see cref="TimeEstimate"/> is calculated and  displayed.
    /// </summary>
    public partial class SnProgressForm:DevExpress.XtraWaitForm.WaitForm {
        readonly TimeEstimate _estimate=new TimeEstimate();
        DateTime _boxLoadedAt;
        IIncrementalProcess _process;

        /// <summary>
        /// A value that indicates the owner's expectation for the Wait Form.
        /// </summary>
        public enum ProgressFormCommand { 
            /// <summary>
            /// The Wait Form should show or hide the time estimate. Must provide a <see cref="bool"/> as the <c>arg</c> parameter of the <see cref="ProcessCommand(Enum, object)"/> call.
            /// </summary>
            DisplayTimeEstimate,
            /// <summary>
            /// The Wait Form should observe an <see cref="IIncrementalProcess"/>. Must provide the IIncrementalProcess as the <c>arg</c> parameter of the <see cref="ProcessCommand(Enum, object)"/> call.
            /// </summary>
            LinkProcess
        }

        /// <summary>
        /// Create a new <see cref="SnProgressForm"/> instance.
        /// </summary>
        public SnProgressForm() {
            // The styling steps below need the controls that InitializeComponent creates.
            InitializeComponent();
            InitializeStyles();
            InitializeProperties();
        }

        /// <summary>
        /// Applies the standard look and feel.
        /// </summary>
        void InitializeStyles ()
        {
            _layoutControl.ApplyStandardLookAndFeel();
            _rootLayoutControlGroup.AppearanceItemCaption.Font = SolletraWinConstants.StandardFont;
            _pleaseWaitSimpleLabelItem.AppearanceItemCaption.FontSizeDelta = 4;
            _progressBarControl.ApplyStandardLookAndFeel();
            _cancelSimpleButton.ApplyStandardLookAndFeel(_cancelLayoutControlItem);
        }

        /// <summary>
        /// Prepares the description, status and time estimate fields.
        /// </summary>
        void InitializeProperties ()
        {
            _descriptionSimpleLabelItem.Text=" ";
            _statusSimpleLabelItem.Text=" ";
            _timeEstimateSimpleLabelItem.Text="Calculating time remaining...";
        }

        /// <summary>
        /// Sets the description to display the specified value.
        /// </summary>
        /// <param name="description"></param>
        public override void SetDescription (string description)
        {
            base.SetDescription(description);
            _descriptionSimpleLabelItem.Text=description;
        }

        /// <summary>
        /// Processes the specified <see cref="ProgressFormCommand"/>.
        /// </summary>
        /// <param name="cmd">A <see cref="ProgressFormCommand"/> value.</param>
        /// <param name="arg"></param>
        public override void ProcessCommand (Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            ProgressFormCommand commandNumber=(ProgressFormCommand)cmd;
            switch (commandNumber) {
                case ProgressFormCommand.DisplayTimeEstimate:
                    // arg must be a bool, or the cast throws.
                    _timeEstimateSimpleLabelItem.SetVisible((bool)arg);
                    break;
                case ProgressFormCommand.LinkProcess:
                    LinkProcess(arg as IIncrementalProcess);
                    break;
            }
        }

        void OnCancelClick (object sender, EventArgs e)
        {
            // Disabling the button keeps a second click from calling Abort again.
            _cancelLayoutControlItem.Enabled=false;
            _process.Abort();
        }

        #region IIncrementalProcessObserver Members

        object ProcessUpdateLock;
        void ProcessUpdate (IIncrementalProcess sender,FloatPercentage completeAmount, string status)
        {
            // BeginInvoke queues the call on the UI thread without blocking the process thread,
            // and the re-entered call takes the other branch.
            if (InvokeRequired) {
                BeginInvoke(new ProcessUpdateHandler(ProcessUpdate),sender,completeAmount,status);
                return;
            }
            lock (ProcessUpdateLock) {
                // The form can be closed between the BeginInvoke post and this call running.
                if (IsDisposed) {
                    return;
                }
                // The designer sets Maximum to 200, so the percentage is doubled. For example,
                // 37.75 gives 75.5, which the cast truncates to 75, so the bar moves in
                // half-percent steps.
                _progressBarControl.Position=(int)(completeAmount.Value*2);
                _statusSimpleLabelItem.Text=string.IsNullOrEmpty(status)?" ":status;
                _estimate.Update(completeAmount);
                // The placeholder text stays until the estimate produces a string.
                _timeEstimateSimpleLabelItem.Text=string.IsNullOrEmpty(_estimate.EstimateString)? "Calculating time remaining..." : _estimate.EstimateString;
            }
        }

        void ProcessAborted (IIncrementalProcess sender, ProcessAbortedInitiator initiator, string description)
        {
            if (InvokeRequired) {
                BeginInvoke(new ProcessAbortedHandler(ProcessAborted),sender,initiator,description);
                return;
            }
            if (IsDisposed) {
                return;
            }
           
            // Observing stops for every abort, but only an abort raised by the process itself
            // shows the warning.
            StopObserving();
            if (initiator!=ProcessAbortedInitiator.LocalProcess) {
                return;
            }
            ServiceContainer.Default.GetRequiredService<IMessageService>(ServiceSearchMode.PreferLocal).ShowMessage(this, description, Text, MessageButton.OK, MessageIcon.Warning);
           
        }

        void ProcessFinished (IIncrementalProcess sender)
        {
            if (InvokeRequired) {
                BeginInvoke(new ProcessFinishedHandler(ProcessFinished),sender);
                return;
            }
            if (IsDisposed) {
                return;
            }
            StopObserving();
        }
        #endregion

        /// <summary>
        /// Prepares the form to interact with the specified <paramref name="process"/>.
        /// </summary>
        /// <param name="process"></param>
        void LinkProcess (IIncrementalProcess process)
        {
            // This must be created before the ProcessUpdate call below, which locks on it.
            ProcessUpdateLock=new object();
            SnAssert.NotNull(process);
            _process=process;
            // The cancel row is shown only when the process supports both abort and cancel.
            _actionLayoutControlGroup.SetVisible(process.CanAbort&&process.CanCancel);
            _boxLoadedAt=DateTime.Now;
            _cancelLayoutControlItem.Enabled=process.CanCancel;
            // Called directly on the form's thread to show 0% and seed the estimate before real
            // updates arrive.
            ProcessUpdate(_process,new FloatPercentage(0f),"Initializing...");
            // Reading Handle forces the window handle to exist before any subscription, so
            // InvokeRequired and BeginInvoke work for events raised on other threads even if the
            // form is not yet shown.
            IntPtr thatBulletIsHereConstraintAndYouKnowIt=Handle;
            StartObserving();
        }

        /// <summary>
        /// Subscribe to the <see cref="_process"/>.
        /// </summary>
        void StartObserving ()
        {
            _cancelSimpleButton.Click+=OnCancelClick;
            _process.ProcessFinished+=ProcessFinished;
            _process.ProcessAborted+=ProcessAborted;
            _process.ProcessUpdate+=ProcessUpdate;
        }

        /// <summary>
        /// Unsubscribe to the <see cref="_process"/> events.
        /// </summary>
        void StopObserving ()
        {
            // This runs on finish and on abort, so the Cancel button does nothing afterwards.
            _cancelSimpleButton.Click-=OnCancelClick;
            _process.ProcessFinished-=ProcessFinished;
            _process.ProcessAborted-=ProcessAborted;
            _process.ProcessUpdate-=ProcessUpdate;
        }
    }
}
