/*
 * Connects a chemotaxis previewer to the shared job preview controller base and relays its six
 * events to the processing definition setup controller. The previewer is created by the supplied
 * job type rather than built directly. The public constructor chains to a private one that creates
 * the previewer and subscribes the handlers, then stores the setup controller. Preview notifies
 * the setup controller, clears the cancel flag and starts the previewer with a ChemoProcDef, while
 * CancelPreview just sets the flag. Explicit disposal releases both the previewer and the setup
 * controller.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;

namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis
{
    public class ChemoPreviewController : JobPreviewController
    {
        private ChemoPreviewer _chemoPreviewer;
        private ProcessingDefinitionSetupController _procSetupController;

        private ChemoPreviewController(ChemoJobType aChemoJobType, IPreviewerServices aPreviewerServices,
            IJobImageServices aJobImageServices, IScanVesselImageServices aScanVesselImageServices)
        {
            // aChemoJobType and aScanVesselImageServices are not checked. A null job type throws
            // NullReferenceException at the CreatePreviewer call.
            SnAssert.NotNull(aPreviewerServices, aJobImageServices);
            // The result of CreatePreviewer is cast to ChemoPreviewer, so any other type returned
            // by the job type throws InvalidCastException here.
            _chemoPreviewer = (ChemoPreviewer)aChemoJobType.CreatePreviewer(
                aPreviewerServices, aScanVesselImageServices, new JobImageFactory(aJobImageServices),
                new TaskProcessorFactory());

            _chemoPreviewer.BeginPreviewResultsClear += _chemoPreviewer_BeginPreviewResultsClear;
            _chemoPreviewer.PreviewCancelled += _chemoPreviewer_PreviewCancelled;
            _chemoPreviewer.ProcessingProgressChanged += _chemoPreviewer_StatusChanged;
            _chemoPreviewer.PreviewCompleted += _chemoPreviewer_PreviewCompleted;
            _chemoPreviewer.PreviewTaskCompleted += _chemoPreviewer_PreviewTaskCompleted;
            _chemoPreviewer.ProcessingException += _chemoPreviewer_ProcessingException;
        }

        /// <summary>
        /// Each handler passes its event straight to the setup controller. For cancellation only
        /// the image stack is passed, and for a finished task only the result value.
        /// </summary>
        private void _chemoPreviewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        private void _chemoPreviewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        private void _chemoPreviewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        private void _chemoPreviewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        private void _chemoPreviewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        private void _chemoPreviewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }


        #region Constructor
        /// <summary>
        /// Unlike the sibling controllers, this constructor takes procSetupController last. It is
        /// stored after the private constructor has attached the handlers, and Preview and the
        /// handlers use it without a null check.
        /// </summary>
        public ChemoPreviewController(ChemoJobType aChemoJobType, IPreviewerServices aPreviewerServices,
            IJobImageServices aJobImageServices, IScanVesselImageServices aScanVesselImageServices, ProcessingDefinitionSetupController procSetupController)
            : this(aChemoJobType, aPreviewerServices, aJobImageServices, aScanVesselImageServices)
        {
            _procSetupController = procSetupController;
        }
        #endregion

        public override void CancelPreview()
        {
            if (_chemoPreviewer == null) { return; }
            _chemoPreviewer.Cancelled = true;
        }

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            _procSetupController.BeginPreview(stackSet);
            // Clears any flag left by an earlier CancelPreview before the new run starts.
            _chemoPreviewer.Cancelled = false;
            // A procDef that is not a ChemoProcDef throws InvalidCastException here, after
            // BeginPreview has already run.
            _chemoPreviewer.Preview(jobVersion, (ChemoProcDef)procDef, stackSet, forceTrain);
        }

        /// <summary>
        /// Does nothing once IsDisposed is true. On an explicit call it disposes the previewer and
        /// also the setup controller passed in, so the caller gives up ownership of that setup
        /// controller.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed) { return; }

            base.Dispose(userCalled);
            if (userCalled)
            {
                if (_chemoPreviewer != null)
                {
                    _chemoPreviewer.Dispose();
                }

                if (_procSetupController != null)
                {
                    _procSetupController.Dispose();
                }
            }
        }
    }
}
