/*
 * Phase channel for the bottom plane of dual-plane chemotaxis. It narrows the inherited analysis
 * and mask checks to ChemoDualPlaneProcDef, reports IsTop as false and routes chemotaxis metrics
 * and objects to the bottom-plane members. Its metrics are normalized against the top Phase
 * channel.
 */
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class PhaseBottomAlysChannelType : PhaseAlysChannelType
    {
        #region IAllImageAlysChannelType Members

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.PhaseBottom; }
        }

        public override string FriendlyName
        {
            // The display name is whatever PhaseAlysChannelType returns, followed by " Bottom".
            get { return base.FriendlyName + " Bottom"; }
        }

        #endregion

        #region IPhaseAlysChannelType Members

        public override bool IsAnalyzed(ProcDef pd)
        {
            // Both conditions must hold: for any ProcDef that is not a ChemoDualPlaneProcDef this
            // returns false, even when the base check passes.
            return base.IsAnalyzed(pd) && pd is ChemoDualPlaneProcDef;
        }

        public override bool MakesMask(ProcDef pd)
        {
            return base.MakesMask(pd) && pd is ChemoDualPlaneProcDef;
        }

        public override bool IsTop
        {
            get { return false; }
        }

        #endregion

        #region Overrides of PhaseAlysChannelType

        public override IPhaseMetricsEditable GetChemoMetrics(JobTasks tasks)
        {
            return tasks.ChemoPhaseBottomMetrics;
        }

        public override string ChemoObjectsTableName
        {
            get { return "ChemoPhaseBottomObjects"; }
        }

        /// <summary>
        /// Points at the top Phase channel, whereas the color channels name themselves as their own
        /// partner.
        /// </summary>
        public override AlysChannelType ChemoTopPartnerForMetricNormalizationToTop
        {
            get { return AlysChannelTypeCode.Phase.ToAlysChannelType(); }
        }

        #endregion
    }
}
