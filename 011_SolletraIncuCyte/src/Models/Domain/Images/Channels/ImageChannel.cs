/*
 * Base class for a channel attached to a vessel. It holds the vessel, the channel type and a
 * collected flag. The flag lives in a private field marked JsonProperty so that Newtonsoft.Json
 * serializes it, and the protected JsonConstructor lets the serializer create instances.
 * Subclasses change the flag only through SetCollectedProtected. GetImageTypes asks the vessel's
 * acquisition type which image types this channel type produces.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
  public abstract class ImageChannel
  {
    [JsonProperty] private bool _Collected;

    public IImageChannelVessel Vessel { get; private set; }

    public ImageChannelType ChannelType { get; private set; }

    #region object initialization

    [JsonConstructor]
    protected ImageChannel()
    {
    }

    protected ImageChannel(
      ImageChannelState aState,
      IImageChannelVessel aVessel,
      ImageChannelType aBasicImageChannelType)
    {
      SnAssert.NotNull(aState, aVessel, aBasicImageChannelType);

      Vessel = aVessel;
      ChannelType = aBasicImageChannelType;
      // Only the collected flag is taken from the state. The other state settings belong to
      // subclasses.
      _Collected = aState.Collected;
    }

    #endregion

    public IEnumerable<ScanVesselImageType> GetImageTypes()
    {
      return Vessel.AcquisitionType().GetImageTypes(this.ChannelType);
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
      // A null channel counts as not collected.
      return ch != null && ch.GetCollected();
    }

    public ImageChannelOn ToImageChannelOn()
    {
      // The result carries the collected flag alone, with no channel type.
      var v = new ImageChannelOn(this.GetCollected());

      return v;
    }
  }
}
