namespace Solletra.IncuCyte.Hubs.Clients {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Services;

  /// <summary>
  /// This is the 'client-side' signal-R hub interface for the Analysis
  /// </summary>
  public interface IAnalysisHubClient {
    /// <summary>
    /// Pushes the current running analyses list to the client.
    /// </summary>
    void NotifyRunningAnalysesChanged(WebResponse<List<SearchJob>> analysisResponse);
    /// <summary>
    /// Open-ended analyses come with their scan times.
    /// </summary>
    void NotifyOpenEndedRunningAnalysesChanged(WebResponse<List<SearchJobAndScanTimes>> analysisResponse);
  }
}
