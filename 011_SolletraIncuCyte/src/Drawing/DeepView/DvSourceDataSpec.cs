/*
 * Pairs a source tile spec with the channel ID it feeds. Both are public fields set by the
 * constructor.
 */
using System;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvSourceDataSpec
    {
        public DvSourceTileSpec SourceTileSpec;
        public UInt32 ChannelID;

        public DvSourceDataSpec(DvSourceTileSpec sourceTileSpec, UInt32 channelID)
        {
            SourceTileSpec = sourceTileSpec;
            ChannelID = channelID;
        }
    }
}
