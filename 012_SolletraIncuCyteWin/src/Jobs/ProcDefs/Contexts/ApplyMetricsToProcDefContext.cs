/*
 * Drives the processing-definition grid when the user picks a definition to apply metrics to. The
 * grid shows only the candidate list fixed at construction, has no action button and leaves the
 * toolbar buttons untouched. Double-clicking a row runs confirmation prompts, and the select
 * callback runs only if the user accepts each one. Column layout is saved and loaded under its own
 * user-preference key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.XtraBars;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    public class ApplyMetricsToProcDefContext : ProcDefContext
    {
        private readonly SearchProcDef[] Candidates;
        private readonly bool HasByScanMetrics;
        private readonly object MessageWindowOwner;

        public ApplyMetricsToProcDefContext(
            IProcDefGridApi api,
            IEnumerable<SearchProcDef> candidates,
            bool hasByScanMetrics,
            object messageWindowOwner)
            : base(api)
        {
            SnAssert.NotNull(candidates);
            // ToArray takes a snapshot, so the caller's sequence is enumerated once and later
            // changes to it don't alter the grid's rows.
            Candidates = candidates.ToArray();
            HasByScanMetrics = hasByScanMetrics;
            MessageWindowOwner = messageWindowOwner;
        }

        public override IEnumerable<SearchProcDef> GetSearchProcDefs()
        {
            return Candidates;
        }

        public override bool HasActionButton => false;

        public override ProcDefOperationStatus Action_DoubleClick(Func<ProcDefOperationStatus> editProcDef,
            Action selectProcDef)
        {
            var statusMsgSkip = false;

            // The overwrite prompt always comes first; declining it means the by-scan prompt is
            // never shown.
            if (!ServiceContainer.Default.GetRequiredService<IProcDefMetricMessageService>()
                .ContinueAndAnyExistingMetricsOverwritten(MessageWindowOwner))
            {
                statusMsgSkip = true;
            }

            // The second prompt appears only when the caller reported by-scan metrics.
            if (!statusMsgSkip && HasByScanMetrics)
            {
                if (!ServiceContainer.Default.GetRequiredService<IProcDefMetricMessageService>()
                    .ContinueAndRemoveByScanMetrics(MessageWindowOwner))
                {
                    statusMsgSkip = true;
                }
            }

            if (!statusMsgSkip)
            {
                // Select the given procdef.
                selectProcDef?.Invoke();
            }

            // Success is returned whether or not the user declined, and editProcDef is never
            // called here.
            return ProcDefOperationStatus.Success;
        }

        public override void LoadColumnLayout(CustomGridView g)
        {
            g.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ApplyMetricsToProcDefs,
                Api.UserPrefs());
        }

        public override void SaveColumnLayout(CustomGridView g)
        {
            g.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ApplyMetricsToProcDefs,
                Api.UserPrefs());
        }

        /// <summary>
        /// The body is empty, so the buttons keep whatever state they already had for this grid.
        /// </summary>
        public override void ManageActionsForPermissionLevelAndJobType(BarButtonItem edit, BarButtonItem rename,
            BarButtonItem saveCopy, BarButtonItem saveReadOnlyCopy, BarButtonItem export, SearchProcDef spd)
        {
        }
    }
}
