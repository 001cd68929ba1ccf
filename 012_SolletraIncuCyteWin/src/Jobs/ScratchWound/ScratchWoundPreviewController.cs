/*
 * Connects a scratch-wound previewer to a processing-definition setup controller. The public
 * constructor builds the previewer from the given services and new factories, subscribes to its
 * events, and then stores the setup controller. Each previewer event is passed on to one matching
 * setup-controller method. Preview tells the setup controller first, clears the cancel flag and
 * then starts the run; CancelPreview only sets that flag.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;

namespace Solletra.IncuCyte.Win.Jobs.ScratchWound
{
    /// <summary>
    /// controller used by Scratch Wound Processing Definition Setup.
    /// </summary>
    public class ScratchWoundPreviewController : JobPreviewController
    {
        private SwPreviewer _scratchWoundPreviewer;
        private ProcessingDefinitionSetupController _procSetupController;

        /// <summary>
        /// Builds and subscribes the previewer but leaves _procSetupController unassigned; the
        /// public constructor sets it after this body returns.
        /// </summary>
        private ScratchWoundPreviewController(
            IPreviewerServices aPreviewerServices,
            IJobImageServices aJobImageServices, Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageServices scanVesselImageServices) 
        {
            SnAssert.NotNull(aPreviewerServices, aJobImageServices, scanVesselImageServices);

            // The previewer receives a fresh TaskProcessorFactory and a JobImageFactory that wraps
            // the job image services.
            _scratchWoundPreviewer = new SwPreviewer(aPreviewerServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices), scanVesselImageServices);

            _scratchWoundPreviewer.PreviewTaskCompleted += _scratchWoundPreviewer_PreviewTaskCompleted;
            _scratchWoundPreviewer.PreviewCompleted += _scratchWoundPreviewer_PreviewCompleted;

            _scratchWoundPreviewer.ProcessingProgressChanged += _scratchWoundPreviewer_StatusChanged;

            _scratchWoundPreviewer.PreviewCancelled += _scratchWoundPreviewer_PreviewCancelled;
            _scratchWoundPreviewer.BeginPreviewResultsClear += _scratchWoundPreviewer_BeginPreviewResultsClear;
            _scratchWoundPreviewer.ProcessingException += _scratchWoundPreviewer_ProcessingException;
        }

        void _scratchWoundPreviewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        /// <summary>
        /// The stack set is passed along so the setup controller clears only that set's current
        /// results.
        /// </summary>
        void _scratchWoundPreviewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }

        void _scratchWoundPreviewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        public ScratchWoundPreviewController(
            IPreviewerServices aPreviewerServices,
            IJobImageServices aJobImageServices,
            ProcessingDefinitionSetupController procSetupController,
            Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageServices scanVesselImageServices)
            : this(aPreviewerServices, aJobImageServices, scanVesselImageServices)
        {
            _procSetupController = procSetupController;
        }

        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            // The setup controller is told first, so it is ready for any event the previewer
            // raises during this run.
            _procSetupController.BeginPreview(stackSet);

            // Cleared so that a cancel from an earlier run does not stay set for this one.
            _scratchWoundPreviewer.Cancelled = false;
            // A procDef that is not an SwProcDef throws InvalidCastException here, after
            // BeginPreview has already been called.
            _scratchWoundPreviewer.Preview(jobVersion, (SwProcDef)procDef, stackSet, forceTrain);
        }

        void _scratchWoundPreviewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        private void _scratchWoundPreviewer_PreviewCompleted(object sender, System.EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        //for each completed processing
        private void _scratchWoundPreviewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            // Only the result value is passed on, not the event args.
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        public override void CancelPreview()
        {
            if (_scratchWoundPreviewer == null)
            {
                return;
            }

            // Only sets the flag that the previewer holds; this method raises no event and does
            // not wait.
            _scratchWoundPreviewer.Cancelled = true;
        }
    }
}
