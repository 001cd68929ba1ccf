/*
 * Pairs an overlap channel type with its overlap engine definition, which may be null;
 * OverlapEngDefSet stores these pairs.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

    public class OverlapEngDefChannel
    {
        public OverlapEngDefChannel(OverlapChannelType channelType, OverlapEngDef overlapEngDef)
        {
            this.ChannelType = channelType;
            this.OverlapEngDef = overlapEngDef;
        }

        public OverlapChannelType ChannelType { get; private set; }

        public OverlapEngDef OverlapEngDef { get; private set; }
    }
}
