/*
 * Connects an angiogenesis previewer to the shared job preview controller base and forwards each
 * of its six events unchanged to the processing definition setup controller. The public
 * constructor chains to a private one that builds the previewer and attaches the handlers, then
 * stores the setup controller. As a result, the handlers exist before that field is set. Preview
 * notifies the setup controller, clears the cancel flag and starts the previewer with an
 * AngProcDef. CancelPreview only sets the flag.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;

namespace Solletra.IncuCyte.Win.Jobs.Angio
{
    public class AngPreviewController : JobPreviewController
    {
        private AngPreviewer _angPreviewer;
        private ProcessingDefinitionSetupController _procSetupController;

        /// <summary>
        /// Only aServices and aJobImageServices go through SnAssert.NotNull.
        /// scanVesselImageServices is handed to the previewer unchecked.
        /// </summary>
        private AngPreviewController(IPreviewerServices aServices, IJobImageServices aJobImageServices, IScanVesselImageServices scanVesselImageServices)
        {
            SnAssert.NotNull(aServices, aJobImageServices);
            _angPreviewer = new AngPreviewer(aServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices), scanVesselImageServices);

            _angPreviewer.PreviewTaskCompleted += _angPreviewer_PreviewTaskCompleted;
            _angPreviewer.PreviewCompleted += _angPreviewer_PreviewCompleted;
            _angPreviewer.ProcessingProgressChanged += _angPreviewer_StatusChanged;
            _angPreviewer.PreviewCancelled += _angPreviewer_PreviewCancelled;
            _angPreviewer.BeginPreviewResultsClear += _angPreviewer_BeginPreviewResultsClear;
            _angPreviewer.ProcessingException += _angPreviewer_ProcessingException;
        }

        /// <summary>
        /// Each handler forwards its event to the setup controller. Where the setup controller
        /// takes the image stack or result value instead of the event args, only that part is
        /// unpacked.
        /// </summary>
        private void _angPreviewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        private void _angPreviewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }

        private void _angPreviewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        #region Constructor
        public AngPreviewController(IPreviewerServices aServices, IJobImageServices aJobImageServices,
            ProcessingDefinitionSetupController procSetupController, IScanVesselImageServices scanVesselImageServices)
            : this(aServices, aJobImageServices, scanVesselImageServices)
        {
            // Stored without a check. Preview and every handler dereference this field directly.
            _procSetupController = procSetupController;
        }
        #endregion

        /// <summary>
        /// forceTrain is accepted for the shared signature; this previewer always gets false.
        /// </summary>
        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            _procSetupController.BeginPreview(stackSet);
            // Clears any flag left by an earlier CancelPreview, so the new run starts uncancelled.
            _angPreviewer.Cancelled = false;
            // A procDef of another type throws InvalidCastException here, after BeginPreview has
            // already run.
            _angPreviewer.Preview(jobVersion, (AngProcDef)procDef, stackSet, false);
        }

        private void _angPreviewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        private void _angPreviewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        private void _angPreviewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        public override void CancelPreview()
        {
            // Only sets the flag. It neither waits for processing to stop nor notifies the setup
            // controller itself.
            if (_angPreviewer == null) { return; }
            _angPreviewer.Cancelled = true;
        }
    }
}
