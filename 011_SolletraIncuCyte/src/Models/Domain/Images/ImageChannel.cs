/*
 * Tracks whether an image channel was collected, both as a live ImageChannel tied to a vessel and
 * a channel type, and as plain state classes for storage. An ImageChannel is filled either by
 * Json.NET through the parameterless constructor and the private field, or from an
 * ImageChannelState. The state classes copy the flag back out of channel interfaces, and the color
 * states also copy acquisition settings. The static Create helpers turn a null channel into a null
 * state instead of throwing.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images
{
  /// <summary>
  /// This object is a reference to the state of an image channel ... for a particular scan... ???
  /// </summary>
  public abstract class ImageChannel
  {
    /// <summary>
    /// Json.NET uses this constructor. It sets nothing itself, so the collected flag comes only
    /// from the [JsonProperty] field.
    /// </summary>
    [JsonConstructor]
    protected ImageChannel()
    {
    }

    [JsonProperty]
    private bool _Collected;

    protected ImageChannel(ImageChannelState aState, IImageChannelVessel aVessel, 
                           BasicImageChannelType aBasicImageChannelType)
    {
      // All three arguments must be non-null. Only the collected flag is copied from the state.
      SnAssert.NotNull(aState, aVessel, aBasicImageChannelType);
      Vessel = aVessel;
      ChannelType = aBasicImageChannelType;
      _Collected = aState.Collected;
    }

    public IImageChannelVessel Vessel { get; private set; }

    public BasicImageChannelType ChannelType { get; private set; }

    public IEnumerable<ScanVesselImageType> GetImageTypes(Cube c)
    {
      // Chemotaxis dual-plane vessels get the dual-plane image types, and every other acquisition
      // type gets the single-plane ones.
      if (Vessel.AcquisitionType().IsChemoDualPlaneHACK)
      {
        return ChannelType.GetChemoDualPlaneImageTypes(c);
      }
      else
      {
        return ChannelType.GetSinglePlaneImageTypes(c);
      }
    }

    public bool GetCollected()
    {
      return _Collected;
    }

    protected void SetCollectedProtected(bool value)
    {
      _Collected = value;
    }

    public static bool IsCollected(ScanImageChannel ch)
    {
      // A null channel counts as not collected instead of throwing.
      return ch != null && ch.GetCollected();
    }
  }

  public abstract class ImageChannelState
  {
    public ImageChannelState()
    {
    }

    public ImageChannelState(IImageChannel aChannel)
    {
      Collected = aChannel.GetCollected();
    }

    public bool Collected { get; set; }
  }

  public class BrightFieldImageChannelState : ImageChannelState
  {
    public BrightFieldImageChannelState()
    {
    }

    public BrightFieldImageChannelState(IBrightFieldImageChannel aChannel)
      : base(aChannel)
    {
    }
  }

  public class PhaseImageChannelState : ImageChannelState
  {
    public PhaseImageChannelState()
    {
    }

    public PhaseImageChannelState(IPhaseImageChannel aChannel)
      : base(aChannel)
    {
    }
  }

  public class ColorImageChannelState : ImageChannelState
  {
    /// <summary>
    /// Returns null for a null channel, so an absent color channel maps straight to an absent
    /// state.
    /// </summary>
    public static ColorImageChannelState Create(IColorImageChannel aChannel)
    {
      if (aChannel != null)
      {
        return new ColorImageChannelState(aChannel);
      }
      return null;
    }

    public ColorImageChannelState()
    {
    }

    public ColorImageChannelState(IColorImageChannel aChannel)
      : base(aChannel)
    {
      // The other fields are filled only for a collected channel. An uncollected channel leaves
      // ColorName null and the three integers at 0.
      Collected = aChannel.GetCollected();

      if (Collected)
      {
        AcquisitionTime = aChannel.GetAcquisitionTime();
        ColorName = aChannel.ColorName;
        StareTime = aChannel.GetStareTime();
        FrameCount = aChannel.GetFrameCount();
      }
    }

    public string ColorName { get; set; }

    public int AcquisitionTime { get; set; }

    public int StareTime { get; set; }

    public int FrameCount { get; set; }
  }

  public class ColorActivityImageChannelState : ColorImageChannelState
  {
    public static ColorActivityImageChannelState Create(IColorActivityImageChannel aChannel)
    {
      if (aChannel != null)
      {
        return new ColorActivityImageChannelState(aChannel);
      }
      return null;
    }

    public ColorActivityImageChannelState()
    {
    }

    public ColorActivityImageChannelState(IColorActivityImageChannel aChannel)
      : base(aChannel)
    {
    }
  }
}
