/*
 * Drives a job processing view for an archive run. It narrows the base class's args and processor
 * to their archive types and logs through an ArchiveJobProcessorLogger writing to the given log
 * directory.
 */
using Solletra.IncuCyte.Win.JobCommons;

using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;

namespace Solletra.IncuCyte.Win.Archives.Jobs.Processing
{
    public class ArchiveJobProcessorViewPresenter : JobProcessingViewPresenterBase
    {
        #region Construction

        public ArchiveJobProcessorViewPresenter(IJobProcessingView aView, ArchiveJobProcessorArgs aArgs, ArchiveJobProcessor aProcessor, User aUser, string aLogDir) : base(aView, aArgs, aProcessor, new ArchiveJobProcessorLogger(aLogDir))
        {
        }

        #endregion

        #region Properties

        protected ArchiveJobProcessorArgs Args => (ArchiveJobProcessorArgs)base.Args;

        protected ArchiveJobProcessor Processor => (ArchiveJobProcessor)base.Processor;
        #endregion

        #region Overrides

        protected override void ObserveProcessor()
        {
            base.ObserveProcessor();
        }

        /// <summary>
        /// Closing the view deletes the job only when the run is not working for SR and KeepGoing
        /// is still true.
        /// </summary>
        public override bool ClosingViewDeletesJob => !Args.IsWorkingForSR && KeepGoing;

        protected override string FormTextAction => "Archiving";

        protected override void AckTerminateHook()
        {
            // GetValueOrDefault gives 0 when no JobProcessorID was supplied. Setting
            // SrNotifiedOfStop after the acknowledgement records that SR has been told the
            // processing stopped.
            SrSignaler.AcknowledgeTerminateJobProcessing(Args.JobProcessorID.GetValueOrDefault());
            SrNotifiedOfStop = true;
        }
        #endregion
    }
}
