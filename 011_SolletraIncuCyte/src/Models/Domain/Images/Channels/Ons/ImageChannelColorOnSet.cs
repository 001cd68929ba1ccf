using System.Collections.Generic;
using Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  /// <summary>
  /// Immutable set of on/off flags for the color slots C1 to C3. It is indexed by a
  /// ColorChannelType through that type's Code. The setters are private, so slots are filled only
  /// by the constructors, each of which goes through the indexer's Validate. The copy constructors
  /// copy only the three flags and need a non-null source whose three slots are non-null.
  /// </summary>
  public class ImageChannelColorOnSet : ChannelTypeSet
  {
    private ImageChannelColorOn[] _ons;

    public ImageChannelColorOnSet(bool c1, bool c2, bool c3)
    {
      // Sized by the count of ColorChannelTypeCode names, so slots that no property fills stay
      // null. AnyOn and All skip those null slots.
      _ons = new ImageChannelColorOn[System.Enum.GetNames(typeof(ColorChannelTypeCode)).Length];

      Color1 = new ImageChannelColorOn(C1, c1);
      Color2 = new ImageChannelColorOn(C2, c2);
      Color3 = new ImageChannelColorOn(C3, c3);
    }

    /// <summary>
    /// Reads .On from each slot, so the state set's Color1 to Color3 must not be null.
    /// </summary>
    public ImageChannelColorOnSet(ImageChannelColorOnStateSet val) : this(val.Color1.On, val.Color2.On, val.Color3.On)
    {
    }

    public ImageChannelColorOnSet(ImageChannelColorOnSet val) : this(val.Color1.On,val.Color2.On,val.Color3.On)
    {
    }

    public ImageChannelColorOn Color1
    {
      get => this[C1];
      private set => this[C1] = value;
    }

    public ImageChannelColorOn Color2
    {
      get => this[C2];
      private set => this[C2] = value;
    }

    public ImageChannelColorOn Color3
    {
      get => this[C3];
      private set => this[C3] = value;
    }

    public ImageChannelColorOn this[ColorChannelType val]
    {
      get
      {
        return _ons[val.Code.ToValue()];
      }
      private set
      {
        // Validate receives the flag's own channel type and the slot it is being stored in.
        Validate(value?.ChannelType, val);

        _ons[val.Code.ToValue()] = value;
      }
    }

    public bool AnyOn()
    {
      // Ignores null slots. For example, flags false, true, false give true.
      return _ons.Where(o => o != null && o.On).Any();
    }

    public IEnumerable<ImageChannelColorOn> All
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

    public IEnumerable<ImageChannelColorOn> Collected
    {
      get
      {
        return All.Where(c=>c.On);
      }
    }

    public override string ToString()
    {
      // For example, flags true, false, false give "c1=True c2=False c3=False".
      return $"c1={Color1.On} c2={Color2.On} c3={Color3.On}";
    }
  }
}
