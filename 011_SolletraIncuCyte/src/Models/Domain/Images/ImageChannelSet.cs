/*
 * Groups a vessel's image channels, most of them optional. It answers which channels are present,
 * which are collected, and whether there is any fluorescence to describe.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Collections;

namespace Solletra.IncuCyte.Models.Domain.Images
{
  public class ImageChannelSet : IImageChannelSet
  {
    #region Image Channels

    public IBrightFieldImageChannel BrightField { get; set; }

    public IPhaseImageChannel Phase { get; set; }

    public IColor1ImageChannel Color1 { get; set; }

    /// <summary>
    /// Null-safe: a missing channel reads as not collected, and the two flags below work the same
    /// way.
    /// </summary>
    public bool Color1Collected 
    {
      get
      {
        return Color1 != null && Color1.GetCollected();
      }
    }

    public IColor1ActivityImageChannel Color1Activity { get; set; }

    public bool Color1ActivityCollected 
    {
      get
      {
        return Color1Activity != null && Color1Activity.GetCollected();
      }
    }

    public IColor2ImageChannel Color2 { get; set; }

    public bool Color2Collected
    {
      get
      {
        return Color2 != null && Color2.GetCollected();
      }
    }

    #endregion

    public IEnumerable<IImageChannel> All
    {
      get
      {
        // Phase is always yielded, even when null. The others are yielded only when set, in the
        // order BrightField, Color1, Color2, Color1Activity.
        yield return Phase;

        if (BrightField != null) yield return BrightField;
        if (Color1 != null) yield return Color1;
        if (Color2 != null) yield return Color2;
        if (Color1Activity != null) yield return Color1Activity;
      }
    }

    public IEnumerable<IImageChannel> Collected
    {
      // A lazy filter over All that is re-evaluated on each enumeration, so later property changes
      // show up.
      get { return All.Where(ic => ic.GetCollected()); }
    }

    public DescriptivePair ColorChannelDescriptions()
    {
      List<IColorImageChannel> colorChannels = new List<IColorImageChannel>();
      if (Color1 != null)
      {
        colorChannels.Add(Color1);
      }
      if (Color2 != null)
      {
        colorChannels.Add(Color2);
      }

      // Only Color1 and Color2 count here. A set holding just Color1Activity returns null.
      if (!colorChannels.Any())
      {
        return null;
      }

      DescriptivePair pair = new DescriptivePair();
      pair.Short = "Fluorescence Properties";
      if (colorChannels.Any())
      {
        pair.Long = "Standard Fluorescence Images";
      }
      else
      {
        throw new UnexpectedCaseException();
      }

      return pair;
    }
  }
}
