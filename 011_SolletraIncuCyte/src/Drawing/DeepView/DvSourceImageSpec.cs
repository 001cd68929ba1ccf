/*
 * Pairs a DeepView image ID with a channel ID. Both are public fields the constructor sets.
 */
using System;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvSourceImageSpec
    {
        public DvImageID ImageID;
        public UInt32 ChannelID;

        public DvSourceImageSpec(DvImageID imageID, UInt32 channelID)
        {
            ImageID = imageID;
            ChannelID = channelID;
        }
    }
}
