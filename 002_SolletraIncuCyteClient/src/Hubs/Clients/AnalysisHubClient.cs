/*
 * When it is built, the client subscribes to the server's notification about open-ended running
 * analyses, using the method name from IAnalysisHubClient so that the client and server names stay
 * in step. It raises each push again as OpenEndedRunningAnalysesChanged, carrying only the list
 * from the response's Data.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Hubs.Clients
{
    /// <summary>
    /// Receives the open-ended running analyses that the device's AnalysisHub pushes.
    /// </summary>
    public class AnalysisHubClient : HubClientBase
    {
        public const string HubName = "AnalysisHub";

        public AnalysisHubClient(IHubProxy hubProxy)
            : base(hubProxy)
        {
            hubProxy.On<WebResponse<List<SearchJobAndScanTimes>>>(nameof(IAnalysisHubClient.NotifyOpenEndedRunningAnalysesChanged), NotifyOpenEndedRunningAnalysesChanged);
        }

        public event EventHandler<List<SearchJobAndScanTimes>> OpenEndedRunningAnalysesChanged;

        public void NotifyOpenEndedRunningAnalysesChanged(WebResponse<List<SearchJobAndScanTimes>> analysisResponse)
        {
            // With no subscribers the push is dropped.
            OpenEndedRunningAnalysesChanged?.Invoke(this, analysisResponse.Data);
        }
    }
}
