/*
 * Brightfield form of ImageChannelState that adds no members; its three constructors pass a blank
 * start, a copy source or a brightfield channel straight to the base.
 */
using Solletra.IncuCyte.Models.Domain.Scans.Channels;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
    public class BrightFieldImageChannelState : ImageChannelState
    {
        public BrightFieldImageChannelState() : base() { }
        public BrightFieldImageChannelState(BrightFieldImageChannelState val) : base(val) { }
        public BrightFieldImageChannelState(IBrightFieldImageChannel val) : base(val) { }
    }
}
