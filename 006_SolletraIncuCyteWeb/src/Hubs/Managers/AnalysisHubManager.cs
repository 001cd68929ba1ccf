/*
 * Turns analysis notifications into broadcasts of what changed among pending analyses. Each event
 * reads the current process-pending jobs, compares them with the snapshot kept from the previous
 * event, broadcasts only the entries that appeared or disappeared, and then replaces the snapshot.
 * Regular and open-ended analyses are kept in separate snapshots, each guarded by its own lock. A
 * single lazily created instance subscribes to the events in its constructor.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Data.Notifications;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Web.Hubs.Managers
{
    public class AnalysisHubManager : HubManager<AnalysisHub, IAnalysisHubClient>
    {
        /// <summary>
        /// Lazy&lt;T&gt; creates the instance once even under concurrent first access, so the event
        /// handlers are subscribed only once.
        /// </summary>
        private static readonly Lazy<AnalysisHubManager> _instance = new Lazy<AnalysisHubManager>(() => new AnalysisHubManager());
        private readonly object _runningAnalysesLock = new object();
        /// <summary>
        /// Kept as whole SearchJob objects, so a removed job is reported from its stored copy
        /// rather than read again.
        /// </summary>
        private readonly List<SearchJob> _previouslyProcessPendingAnalyses = new List<SearchJob>();
        private readonly object _runningOpenEndedAnalysesLock = new object();
        /// <summary>
        /// Only the IDs are stored; every changed ID is looked up again when reporting.
        /// </summary>
        private readonly List<int> _previouslyProcessPendingOpenEndedAnalysisIds = new List<int>();

        private AnalysisHubManager()
        {
            // Nothing is handled until Instance is first read, since subscription happens here.
            AnalysisNotification.Instance.ProcessPendingAnalysesChanged += OnProcessPendingAnalysesChanged;
            AnalysisNotification.Instance.ProcessPendingOpenEndedAnalysesChanged += OnProcessPendingOpenEndedAnalysesChanged;
        }

        public static AnalysisHubManager Instance
        {
            get { return _instance.Value; }
        }

        private void OnProcessPendingAnalysesChanged(object sender, EventArgs e)
        {
            // On failure the response carries the exception and is still broadcast.
            var response = GetRunningAnalysesChanges();
            Clients.All.NotifyRunningAnalysesChanged(response);
        }

        private WebResponse<List<SearchJob>> GetRunningAnalysesChanges()
        {
            var response = new WebResponse<List<SearchJob>>();
            try
            {
                using (var device = Device())
                {
                    var addedOrRemoved = new List<SearchJob>();
                    lock (_runningAnalysesLock)
                    {
                        // The query runs inside the lock, so concurrent events compare against the
                        // same snapshot in turn.
                        var processPendingAnalyses = device.Jobs.TableWrap.GetProcessPendingJobs()
                            .Where(j => !j.IsOpenEnded)
                            .Select(j => device.Jobs.GetSearchJob(j.AlysJobID))
                            .ToList();

                        // New jobs come first, then vanished ones: a previous snapshot {1,2} and a
                        // current {2,3} yield job 3 followed by job 1.
                        addedOrRemoved.AddRange(processPendingAnalyses.Where(j => !_previouslyProcessPendingAnalyses.Any(a => a.JobID == j.JobID)));
                        addedOrRemoved.AddRange(_previouslyProcessPendingAnalyses.Where(j => !processPendingAnalyses.Any(a => a.JobID == j.JobID)));

                        // Reached only if the query succeeded, so a failed read leaves the old
                        // snapshot for the next comparison.
                        _previouslyProcessPendingAnalyses.Clear();
                        _previouslyProcessPendingAnalyses.AddRange(processPendingAnalyses);
                    }

                    response.Data = addedOrRemoved;
                }   
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return response;
        }

        private void OnProcessPendingOpenEndedAnalysesChanged(object sender, EventArgs e)
        {
            var response = GetRunningOpenEndedAnalysesChanges();
            Clients.All.NotifyOpenEndedRunningAnalysesChanged(response);
        }

        private WebResponse<List<SearchJobAndScanTimes>> GetRunningOpenEndedAnalysesChanges()
        {
            var response = new WebResponse<List<SearchJobAndScanTimes>>();
            try
            {
                using (var device = Device())
                {
                    var changed = new List<int>();
                    lock (_runningOpenEndedAnalysesLock)
                    {
                        var processPendingAnalyses = device.Jobs.TableWrap.GetProcessPendingJobs()
                            .Where(j => j.IsOpenEnded)
                            .Select(j => j.AlysJobID)
                            .ToList();

                        // Except compares by set, so duplicate IDs are dropped; the snapshot {4,5}
                        // against the current {5,6} yields 6 and then 4.
                        changed.AddRange(processPendingAnalyses.Except(_previouslyProcessPendingOpenEndedAnalysisIds));
                        changed.AddRange(_previouslyProcessPendingOpenEndedAnalysisIds.Except(processPendingAnalyses));

                        _previouslyProcessPendingOpenEndedAnalysisIds.Clear();
                        _previouslyProcessPendingOpenEndedAnalysisIds.AddRange(processPendingAnalyses);
                    }

                    // Runs outside the lock and after the snapshot is replaced, reading details
                    // for IDs that appeared and also for IDs that vanished.
                    response.Data = changed.Select(id => device.Jobs.GetSearchJobAndScanTimes(id)).ToList();
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return response;
        }
    }
}
