/*
 * Connects a JobPreviewController to a JobPreviewer and an IProcDefSetupController. The public
 * constructor subscribes to six previewer events, and each handler passes its payload on to the
 * matching setup-controller method. InitPreview stores the job version, ProcDef, stack set and
 * train flag; Preview() then tells the setup controller to begin, clears the previewer's cancel
 * flag and starts the previewer with those stored values. Dispose disposes both the previewer and
 * the setup controller, so neither should be used after the controller is disposed.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobPreviewController : DisposableBase {
        /// <summary>
        /// This field and the three below are set only by InitPreview and read by Preview().
        /// </summary>
        private bool _forceTrain;
        private ProcDefImageStackSet _stackSet;
        private ProcDef _procDef;
        private IJobVersion _jobVersion;

        /// <summary>
        /// Receives every forwarded previewer event and the BeginPreview call.
        /// </summary>
        private IProcDefSetupController _procDefSetupController;
        private JobPreviewer _previewer;

        /// <summary>
        /// For controllers that build and subscribe their own previewer; they override Preview and
        /// CancelPreview.
        /// </summary>
        protected JobPreviewController() {
        }

        /// <summary>
        /// pdSetupController isn't null-checked here, but every handler below calls it.
        /// </summary>
        public JobPreviewController(JobPreviewer previewer, IProcDefSetupController pdSetupController) {
            _procDefSetupController = pdSetupController;
            _previewer = previewer;
            _previewer.PreviewTaskCompleted += new EventHandler<PreviewResultEventArgs>(_previewer_PreviewTaskCompleted);
            _previewer.PreviewCompleted += new EventHandler(_previewer_PreviewCompleted);
            _previewer.ProcessingProgressChanged += new EventHandler<ProcDefPreviewEventArgs>(_previewer_StatusChanged);
            _previewer.PreviewCancelled += new EventHandler<PreviewCancelledEventArgs>(_previewer_PreviewCancelled);
            _previewer.BeginPreviewResultsClear += new Action<ProcDefImageStackSet>(_previewer_BeginPreviewResultsClear);
            _previewer.ProcessingException += new EventHandler<JobTaskExceptionArgs>(_previewer_ProcessingException);
        }

        private void _previewer_ProcessingException(object sender, JobTaskExceptionArgs e) {
            this._procDefSetupController.ProcessingException(e);
        }

        private void _previewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet) {
            this._procDefSetupController.ClearCurrentPreviewResults(stackSet);
        }

        private void _previewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e) {
            this._procDefSetupController.PreviewCancelled(e.ImageStack);
        }

        private void _previewer_StatusChanged(object sender, ProcDefPreviewEventArgs e) {
            this._procDefSetupController.PreviewerStatusChanged(e);
        }

        private void _previewer_PreviewCompleted(object sender, EventArgs e) {
            this._procDefSetupController.PreviewCompleted();
        }

        private void _previewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e) {
            this._procDefSetupController.PreviewTaskCompleted(e.Value);
        }

        // PUBLIC members
        #region PUBLIC

        public virtual void CancelPreview() {
            // The null check covers the protected constructor, which leaves the previewer unset.
            if (this._previewer == null)
                return;
            // This only sets the flag; it neither waits for nor stops any running work here.
            this._previewer.Cancelled = true;
        }

        /// <summary>
        /// Must be called before Preview(); otherwise Preview passes null inputs and false to the
        /// previewer.
        /// </summary>
        public void InitPreview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain) {
            this._jobVersion = jobVersion;
            this._procDef = procDef;
            this._stackSet = stackSet;
            this._forceTrain = forceTrain;
        }

        public void Preview() {
            // The setup controller hears BeginPreview before the previewer starts, so it is ready
            // for the events that follow.
            this._procDefSetupController.BeginPreview(_stackSet);
            // Clears any cancel left over from an earlier run; without this, a previous
            // CancelPreview would stay set for the new preview.
            _previewer.Cancelled = false;
            _previewer.Preview(this._jobVersion, this._procDef, this._stackSet, this._forceTrain);
        }

        /// <summary>
        /// InitPreview and Preview in one call.
        /// </summary>
        public virtual void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain) {
            InitPreview(jobVersion, procDef, stackSet, forceTrain);
            Preview();
        }
        #endregion

        /// <summary>
        /// The IsDisposed guard makes repeated calls do nothing; owned objects are disposed only on
        /// an explicit dispose.
        /// </summary>
        protected override void Dispose(bool userCalled) {
            if (IsDisposed)
                return;

            base.Dispose(userCalled);

            if (userCalled) {   //dispose managed resoures
                if (this._previewer != null)
                    this._previewer.Dispose();

                if (_procDefSetupController != null) {
                    this._procDefSetupController.Dispose();
                }
            }
        }
    }
}
