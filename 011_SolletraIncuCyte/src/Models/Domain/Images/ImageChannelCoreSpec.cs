/*
 * Reduces an image channel to whether it is on. The flag comes from a stored state, a scan channel
 * or a schedule channel.
 */
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Images
{
  public abstract class ImageChannelCoreSpec
  {
    protected ImageChannelCoreSpec(bool aOn)
    {
      On = aOn;
    }

    public bool On { get; private set; }
  }

  public class PhaseChannelCoreSpec : ImageChannelCoreSpec
  {
    /// <summary>
    /// The static Create overloads return null for null input, while the constructors read their
    /// argument directly.
    /// </summary>
    public static PhaseChannelCoreSpec Create(PhaseChannelCoreSpecState aState)
    {
      if (aState == null)
      {
        return null;
      }

      return new PhaseChannelCoreSpec(aState);
    }

    public static PhaseChannelCoreSpec Create(ScanPhaseImageChannel ch)
    {
      if (ch == null)
      {
        return null;
      }

      // For a scan channel, On equals its collected flag.
      return new PhaseChannelCoreSpec(ch.GetCollected());
    }

    public PhaseChannelCoreSpec(bool aOn)
      : base(aOn)
    { }

    public PhaseChannelCoreSpec(PhaseChannelCoreSpecState aState)
      : this(aState.On)
    { }

    public PhaseChannelCoreSpec(ScanPhaseImageChannel ch)
      : this(ch.GetCollected())
    { }

    /// <summary>
    /// A schedule channel maps the same way, through its collected flag.
    /// </summary>
    public PhaseChannelCoreSpec(SchedulePhaseImageChannel ch)
      : this(ch.GetCollected())
    { }
  }

  public abstract class ColorChannelCoreSpec : ImageChannelCoreSpec
  {
    protected ColorChannelCoreSpec(bool aOn)
      : base(aOn)
    { }
  }
}
