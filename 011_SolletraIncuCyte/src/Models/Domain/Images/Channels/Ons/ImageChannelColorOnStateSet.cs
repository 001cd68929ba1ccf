using Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  /// <summary>
  /// Mutable counterpart of ImageChannelColorOnSet. It holds one ImageChannelColorOnState per color
  /// slot in an array indexed by the code's ToValue. Each assignment runs Validate with the state's
  /// code, but unlike ColorImageChannelStateSet a null value is stored as null. ToString and
  /// ToImageChannelColorOnSet read .On from Color1 to Color3, so those slots must stay non-null
  /// before either is called.
  /// </summary>
  public class ImageChannelColorOnStateSet : ChannelTypeSetState
  {
    private ImageChannelColorOnState[] _ons;

    public ImageChannelColorOnStateSet()
    {
      // Sized by the count of ColorChannelTypeCode names. Entries beyond C1 to C3 stay null, and
      // All skips them.
      _ons = new ImageChannelColorOnState[System.Enum.GetNames(typeof(ColorChannelTypeCode)).Length];

      // All three slots start with On false and the matching code.
      Color1 = new ImageChannelColorOnState(C1);
      Color2 = new ImageChannelColorOnState(C2);
      Color3 = new ImageChannelColorOnState(C3);
    }

    public ImageChannelColorOnSet ToImageChannelColorOnSet()
    {
      return new ImageChannelColorOnSet(this);
    }

    public ImageChannelColorOnState Color1
    {
      get => this[C1];
      set => this[C1] = value;
    }

    public ImageChannelColorOnState Color2
    {
      get => this[C2];
      set => this[C2] = value;
    }

    public ImageChannelColorOnState Color3
    {
      get => this[C3];
      set => this[C3] = value;
    }

    public ImageChannelColorOnState this[ColorChannelTypeCode code]
    {
      get => _ons[code.ToValue()];
      set
      {
        Validate(value?.ChannelType, code);

        _ons[code.ToValue()] = value;
      }
    }

    public IEnumerable<ImageChannelColorOnState> All
    {
      get
      {
        foreach (var color in _ons)
        {
          if (color == null)
          {
            continue;
          }

          yield return color;
        }
      }
    }

    public IEnumerable<ImageChannelColorOnState> Collected
    {
      get
      {
        // Keeps only the states whose On flag is true.
        return All.Where(c => c.On);
      }
    }

    public override string ToString()
    {
      return $"c1={Color1.On} c2={Color2.On} c3={Color3.On}";
    }
  }
}
