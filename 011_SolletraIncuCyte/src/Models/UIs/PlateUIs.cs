/*
 * Four IMaskBlendChannelAdjusterPosition types that each return a constant ChannelIndex. The
 * numbered ones return one less than the number in their name, so Channel3 gives 2, and the
 * keep-out type returns 0.
 */
namespace Solletra.IncuCyte.Models.UIs
{
    public class MaskBlendChannel3AdjusterType : IMaskBlendChannelAdjusterPosition
    {
        public int ChannelIndex => 2;
    }

    public class MaskBlendChannel4AdjusterType : IMaskBlendChannelAdjusterPosition
    {
        public int ChannelIndex => 3;
    }

    public class MaskBlendChannel5AdjusterType : IMaskBlendChannelAdjusterPosition
    {
        public int ChannelIndex => 4;
    }

    public class KeepoutMaskBlendChannelAdjusterType : IMaskBlendChannelAdjusterPosition
    {
        public int ChannelIndex => 0;
    }
}
