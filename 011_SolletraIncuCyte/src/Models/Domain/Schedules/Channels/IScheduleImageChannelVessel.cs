/*
 * Schedule-side image channel vessel that adds its image rules, a wide-mode query and an
 * immutables-on flag.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Channels
{
  public interface IScheduleImageChannelVessel : IImageChannelVessel
  {
      IScheduleImageRules Rules { get; }
      bool WideMode();
      bool ImmutablesOn { get; }
  }
}
