using System;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Win.Analysis.Creation.Messaging;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Jobs {

    /// <summary>
    /// Client service that launches an analysis job: runs the launch behind the wait indicator,
    /// starts an archive's or demo's own analysis processor, then reports the outcome.
    /// </summary>
    public class LaunchAnalysisJobService : Client.Mvvm.Services.Jobs.ILaunchAnalysisJobService {

        public void Launch(Action launch, ILaunchAnalysisJobApi api, IWaitService WaitService,
                           object dialogOwner, LaunchAlysJobFlowType lajFlowtype) {
            SessionType st = api.SessionType();
            Exception launchJobEx = null;
            Exception startArchiveAlysProcessorEx = null;
            bool alysProcessorAlreadyRunning = false;

            WaitService.ShowIndicator("Launching analysis...");
            try {
                try {
                    launch();
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                    launchJobEx = ex;
                }

                // A device analyses its jobs itself; an archive or demo runs them in this program.
                if (launchJobEx == null && !st.IsDevice) {
                    try {
                        IArchiveDemoAlysJobProcessor processor = api.GetArchiveDemoAlysJobProcessor();
                        alysProcessorAlreadyRunning = processor.IsRunning;
                        processor.StartAfterLaunch();
                    } catch (Exception ex) {
                        SnTrace.WriteLine(ex);
                        startArchiveAlysProcessorEx = ex;
                    }
                }
            } finally {
                WaitService.HideIndicator();
            }

            new LaunchAnalysisJobMessages_GUI().LaunchAnalysis(dialogOwner, st, api.SessionDescriptor(), lajFlowtype,
                api.AlysJobStatusApi(), api.UserPrefs(), launchJobEx, alysProcessorAlreadyRunning,
                startArchiveAlysProcessorEx);
        }
    }
}
