/*
 * Holds the command-line settings for archiving one job and builds the presenter that runs it.
 * CreatePresenter loads user preferences from the user prefs path, opens a job-processor device
 * client for the session, and reads the current user. It then gives the archive job store and that
 * user to a new ArchiveJobProcessor, and wraps the processor in a presenter that also gets a log
 * directory.
 */
using Solletra.IncuCyte.Win.JobCommons;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.JobCommons;
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Windows = System.Windows;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Client;

namespace Solletra.IncuCyte.Win.Archives.Jobs.Processing
{
    public class ArchiveJobProcessorArgs : JobProcessorArgsBase, IGetJobProcessorID
    {
        #region Properties

        public int ArchiveJobID { get; set; }

        /// <summary>
        /// Exposes ArchiveJobID under the base class's generic job ID, so shared job-processing
        /// code reads the archive job's ID.
        /// </summary>
        public override int JobBaseID
	    {
            get { return ArchiveJobID; }
	    }

        #endregion

        #region IGetJobProcessorArgs

        protected override string GetUsageSubclassRequiredSwitches()
        {
            // Supplies the subclass part of the usage text. It matches the switch that
            // ArchiveJobProcessorArgsParser accepts.
            return "--archivejobid archiveJobID";
        }

        public override JobProcessingViewPresenterBase CreatePresenterBase(SpecialIO sio, IJobProcessingView view)
        {
            return CreatePresenter(sio, view);
        }

        public ArchiveJobProcessorViewPresenter CreatePresenter(SpecialIO sio, IJobProcessingView view)
        {
            var uprefs = new IncuCyteUserPreferences(IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsPath);
            var deviceClient = IncuCyteDeviceClient.CreateJobProcessorDeviceClient(SessionDescriptor, uprefs);
            var currentUser = deviceClient.Stores().Users().Current;
            // The run counts as SR work only when a JobProcessorID was supplied on the command
            // line.
            var isSr = JobProcessorID.HasValue;
            var jobProcessor = new ArchiveJobProcessor(ArchiveJobID, deviceClient.Stores().ArchiveJobs(), currentUser, isSr);
            var logDir = GetLogDir(sio);
            return new ArchiveJobProcessorViewPresenter(view, this, jobProcessor, currentUser, logDir);
        }

        #endregion

    }
}
