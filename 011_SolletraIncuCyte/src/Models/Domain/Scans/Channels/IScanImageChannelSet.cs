/*
 * Groups a scan's image channels into bright field, phase and a color channel set, with sequences
 * of every channel and of only the collected ones, plus the shared image size. It also produces
 * the scan vessel image types and builds scan vessel images for as-saved export. That export call
 * takes an image factory, a stack identifier, the acquisition type, a cube, color unmix pairs and
 * retry settings.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IO;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    public interface IScanImageChannelSet
    {
        ScanBrightFieldImageChannel BrightField { get; }
        ScanPhaseImageChannel Phase { get; }

        IScanColorImageChannelSet Colors { get; }

        IEnumerable<ScanImageChannel> All { get; }
        IEnumerable<ScanImageChannel> Collected { get; }

        IEnumerable<IScanVesselImage> CreateScanVesselImagesForAsSavedExport(IScanVesselImageFactory f,
                                                                              IScanVesselImageStackIdentifier identifier,
                                                                              AcquisitionType acqT,
                                                                              Cube c,
                                                                              IEnumerable<VesselUnmixPair> unmixes,
                                                                              IReadOnlyRetrySpec retrySpec);


        IEnumerable<ScanVesselImageType> CreateScanVesselImageTypes();

        ImageSize ImageSize { get; }
    }
}
