/*
 * Brightfield variant for invading cells. It keeps the inherited constructor, object-name field
 * and sealed spheroid lookups, and changes only the code, name, ProcDef flag and metric channel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class InvadingCellsBrightFieldAlysChannelType : BrightFieldAlysChannelType
    {
        #region IAllImageAlysChannelType Members

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.InvadingCellsBrightfield; }
        }

        public override string FriendlyName
        {
            get { return "Invading Cells Brightfield"; }
        }

        #endregion

        #region IPhaseAlysChannelType Members

        public override bool IsAnalyzed(ProcDef pd)
        {
            return pd.AnalyzesInvadingCellsBrightField;
        }

        #endregion

        #region Overrides of BrightFieldAlysChannelType

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.InvadingCellBrightfield; }
        }

        /// <summary>
        /// Overriding this one property makes the inherited sealed GetMetrics and GetObjects query
        /// the invading-cell object mask instead of the brightfield mask.
        /// </summary>
        public override JobImageTypeCode SphJobImageTypeCode
        {
            get { return JobImageTypeCode.SphInvadingCellObjectMask; }
        }

        #endregion
    }
}
