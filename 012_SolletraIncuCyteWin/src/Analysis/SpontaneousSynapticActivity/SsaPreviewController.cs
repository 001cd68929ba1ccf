/*
 * Wraps an SsaPreviewer behind the JobPreviewController contract and relays its events to a
 * ProcessingDefinitionSetupController. The constructor builds the previewer and subscribes six
 * handlers, and each handler passes its event's payload straight to the setup controller. Preview
 * announces the stack set to the setup controller, clears the Cancelled flag and starts the run,
 * while CancelPreview only sets that flag. Dispose releases both the previewer and the setup
 * controller that was passed in.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;

namespace Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity
{
    public class SsaPreviewController : JobPreviewController
    {
        private SsaPreviewer _previewer;
        private ProcessingDefinitionSetupController _procSetupController;
        public SsaPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, ProcessingDefinitionSetupController procSetupController, IScanVesselImageServices aScanVesselImageServices)
            : base()
        {
            // Only the two services are asserted, and both are needed to build the previewer and
            // its job image factory.
            SnAssert.NotNull(aPreviewerServices, aJobImageServices);
            _previewer = new SsaPreviewer(aPreviewerServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices), aScanVesselImageServices);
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

            // It is stored after the subscriptions and is not asserted, so Preview and the
            // forwarding handlers rely on the caller passing a non-null controller.
            _procSetupController = procSetupController;
        }

        public override void CancelPreview()
        {
            if (_previewer == null)
            {
                return;
            }

            // Only the previewer's flag is set, and nothing here waits for the run to stop.
            _previewer.Cancelled = true;
        }

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {

            // This is called before the previewer starts, so the setup controller hears of the new
            // stack set before any event raised during this run.
            _procSetupController.BeginPreview(stackSet);

            // The flag is cleared so that a cancel left over from an earlier run does not stop
            // this one.
            _previewer.Cancelled = false;
            // The cast throws InvalidCastException for any ProcDef that is not an SsaProcDef.
            _previewer.Preview(jobVersion, (SsaProcDef)procDef, stackSet, forceTrain);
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
            // Owned objects are disposed only when userCalled is true, after the base class has
            // done its own disposal.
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
