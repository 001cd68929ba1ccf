
/*
 * Marks the first mask blend channel adjuster, mapped to index 0.
 */
namespace Solletra.IncuCyte.Models.UIs
{
  public class MaskBlendChannel1AdjusterType : IMaskBlendChannelAdjusterPosition
  {
    public int ChannelIndex => 0;
  }
}
