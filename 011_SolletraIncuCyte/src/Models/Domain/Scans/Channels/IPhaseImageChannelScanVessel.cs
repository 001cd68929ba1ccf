/*
 * Phase image channel scan vessel that also reports whether wide mode applies.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    public interface IPhaseImageChannelScanVessel : IImageChannelScanVessel, IImageChannelVessel
    {
        bool WideMode();
    }
}
