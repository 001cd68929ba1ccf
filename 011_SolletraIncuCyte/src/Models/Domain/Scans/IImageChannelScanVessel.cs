using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels;

namespace Solletra.IncuCyte.Models.Domain.Scans {

    /// <summary>
    /// This is the IImageChannelVessel message implemented
    /// by ScanVessel.
    /// </summary>
    public interface IImageChannelScanVessel : IImageChannelVessel {
        /// <summary>
        /// Nullable, so a scan vessel may have no acquisition type code recorded.
        /// </summary>
        AcquisitionTypeCode? AcquisitionTypeCodeValue();
    }
}
