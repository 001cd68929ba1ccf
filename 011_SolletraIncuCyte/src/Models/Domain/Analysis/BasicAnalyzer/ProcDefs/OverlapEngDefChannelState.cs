/*
 * Saved form of one overlap channel: its channel type code and the saved state of its overlap
 * engine definition. OverlapEngDefSet rebuilds a channel from each entry.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

    public class OverlapEngDefChannelState
    {
        public OverlapEngDefState OverlapEngDef;
        public OverlapChannelTypeCode ChannelType;

        public OverlapEngDefChannelState()
        {
        }

        public OverlapEngDefChannelState(OverlapChannelTypeCode channelTypeCode, OverlapEngDefState overlapEngDefState)
        {
            this.ChannelType = channelTypeCode;
            this.OverlapEngDef = overlapEngDefState;
        }
    }
}
