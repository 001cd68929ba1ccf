using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Mvvm.Services {
    using Models = Solletra.IncuCyte.Models;

    /// <summary>
    /// Client service that displays procdef metric related windows.
    /// </summary>
    public class ProcDefMetricService : Client.Mvvm.Services.ProcDefMetrics.IProcDefMetricService {

        /// <summary>
        /// Shows the analysis search form for selection of a procdef to apply metrics to.
        /// Selected metrics are then copied to that procdef. Defaults for source attrs and
        /// readouts are not copied.
        /// </summary>
        public void ApplyMetricsToOther(object windowOwner,
            Apis.IApplyMetricsToProcDefApi api,
            Models.Domain.Analysis.ProcDefs.ProcDef src,
            IEnumerable<Models.Domain.Graphing.ProcDefMetric> metricsCreatedInEditor = null) {
            // src.ID must have a value because the overload below reads src.ID.Value as the source
            // procdef ID.
            SnAssert.NotNull(src);
            SnAssert.NotNull(src.ID);

            // Source procdef-metrics can be passed in case we need to truly get the metrics from somewhere
            // besides the actual procdef. E.g. when we're creating metrics for a procdef that doesn't
            // yet exist (lite)

            IEnumerable<Models.Domain.Graphing.ProcDefMetric> realMetrics =
                metricsCreatedInEditor != null ? metricsCreatedInEditor : src.Metrics;

            ApplyMetricsToOther(windowOwner, api, src.ID.Value, src.JobType, realMetrics);
        }

        /// <summary>
        /// Shows the analysis search form for selection of a procdef to apply metrics.
        /// Selected metrics are then copied to that procdef. Defaults for source attrs and
        /// readouts are not copied.
        /// </summary>
        /// <remarks>
        /// An alternative to the other version of this method that jams straight
        /// into default mvp regions rather than going though an adapter.
        /// </remarks>
        public void ApplyMetricsToOther(object windowOwner,
            Apis.IApplyMetricsToProcDefApi api,
            int srcProcDefID,
            Models.Domain.Jobs.JobType jt,
            IEnumerable<Models.Domain.Graphing.ProcDefMetric> metrics) {

            // Checks run cheapest first and each shows its own message and stops, so no server
            // call is made for a demo session, an unsupported job type or an empty metric set.
            if (api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IDemoMessageService>().ApplyProcDefMetricsToOther(windowOwner);
                return;
            }

            if (!jt.SupportsCustomMetrics) {
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IProcDefMetricMessageService>().UnsupportedAnalysisType(windowOwner,
                                                                                                            jt);
                return;
            }

            if (!metrics.Any()) {
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IProcDefMetricMessageService>().MetricsRequiredOperation(windowOwner);
                return;
            }


            // The wait service both locks the screen and shows the indicator; the finally block
            // always undoes both, whether the load succeeds, fails or returns early.
            Solletra.Mvvm.Services.IWaitService waitSvc = ServiceContainer.Default.GetRequiredService<Solletra.Mvvm.Services.IWaitService>();
            Models.Domain.Analysis.ProcDefs.SearchProcDef[] searchProcDefs = null;
            try {
                waitSvc.LockScreen();
                waitSvc.ShowIndicator("Loading Analysis Definitions...");
                searchProcDefs = api.GetProcDefsThisCanApplyMetricsTo(srcProcDefID).ToArray();
            } catch (Exception ex) {
                SnTrace.WriteLine(ex);
                // The indicator is hidden before the error message so the message is not shown
                // under it; the finally block hides it again, so HideIndicator runs twice on this
                // path.
                waitSvc.HideIndicator();
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IProcDefMetricMessageService>().
                    UnknownErrorGettingProcDefsThisCanApplyMetricsTo(windowOwner, ex);
                return;
            } finally {
                waitSvc.HideIndicator();
                waitSvc.UnlockScreen();
            }

            // Reached only after a successful load, so searchProcDefs is not null here.
            if (!searchProcDefs.Any()) {
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IProcDefMetricMessageService>().
                    ThereAreNoProcDefsThisCanApplyMetricsTo(windowOwner);
                return;
            }


            Models.Domain.Analysis.ProcDefs.SearchProcDef procDefChosenTo = null;

            using (var dlg = new Win.Jobs.ProcDefs.ProcDefSearchForm()) {
                // Whether by-scan metrics are present is worked out before the filter below drops
                // them, so the search form still learns about them.
                bool hasByScanMetrics = metrics.GetByScanMetrics().Any();

                var ctx = new Win.Jobs.ProcDefs.Contexts.ApplyMetricsToProcDefContext(api.ProcDefGridApi(),
                    searchProcDefs, hasByScanMetrics, windowOwner);
                bool singleSelectMode = true;
                bool modeless = true;
                dlg.LoadContext(ctx, singleSelectMode, modeless);

                // Any result other than OK, including closing the window, leaves the target
                // procdef untouched.
                if (dlg.ShowDialog() != DialogResult.OK) {
                    return;
                }

                procDefChosenTo = dlg.SelectedSearchProcDef;
            }

            if (procDefChosenTo == null) {
                return; // should've been able to select something
            }

            // The filtered copies replace the metrics argument, so only these new rows are saved.
            metrics = metrics
                // Only non by-scan
                .Where(x => !x.UsesByScanNormalization)

                // Only user-supplied values are copied; defaults from src comp will be recreated
                //      by the save of the new metrics
                .Where(x => x.NumMetricValue.IsAvailableValueForProcDef())

                // Copy makes new row with new possibly defauls vales
                .Select(x => Models.Domain.Graphing.ProcDefMetric.NewProcDefMetric(x))
                .ToArray();


            // Same lock, indicator and cleanup pattern as the load above, so a failed save still
            // unlocks the screen.
            try {
                waitSvc.LockScreen();
                waitSvc.ShowIndicator("Applying metrics...");

                api.SaveProcDefMetrics(procDefChosenTo.ID, metrics);
            } catch (Exception ex) {
                SnTrace.WriteLine(ex);
                waitSvc.HideIndicator();
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IProcDefMetricMessageService>().
                    UnknownErrorApplyingMetrics(windowOwner, ex);
                return;
            } finally {
                waitSvc.HideIndicator();
                waitSvc.UnlockScreen();
            }
        }
    }
}
