/*
 * Connects a counting previewer to a processing-definition setup controller. The constructor
 * builds the previewer and subscribes to its events, and each handler passes its event on to the
 * setup controller. Preview tells the setup controller to begin, clears the cancel flag and starts
 * the previewer, while CancelPreview only sets that flag. Both objects are disposed together when
 * disposal is user-called.
 */
using System;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Win.Jobs.Counting
{
    public class CountingPreviewController : JobPreviewController
    {

        /// <summary>
        /// Created in the private constructor, which also wires all of its events, so replacing it
        /// elsewhere would leave the new instance without handlers.
        /// </summary>
        BaPreviewer _countingPreviewer;
        ProcessingDefinitionSetupController _procSetupController;

        /// <summary>
        /// Reached only through the public constructor, which assigns the setup controller after
        /// this body runs, so an event raised before then would find the setup controller still
        /// null.
        /// </summary>
        CountingPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, IScanVesselImageServices scanVesselImageServices)
        {
            SnAssert.NotNull(aPreviewerServices, aJobImageServices, scanVesselImageServices);

            _countingPreviewer = new BaPreviewer(aPreviewerServices, new TaskProcessorFactory(), new JobImageFactory(aJobImageServices), scanVesselImageServices);

            _countingPreviewer.PreviewTaskCompleted += _countPreviewer_PreviewTaskCompleted;
            _countingPreviewer.PreviewCompleted += _countPreviewer_PreviewCompleted;
            _countingPreviewer.ProcessingProgressChanged += _countPreviewer_StatusChanged;
            _countingPreviewer.PreviewCancelled += _countingPreviewer_PreviewCancelled;
            _countingPreviewer.BeginPreviewResultsClear += _countingPreviewer_BeginPreviewResultsClear;
            _countingPreviewer.ProcessingException += _countingPreviewer_ProcessingException;
        }

        void _countingPreviewer_ProcessingException(object sender, JobTaskExceptionArgs e)
        {
            _procSetupController.ProcessingException(e);
        }

        void _countingPreviewer_BeginPreviewResultsClear(ProcDefImageStackSet stackSet)
        {
            _procSetupController.ClearCurrentPreviewResults(stackSet);
        }

        void _countingPreviewer_PreviewCancelled(object sender, PreviewCancelledEventArgs e)
        {
            _procSetupController.PreviewCancelled(e.ImageStack);
        }

        void _countPreviewer_StatusChanged(object sender, ProcDefPreviewEventArgs e)
        {
            _procSetupController.PreviewerStatusChanged(e);
        }

        /// <summary>
        /// Unlike the three services, the setup controller is not null-checked, yet Preview and
        /// every handler dereference it.
        /// </summary>
        public CountingPreviewController(IPreviewerServices aPreviewerServices, IJobImageServices aJobImageServices, ProcessingDefinitionSetupController procSetupController, IScanVesselImageServices scanVesselImageServices)
            : this(aPreviewerServices, aJobImageServices, scanVesselImageServices)
        {
            _procSetupController = procSetupController;

        }


        public override void Preview(IJobVersion jobVersion, ProcDef procDef, ProcDefImageStackSet stackSet, bool forceTrain)
        {
            _procSetupController.BeginPreview(stackSet);
            // CancelPreview leaves this flag true, and this is the only place in the class that
            // clears it.
            _countingPreviewer.Cancelled = false;
            // The cast throws InvalidCastException if procDef is not a BaProcDef.
            _countingPreviewer.Preview(jobVersion, (BaProcDef)procDef, stackSet, forceTrain);
        }

        void _countPreviewer_PreviewCompleted(object sender, EventArgs e)
        {
            _procSetupController.PreviewCompleted();
        }

        void _countPreviewer_PreviewTaskCompleted(object sender, PreviewResultEventArgs e)
        {
            _procSetupController.PreviewTaskCompleted(e.Value);
        }

        protected override void Dispose(bool userCalled)
        {
            // The early return keeps a second call from disposing the owned objects again.
            if (IsDisposed)
                return;

            base.Dispose(userCalled);

            // The previewer and setup controller are released only on the user-called path, not
            // when userCalled is false.
            if (userCalled)
            {
                if (_countingPreviewer != null)
                    _countingPreviewer.Dispose();
                if (_procSetupController != null)
                    _procSetupController.Dispose();
            }
        }

        public override void CancelPreview()
        {
            if (_countingPreviewer == null)
                return;

            // Only sets the flag; the setup controller hears of the cancellation only if the
            // previewer raises PreviewCancelled.
            _countingPreviewer.Cancelled = true;
        }
    }
}
