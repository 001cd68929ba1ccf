/*
 * Couples an ATP previewer to the shared job preview controller base by relaying its events to the
 * processing definition setup controller. The private constructor builds the previewer with new
 * task processor and job image factories and subscribes six forwarding handlers. The public
 * constructor chains to it and only then stores the setup controller. Preview announces the run to
 * the setup controller, clears the cancel flag and starts the previewer, while CancelPreview
 * merely sets that flag. Explicit disposal releases both the previewer and the setup controller.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;

namespace Solletra.IncuCyte.Win.Jobs.Atp
{
    public class AtpPreviewController : JobPreviewController
    {
        private AtpPreviewer _atpPreviewer;
        private ProcessingDefinitionSetupController _procSetupController;

        #region Constructor
        public AtpPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices,
            ProcessingDefinitionSetupController procSetupController, IScanVesselImageServices scanVesselImageServices)
            : this(aPreviewerServices, aJobImageServices, scanVesselImageServices)
        {
            // procSetupController is not checked. Preview and every handler dereference it
            // directly, so a null here surfaces as a NullReferenceException at the first preview
            // or event.
            _procSetupController = procSetupController;
        }

        private AtpPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, IScanVesselImageServices scanVesselImageServices)
        {
            // All three services are checked here. procSetupController is not a parameter of this
            // constructor, so it is not checked.
            SnAssert.NotNull(aPreviewerServices, aJobImageServices, scanVesselImageServices);
            _atpPreviewer = new AtpPreviewer(aPreviewerServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices), scanVesselImageServices);

            _atpPreviewer.PreviewTaskCompleted += _atpPreviewer_PreviewTaskCompleted;
            _atpPreviewer.PreviewCompleted += _atpPreviewer_PreviewCompleted;
            _atpPreviewer.ProcessingProgressChanged += _atpPreviewer_StatusChanged;
            _atpPreviewer.PreviewCancelled += _atpPreviewer_PreviewCancelled;
            _atpPreviewer.BeginPreviewResultsClear += _atpPreviewer_BeginPreviewResultsClear;
            _atpPreviewer.ProcessingException += _atpPreviewer_ProcessingException;
        }

        private void _atpPreviewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        private void _atpPreviewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }

        private void _atpPreviewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        #endregion

        private void _atpPreviewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        private void _atpPreviewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        private void _atpPreviewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        public override void CancelPreview()
        {
            if (_atpPreviewer == null) { return; }
            _atpPreviewer.Cancelled = true;
        }

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            _procSetupController.BeginPreview(stackSet);
            // Clears any flag left set by an earlier CancelPreview, so it does not stop this run.
            _atpPreviewer.Cancelled = false;
            // forceTrain passes through unchanged. A procDef that is not an AtpProcDef throws
            // InvalidCastException here, after BeginPreview has already run.
            _atpPreviewer.Preview(jobVersion, (AtpProcDef)procDef, stackSet, forceTrain);
        }

        /// <summary>
        /// Returns early once IsDisposed is true and calls the base first. Only on an explicit call
        /// does it dispose the previewer and the setup controller it was handed, so that setup
        /// controller belongs to this object from construction on.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed) { return; }

            base.Dispose(userCalled);
            if (userCalled)
            {
                if (_atpPreviewer != null)
                {
                    _atpPreviewer.Dispose();
                }

                if (_procSetupController != null)
                {
                    _procSetupController.Dispose();
                }
            }
        }
    }
}
