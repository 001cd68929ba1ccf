/*
 * Bridges a spheroid growth previewer to the shared job preview controller base and relays every
 * previewer event to the processing definition setup controller. The constructor builds the
 * previewer with new task processor and job image factories, then subscribes six handlers, each a
 * one-line pass-through. Preview tells the setup controller a run is starting, clears the cancel
 * flag and starts the previewer. CancelPreview only raises that flag. Dispose, when called
 * explicitly, disposes both the previewer and the setup controller.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;

namespace Solletra.IncuCyte.Win.Analysis.Spheroid
{
    public class SphPreviewController : JobPreviewController
    {
        private SphPreviewer _previewer;
        private Win.Jobs.ProcessingDefinitionSetupController _procSetupController;

        /// <summary>
        /// procSetupController is not among the arguments given to SnAssert.NotNull, and it is
        /// stored only after the handlers are attached. Preview and every handler dereference it
        /// with no null check.
        /// </summary>
        public SphPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, Win.Jobs.ProcessingDefinitionSetupController procSetupController, IScanVesselImageServices scanVesselImageServices)
        {
            SnAssert.NotNull(aPreviewerServices, aJobImageServices, scanVesselImageServices);
            _previewer = new SphPreviewer(aPreviewerServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices), scanVesselImageServices);

            _previewer.PreviewTaskCompleted += _previewer_PreviewTaskCompleted;
            _previewer.PreviewCompleted += _previewer_PreviewCompleted;
            _previewer.ProcessingProgressChanged += _previewer_StatusChanged;
            _previewer.PreviewCancelled += _previewer_PreviewCancelled;
            _previewer.BeginPreviewResultsClear += _previewer_BeginPreviewResultsClear;
            _previewer.ProcessingException += _previewer_ProcessingException;

            _procSetupController = procSetupController;
        }

        private void _previewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        private void _previewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }

        private void _previewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        private void _previewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            _procSetupController.BeginPreview(stackSet);
            // Clears any flag left set by an earlier CancelPreview, so it does not carry over into
            // this run.
            _previewer.Cancelled = false;
            // BeginPreview has already run by this point, so a procDef that is not a SphProcDef
            // throws InvalidCastException after the setup controller was told a preview began.
            _previewer.Preview(jobVersion, (SphProcDef)procDef, stackSet, forceTrain);
        }

        private void _previewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        private void _previewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        /// <summary>
        /// Also disposes the setup controller that was passed in, so the caller hands over
        /// ownership of it. With userCalled false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed) { return; }

            base.Dispose(userCalled);
            if (userCalled)
            {
                if (_previewer != null)
                {
                    _previewer.Dispose();
                }

                if (_procSetupController != null)
                {
                    _procSetupController.Dispose();
                }
            }
        }

        public override void CancelPreview()
        {
            if (_previewer == null) { return; }
            // Only sets the flag. It neither waits for processing to stop nor notifies the setup
            // controller itself.
            _previewer.Cancelled = true;
        }
    }
}
