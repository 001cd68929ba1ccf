
/*
 * Marks the second mask blend channel adjuster, mapped to index 1.
 */
namespace Solletra.IncuCyte.Models.UIs
{
  public class MaskBlendChannel2AdjusterType : IMaskBlendChannelAdjusterPosition
  {
    public int ChannelIndex => 1;
  }
}
