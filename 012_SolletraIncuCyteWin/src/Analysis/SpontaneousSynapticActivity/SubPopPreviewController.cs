/*
 * Relays an injected ISubPopPreview to a ProcessingDefinitionSetupController under the
 * JobPreviewController contract. The constructor asserts the services and the previewer, then
 * subscribes six handlers that each pass their event's payload straight to the setup controller.
 * Preview announces the stack set to the setup controller, clears the previewer's Cancelled flag
 * and starts the run, while CancelPreview only sets that flag. Dispose releases the injected
 * previewer and the setup controller, so this object takes ownership of both.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Previews;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity
{
    public class SubPopPreviewController : JobPreviewController
    {
        private ISubPopPreview _previewer;
        private ProcessingDefinitionSetupController _procSetupController;
        public SubPopPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, ProcessingDefinitionSetupController procSetupController, ISubPopPreview previewer)
            : base()
        {
            // aPreviewerServices and aJobImageServices are asserted but never stored; only the
            // previewer and procSetupController are kept.
            SnAssert.NotNull(aPreviewerServices, aJobImageServices, previewer);

            _previewer = previewer;
            _previewer.PreviewTaskCompleted +=
                _previewer_PreviewTaskCompleted;
            _previewer.PreviewCompleted +=
                _previewer_PreviewCompleted;
            _previewer.ProcessingProgressChanged +=
                _previewer_StatusChanged;
            _previewer.PreviewCancelled +=
                 _previewer_PreviewCancelled;
            _previewer.BeginPreviewResultsClear +=
                 _previewer_BeginPreviewResultsClear;
            _previewer.ProcessingException +=
                _previewer_ProcessingException;

            // Unlike the previewer it is not asserted, yet Preview and every handler call into it.
            _procSetupController = procSetupController;
        }

        public override void CancelPreview()
        {
            if (_previewer == null)
            {
                return;
            }

            _previewer.Cancelled = true;
        }

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {

            // This runs before the previewer starts, so the setup controller learns of this stack
            // set before any event raised during the run.
            _procSetupController.BeginPreview(stackSet);

            // The flag is cleared so that an earlier cancel does not stop the new run.
            _previewer.Cancelled = false;
            // Throws InvalidCastException when procDef does not derive from BaseSubPopProcDef.
            _previewer.Preview(jobVersion, (BaseSubPopProcDef)procDef, stackSet, forceTrain);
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
            // Only the cancelled image stack is forwarded.
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        private void _previewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            //This is where we update the progressbar
            _procSetupController.PreviewerStatusChanged(e);
        }

        private void _previewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        private void _previewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose(userCalled);
            // The injected previewer is disposed here too, so it must not be shared with another
            // owner that keeps using it.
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
    }
}
