
/*
 * Phase channel state. It adds only constructors to ImageChannelState, each of which copies just
 * the collected flag.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
   public class PhaseImageChannelState : ImageChannelState
    {
      public PhaseImageChannelState()
      {
          
      }

      public PhaseImageChannelState(IPhaseImageChannel val) : base(val)
      {
        
      }

      public PhaseImageChannelState(PhaseImageChannelState val)
        : base(val)
    {
        
    }
  }
}
