/*
 * Holds one color channel's settings: whether it is collected, its color name, acquisition time,
 * stare time, frame count and which color slot it fills. It converts these settings into schedule
 * or scan channel objects. Every constructor except the two short ones passes through the
 * six-argument constructor. That constructor always records the slot but keeps the name and
 * timings only when the channel is collected.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
  public class ColorImageChannelState : ImageChannelState, IGetColorChannelTypeCode
  {
    public string ColorName { get; set; }

    public int AcquisitionTime { get; set; }

    public int StareTime { get; set; }

    public int FrameCount { get; set; }

    public ColorChannelTypeCode ChannelType { get; set; }
    
    public ColorImageChannelState()
    {
      
    }

    public ColorImageChannelState(ColorChannelTypeCode code)
    {
      ChannelType = code;
    }

    /// <summary>
    /// Acquisition details are read only for collected channels; otherwise they keep their defaults.
    /// </summary>
    public ColorImageChannelState(IColorImageChannel aChannel)
      : this(aChannel.GetCollected(), aChannel.GetAcquisitionTime(), aChannel.ColorName, aChannel.GetStareTime(), aChannel.GetFrameCount(), aChannel.ChannelType.CodeColor)
    {
    }

    /// <summary>
    /// A null source gives an uncollected state whose ChannelType is the enum's default value. A
    /// non-null uncollected source loses its name and timings, because the six-argument constructor
    /// drops them.
    /// </summary>
    public ColorImageChannelState(ColorImageChannelState val) : this(val?.Collected, val?.AcquisitionTime, val?.ColorName, val?.StareTime, val?.FrameCount, val?.ChannelType)
    {
    }
    
    public ColorImageChannelState(
      bool? collected,
      int? acquisitionTime, 
      string colorName, 
      int? stareTime, 
      int? frameCount, 
      ColorChannelTypeCode? channelType) : base(collected)
    {
      ChannelType = channelType.GetValueOrDefault();

      // For an uncollected channel, ColorName stays null and the three timings stay 0, whatever
      // values were passed in.
      if (!Collected)
      {
        return;
      }

      // Missing timings become 0. For example, collected true with stareTime null gives StareTime
      // 0.
      AcquisitionTime = acquisitionTime ?? 0;
      ColorName = colorName;
      StareTime = stareTime ?? 0;
      FrameCount = frameCount ?? 0;
    }

    public ScheduleColorImageChannel ToScheduleColorImageChannel(IScheduleImageChannelVessel v, ColorChannelType channel)
    {
      return new ScheduleColorImageChannel(v,this,channel);
    }

    public ScanColorImageChannel ToScanColorImageChannel(IColorImageChannelScanVessel v, ColorChannelType channel)
    {
      return new ScanColorImageChannel(this, v, channel);
    }
  }
}
