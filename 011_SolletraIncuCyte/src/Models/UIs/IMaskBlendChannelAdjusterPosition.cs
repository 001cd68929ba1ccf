/*
 * Position of a mask blend adjuster, given as a channel index.
 */
namespace Solletra.IncuCyte.Models.UIs
{
    public interface IMaskBlendChannelAdjusterPosition
    {
        int ChannelIndex { get; }
    }
}
