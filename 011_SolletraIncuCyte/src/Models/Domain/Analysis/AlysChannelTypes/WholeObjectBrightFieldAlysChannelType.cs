/*
 * Brightfield variant for the whole object. It keeps the inherited constructor, object-name field
 * and sealed spheroid lookups, and changes only the code, name, ProcDef flag and metric channel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class WholeObjectBrightFieldAlysChannelType : BrightFieldAlysChannelType
    {
        #region IAllImageAlysChannelType Members

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.WholeObjectBrightfield; }
        }

        public override string FriendlyName
        {
            get { return "Whole Spheroid Brightfield"; }
        }

        #endregion

        #region IPhaseAlysChannelType Members

        public override bool IsAnalyzed(ProcDef pd)
        {
            return pd.AnalyzesWholeObjectBrightField;
        }

        #endregion

        #region Overrides of BrightFieldAlysChannelType

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.WholeObjectBrightfield; }
        }

        /// <summary>
        /// This override alone sends the inherited sealed GetMetrics and GetObjects to the
        /// whole-object mask.
        /// </summary>
        public override JobImageTypeCode SphJobImageTypeCode
        {
            get { return JobImageTypeCode.SphWholeObjectMask; }
        }

        #endregion
    }
}
