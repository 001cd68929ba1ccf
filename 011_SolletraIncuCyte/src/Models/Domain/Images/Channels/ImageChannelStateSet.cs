/*
 * Mutable channel settings for one vessel: a color set, a phase state and a bright-field state,
 * all held as public fields. It builds schedule and scan channel sets from a VesselState. Both
 * conversion methods read channel states from v_st.Channels, not from this instance's fields. All
 * and Collected list the phase state first, then bright field if asked for and present, then the
 * color states.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
  public class ImageChannelStateSet
  {
    public ColorImageChannelStateSet Colors;
    public PhaseImageChannelState Phase;
    public BrightFieldImageChannelState BrightField;

    /// <summary>
    /// Leaves BrightField null, so All never yields it for a state set built this way.
    /// </summary>
    public ImageChannelStateSet(IScheduleImageChannelSet val)
    {
      Colors = new ColorImageChannelStateSet(val?.Colors);
      Phase = new PhaseImageChannelState(val?.Phase);
    }

    public ImageChannelStateSet(ImageChannelStateSet val)
    {
      Colors = new ColorImageChannelStateSet(val?.Colors);
      Phase = new PhaseImageChannelState(val?.Phase);
      // A null val gives default parts: Colors gets three uncollected states and Phase gets
      // Collected false.
      BrightField = new BrightFieldImageChannelState(val?.BrightField);

    }

    public ImageChannelStateSet()
    {
      
      // All three parts are non-null.
      Colors = new ColorImageChannelStateSet();
      Phase = new PhaseImageChannelState();
      BrightField = new BrightFieldImageChannelState();
    }

    public ScheduleImageChannelSet ToScheduleImageChannelSet(VesselState v_st, ScheduleVessel v)
    {
      // The schedule set carries only phase and colors, so no bright-field setting reaches it.
      var phase = new SchedulePhaseImageChannel(v,v_st.Channels.Phase);

      // Each slot is paired with the ColorChannelType of its own code, so C1's state becomes the
      // C1 channel.
      var colors = new ScheduleColorImageChannelSet(
        v_st.Channels.Colors.Color1?.ToScheduleColorImageChannel(v, ColorChannelTypeCode.C1.ToColorChannelType()),
        v_st.Channels.Colors.Color2?.ToScheduleColorImageChannel(v, ColorChannelTypeCode.C2.ToColorChannelType()),
        v_st.Channels.Colors.Color3?.ToScheduleColorImageChannel(v, ColorChannelTypeCode.C3.ToColorChannelType()));

      return new ScheduleImageChannelSet(phase,colors);
    }

    public ScanImageChannelSet ToScanImageChannelSet(VesselState v_st, ScanVessel v)
    {
      var phase = new ScanPhaseImageChannel(v_st.Channels.Phase,v);

      // The bright-field channel is created only when the vessel's acquisition type collects
      // brightfield. Otherwise null is passed on.
      var brightField = v_st.AcquisitionType.ToAcquisitionType().CollectsBrightfield ? new ScanBrightFieldImageChannel(v_st.Channels.BrightField, v) : null;

      var colors = new ScanColorImageChannelSet(
        v_st.Channels.Colors.Color1?.ToScanColorImageChannel(v,ColorChannelTypeCode.C1.ToColorChannelType()),
        v_st.Channels.Colors.Color2?.ToScanColorImageChannel(v,ColorChannelTypeCode.C2.ToColorChannelType()),
        v_st.Channels.Colors.Color3?.ToScanColorImageChannel(v,ColorChannelTypeCode.C3.ToColorChannelType()));

      var size = new ImageSize(v_st.ImageSize);

      return new ScanImageChannelSet(phase,brightField,colors,size);
    }

    /// <summary>
    /// Bright field is yielded only when both includeBrightField is true and BrightField is set.
    /// </summary>
    public IEnumerable<ImageChannelState> All(bool includeBrightField)
    {
      yield return Phase;

      if (BrightField != null && includeBrightField)
      {
        yield return BrightField;
      }

      foreach(var c in Colors.All)
      {
        yield return c;
      }
    }

    public IEnumerable<ImageChannelState> Collected(bool includeBrightField)
    {
      // For example, with phase collected, bright field excluded and only C2 collected, this
      // yields the phase state and the C2 state.
      return this.All(includeBrightField).Where(c=>c.Collected);
    }
  }
}
