/*
 * Chooses the single message to show after an attempt to launch an analysis job. The checks run in
 * a fixed order: an exception from the launch itself comes first, then an exception from starting
 * the archive processor, and only then the success message for the session kind. Every message
 * goes through the IAnalysisJobMessageService resolved from ServiceContainer.Default. Only the
 * success path calls ShowAnalysisJobStatus, and the subclass decides how that status is presented.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions;
using System;
using System.Net;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Messaging
{
    public abstract class LaunchAnalysisJobMessages
    {
        /// <summary>
        /// Hook called only after a success message, with the API the status view reads from.
        /// </summary>
        protected abstract void ShowAnalysisJobStatus(IAlysJobStatusApi api);

        public void LaunchAnalysis(
            object messageDialogOwner,
            SessionType st,
            string sessionDescriptor,
            LaunchAlysJobFlowType lajFlowtype,
            IAlysJobStatusApi alysJobStatusApi,
            IncuCyteUserPreferences userPrefs,
            Exception launchJobEx,
            bool alysProcessorAlreadyRunning,
            Exception startArchiveAlysProcessorEx)
        {
            IAnalysisJobMessageService SrvJobMessage;

            // A launch exception takes precedence; when it is set, startArchiveAlysProcessorEx is
            // not looked at.
            if (launchJobEx != null)
            {
                var webEx = launchJobEx as WebException;

                // A timeout is recognized in two forms: a WebException whose Status is Timeout, or
                // a TimeoutException. A WebException with any other status, such as
                // ConnectFailure, falls to the generic failure message.
                if (((webEx != null) && (webEx.Status == WebExceptionStatus.Timeout)) || (launchJobEx is TimeoutException))
                {
                    SrvJobMessage = ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(ServiceContainer.Default);
                    SrvJobMessage.CreateJobTimeout(messageDialogOwner);
                    return;
                }
                else
                {
                    SrvJobMessage = ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(ServiceContainer.Default);
                    SrvJobMessage.AnalysisJobCreationFailed(messageDialogOwner, launchJobEx);
                    return;
                }
            }

            if (startArchiveAlysProcessorEx != null)
            {
                if (startArchiveAlysProcessorEx != null)
                {
                    // An OtherArchiveDemoAlreadyAnalyzingException gets its own message, which
                    // also receives the session type. Any other exception is shown as a generic
                    // processor start failure.
                    if (startArchiveAlysProcessorEx is OtherArchiveDemoAlreadyAnalyzingException)
                    {
                        SrvJobMessage = ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(ServiceContainer.Default);
                        SrvJobMessage.OtherArchiveDemoAlreadyAnalyzing(messageDialogOwner, st);
                        return;
                    }
                    else
                    {
                        SrvJobMessage = ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(ServiceContainer.Default);
                        SrvJobMessage.StartArchiveDemoAnalysisProcessorFailed(messageDialogOwner, startArchiveAlysProcessorEx);
                        return;
                    }
                }
            }

            // Reached only when both exceptions are null.
            SrvJobMessage = ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(ServiceContainer.Default);

            // The branches are tested in order, device before archive before demo, so the first
            // flag that is true wins. Device sessions get the session descriptor. Archive and demo
            // sessions share one message, which takes the flag for whether the processor was
            // already running.
            if (st.IsDevice)
            {
                SrvJobMessage.DeviceAnalysisJobCreated(messageDialogOwner, sessionDescriptor, userPrefs);
                ShowAnalysisJobStatus(alysJobStatusApi);
            }
            else if (st.IsArchive)
            {
                SrvJobMessage.ArchiveDemoAnalysis_JobCreated(messageDialogOwner, st, alysProcessorAlreadyRunning, userPrefs);
                ShowAnalysisJobStatus(alysJobStatusApi);
            }
            else if (st.IsDemo)
            {
                SrvJobMessage.ArchiveDemoAnalysis_JobCreated( messageDialogOwner, st, alysProcessorAlreadyRunning, userPrefs);
                ShowAnalysisJobStatus(alysJobStatusApi);
            }
            else
            {
                // A session type that matches none of the three branches throws before any status
                // is shown.
                throw new UnexpectedCaseException("Unknown SessionType");
            }
        }
    }

    /// <summary>
    /// GUI variant that shows the job status through the IStatusService from the default container.
    /// </summary>
    public class LaunchAnalysisJobMessages_GUI : LaunchAnalysisJobMessages
    {
        protected override void ShowAnalysisJobStatus(IAlysJobStatusApi api)
        {
            var service = ServiceContainerExtensions.GetRequiredService<IStatusService>(ServiceContainer.Default);
            service.ShowAnalysisJobStatus(api);
        }
    }
}
