/*
 * Keeps one ColorImageChannelState per color slot in an array indexed by the slot code's ToValue,
 * and exposes slots C1, C2 and C3 as Color1, Color2 and Color3. Every write goes through the
 * indexer setter. The setter calls Validate with the state's ChannelType and replaces a null value
 * with a fresh uncollected state for that slot. As a result, Color1 to Color3 are never null after
 * construction.
 */
using Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
  public class ColorImageChannelStateSet : ChannelTypeSetState
  {
    private ColorImageChannelState[] _colors ;

    public ColorImageChannelStateSet(ColorImageChannelState c1, ColorImageChannelState c2, ColorImageChannelState c3)
    {
      // The array is sized by the count of ColorChannelTypeCode names, which also includes a
      // non-color code such as Uninitialized. Entries that no property fills stay null, and All
      // skips them.
      _colors = new ColorImageChannelState[System.Enum.GetNames(typeof(ColorChannelTypeCode)).Length];

      // Assigning through the property runs the indexer's Validate. A missing argument becomes an
      // uncollected state carrying its own slot code.
      Color1 = c1 ?? new ColorImageChannelState(C1);
      Color2 = c2 ?? new ColorImageChannelState(C2);
      Color3 = c3 ?? new ColorImageChannelState(C3);
    }

    /// <summary>
    /// Each schedule channel that is absent becomes null here and then a default uncollected state
    /// in the main constructor.
    /// </summary>
    public ColorImageChannelStateSet(IScheduleColorImageChannelSet val) : this(val?.Color1?.ToColorImageChannelState(),val?.Color2?.ToColorImageChannelState(), val?.Color3?.ToColorImageChannelState())
    {
    }

    /// <summary>
    /// Uses Copy rather than the ColorImageChannelState copy constructor. A null source set gives
    /// three fresh uncollected states.
    /// </summary>
    public ColorImageChannelStateSet(ColorImageChannelStateSet val) : this(Copy(val?.Color1),Copy(val?.Color2),Copy(val?.Color3))
    {
    }

    /// <summary>
    /// Produces three uncollected states, one for each of C1, C2 and C3.
    /// </summary>
    public ColorImageChannelStateSet() : this((ColorImageChannelState)null, null, null)
    {
    }

    public ColorImageChannelState Color1
    {
      get => this[C1];
      set => this[C1] = value;
    }

    public ColorImageChannelState Color2
    {
      get => this[C2];
      set => this[C2] = value;
    }

    public ColorImageChannelState Color3
    {
      get => this[C3];
      set => this[C3] = value;
    }

    public ColorImageChannelState this[ColorChannelTypeCode code]
    {
      get => _colors[code.ToValue()];
      set
      {
        Validate(value?.ChannelType, code);

        // Assigning null resets the slot to an uncollected default for that code instead of
        // clearing it.
        _colors[code.ToValue()] = value ?? new ColorImageChannelState(code);
      }
    }

    public IEnumerable<ColorImageChannelState> All
    {
      get
      {
        foreach (var color in _colors)
        {
          if (color == null)
          {
            continue;
          }

          yield return color;
        }
      }
    }

    public IEnumerable<ColorImageChannelState> Collected
    {
      get
      {
        // Keeps only the states whose Collected flag is true, in array order.
        return All.Where(c=>c.Collected);
      }
    }

    /// <summary>
    /// Copies every setting, an uncollected channel's name and timings included, so the new set
    /// shares no state with the set it was copied from.
    /// </summary>
    private static ColorImageChannelState Copy(ColorImageChannelState val)
    {
      return val == null ? null : new ColorImageChannelState
      {
        Collected = val.Collected,
        ColorName = val.ColorName,
        AcquisitionTime = val.AcquisitionTime,
        StareTime = val.StareTime,
        FrameCount = val.FrameCount,
        ChannelType = val.ChannelType
      };
    }
  }
}
