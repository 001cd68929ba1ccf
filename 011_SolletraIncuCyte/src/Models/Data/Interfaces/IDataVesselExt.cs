/*
 * Extends IDataVessel with read-only convenience members. These report which channels are
 * collected, a channel count, scan-date and deletion checks, and an asserted channel image size.
 */
namespace Solletra.IncuCyte.Models.Data.Interfaces
{
    using Models.Domain.Images;

    public interface IDataVesselExt : IDataVessel
    {
        bool CollectsPhase { get; }

        bool CollectsColor1 { get; }

        bool CollectsColor2 { get; }

        bool CollectsColor3 { get; }

        int ChannelCount { get; }

        bool HasFirstAndLastScanDateTime { get; }

        bool IsDeleted { get; }

        ImageSize GetAssertedChannelSize();
    }
}
