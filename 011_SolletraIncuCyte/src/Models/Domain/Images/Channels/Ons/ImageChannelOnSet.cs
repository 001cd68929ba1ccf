/*
 * Immutable record of which color channels and phase are on. Each source constructor (schedule or
 * scan channel sets, processing definitions, selections, data vessels, channel state sets) reduces
 * its source to three color flags and one phase flag. Bright field is not included here.
 * ToImageChannelOnStateSet converts the flags into the mutable state form.
 */
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelOnSet
  {
    public ImageChannelColorOnSet Colors { get; private set; }
    public ImageChannelOn Phase { get; private set; }

    /// <summary>
    /// Builds new color and phase objects, so the copy shares no objects with val.
    /// </summary>
    public ImageChannelOnSet(ImageChannelOnSet val) : this(new ImageChannelColorOnSet(val.Colors) ,new ImageChannelOn(val.Phase))
    {
    }

    /// <summary>
    /// Stores the given references as they are. AnyOn and ToString dereference both, so neither may
    /// be null.
    /// </summary>
    public ImageChannelOnSet(ImageChannelColorOnSet colors, ImageChannelOn phase)
    {
      Colors = colors;
      Phase = phase;
    }

    public ImageChannelOnSet(IScheduleImageChannelSet val) : 
      this(new ImageChannelColorOnSet(val.Colors.Color1Collected, 
           val.Colors.Color2Collected, 
           val.Colors.Color3Collected),
           new ImageChannelOn(val.Phase.GetCollected()))
    {
    }

    public ImageChannelOnSet(IScanImageChannelSet val) :
      this(new ImageChannelColorOnSet(val.Colors.Color1Collected,
           val.Colors.Color2Collected,
           val.Colors.Color3Collected),
           new ImageChannelOn(val.Phase.GetCollected()))
    {
    }

    public ImageChannelOnSet(ProcDef val) : this(new ImageChannelColorOnSet(val.AnalyzesColor1,val.AnalyzesColor2,val.AnalyzesColor3), new ImageChannelOn(val.AnalyzesPhase))
    {
    }

    public ImageChannelOnSet(BasicChannelSelections sel) : this(new ImageChannelColorOnSet(sel.C1Yes,sel.C2Yes,sel.C3Yes),new ImageChannelOn(sel.PhaseYes))
    {
    }

    public ImageChannelOnSet(IDataVessel val) : this(new ImageChannelColorOnSet(val.Color1On,val.Color2On,val.Color3On),new ImageChannelOn(val.PhaseOn))
    {
    }

    /// <summary>
    /// The color slots of a ColorImageChannelStateSet are never null, so only channels,
    /// channels.Colors and channels.Phase must be non-null.
    /// </summary>
    public ImageChannelOnSet(ImageChannelStateSet channels) : this(new ImageChannelColorOnSet(
                                                                     channels.Colors.Color1.Collected,
                                                                     channels.Colors.Color2.Collected,
                                                                     channels.Colors.Color3.Collected
                                                                     ),
                                                                   new ImageChannelOn(channels.Phase.Collected))
    {
    }

    public ImageChannelOnStateSet ToImageChannelOnStateSet()
    {
      // The nested initializers set On on the objects that the ImageChannelOnStateSet constructor
      // already created, rather than replacing them. They therefore rely on that constructor
      // filling Colors, Phase and each color slot.
      return new ImageChannelOnStateSet()
      {
        Colors =
        {
          Color1 = {On = this.Colors.Color1.On},
          Color2 = {On = this.Colors.Color2.On},
          Color3 = {On = this.Colors.Color3.On},
        },
        Phase =
        {
          On = this.Phase.On
        }
      };
    }

    public bool AnyOn()
    {
      // For example, all colors off and phase on gives true.
      return (Colors.AnyOn() || Phase.On);
    }

    public override string ToString()
    {
      // For example, "c1=False c2=True c3=False ph=True".
      return $"{Colors} ph={Phase.On}";
    }
  }
}
