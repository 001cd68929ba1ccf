/*
 * Mutable color flags plus a phase flag. Both constructors create fresh parts, and the copy
 * constructor then copies each flag, so two sets never share objects. ToImageChannelOnSet builds
 * the immutable form from the same four flags.
 */
using Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelOnStateSet
  {
    public ImageChannelColorOnStateSet Colors;
    public ImageChannelOnState Phase;

    public ImageChannelOnStateSet()
    {
      Colors = new ImageChannelColorOnStateSet();
      Phase = new ImageChannelOnState();
    }

    /// <summary>
    /// val, its Colors and Phase, and each of its three color slots must be non-null.
    /// </summary>
    public ImageChannelOnStateSet (ImageChannelOnStateSet val)
    {
      Colors = new ImageChannelColorOnStateSet();
      Phase = new ImageChannelOnState();

      Colors.Color1.On = val.Colors.Color1.On;
      Colors.Color2.On = val.Colors.Color2.On;
      Colors.Color3.On = val.Colors.Color3.On;
      Phase.On = val.Phase.On;
    }

    public ImageChannelOnSet ToImageChannelOnSet()
    {
      var colorSet = new ImageChannelColorOnSet(Colors.Color1.On,Colors.Color2.On,Colors.Color3.On);
      var phase = new ImageChannelOn(Phase.On);

      return new ImageChannelOnSet(colorSet,phase);
    }

    public override string ToString()
    {
      return $"{Colors} ph={Phase.On}";
    }
  }
}
