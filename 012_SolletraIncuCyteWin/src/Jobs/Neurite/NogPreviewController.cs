/*
 * Wires a neurite previewer, an NtPreviewer, into the shared job preview controller base and
 * passes each of its six events straight to the processing definition setup controller. The
 * private constructor builds the previewer with new task processor and job image factories and
 * subscribes the handlers. The public constructor chains to it and then stores the setup
 * controller. Preview tells the setup controller a run is starting, clears the cancel flag and
 * starts the previewer with an NtProcDef, while CancelPreview only sets that flag.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;

namespace Solletra.IncuCyte.Win.Jobs.Neurite
{
    public class NogPreviewController : JobPreviewController
    {
        private NtPreviewer _nogPreviewer;
        private ProcessingDefinitionSetupController _procSetupController;

        private NogPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, IScanVesselImageServices scanVesselImageServices)
        {
            // aPreviewerServices is not among the checked arguments and reaches the NtPreviewer
            // constructor as given.
            SnAssert.NotNull(aJobImageServices, scanVesselImageServices);
            _nogPreviewer = new NtPreviewer(aPreviewerServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices),
                scanVesselImageServices);

            _nogPreviewer.PreviewTaskCompleted += _nogPreviewer_PreviewTaskCompleted;
            _nogPreviewer.PreviewCompleted += _nogPreviewer_PreviewCompleted;
            _nogPreviewer.ProcessingProgressChanged += _nogPreviewer_StatusChanged;
            _nogPreviewer.PreviewCancelled += _nogPreviewer_PreviewCancelled;
            _nogPreviewer.BeginPreviewResultsClear += _nogPreviewer_BeginPreviewResultsClear;
            _nogPreviewer.ProcessingException += _nogPreviewer_ProcessingException;
        }

        /// <summary>
        /// Each handler forwards its event to the setup controller unchanged. Where the setup
        /// controller takes the image stack or result value instead of the event args, only that
        /// part is unpacked.
        /// </summary>
        private void _nogPreviewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        private void _nogPreviewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }

        private void _nogPreviewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        #region Constructor
        public NogPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices,
            ProcessingDefinitionSetupController procSetupController, IScanVesselImageServices scanVesselImageServices)
            : this(aPreviewerServices, aJobImageServices, scanVesselImageServices)
        {
            // Stored without a check. Preview and every handler dereference this field directly.
            _procSetupController = procSetupController;
        }
        #endregion

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            _procSetupController.BeginPreview(stackSet);
            // Clears any flag left by an earlier CancelPreview, so this run starts uncancelled.
            _nogPreviewer.Cancelled = false;
            // forceTrain passes through unchanged. A procDef that is not an NtProcDef throws
            // InvalidCastException here, after BeginPreview has already run.
            _nogPreviewer.Preview(jobVersion, (NtProcDef)procDef, stackSet, forceTrain);
        }

        private void _nogPreviewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        private void _nogPreviewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        private void _nogPreviewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        public override void CancelPreview()
        {
            // Only sets the flag. It neither waits for processing to stop nor notifies the setup
            // controller itself.
            if (_nogPreviewer == null) { return; }
            _nogPreviewer.Cancelled = true;
        }
    }
}
