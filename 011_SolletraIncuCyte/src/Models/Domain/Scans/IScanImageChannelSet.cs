using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Scans {

    /// <summary>
    /// Bright field is listed in All but left out of Collected.
    /// </summary>
    public interface IScanImageChannelSet {
        ScanBrightFieldImageChannel BrightField { get; }

        ScanPhaseImageChannel Phase { get; }

        ScanColor1ImageChannel Color1 { get; }
        bool Color1Collected { get; }

        ScanColor2ImageChannel Color2 { get; }
        bool Color2Collected { get; }

        ScanColor1ActivityImageChannel Color1Activity { get; }
        bool Color1ActivityCollected { get; }

        IEnumerable<ScanImageChannel> All { get; }

        /// <summary>
        /// All collected channels. Effectively all but BrightField channel.
        /// </summary>
        IEnumerable<ScanImageChannel> Collected { get; }

        /// <summary>
        /// Create only the image objects for all the collected channels. The ImageType information comes from
        /// the acqType (for color intensity), but the image path information comes from f.
        /// </summary>
        /// <param name="f"></param>
        /// <param name="identifier"></param>
        /// <param name="acqT"></param>
        /// <param name="c"></param>
        /// <param name="c1Unmix"></param>
        /// <param name="c2Unmix"></param>
        /// <param name="retrySpec"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        IEnumerable<IScanVesselImage> CreateScanVesselImages(IScanVesselImageFactory f,
            IScanVesselImageStackIdentifier identifier,
            AcquisitionType acqT, Cube c,

            Color1SpectralUnmixingCoefficient c1Unmix, Color2SpectralUnmixingCoefficient c2Unmix,

            IReadOnlyRetrySpec retrySpec
            );

        /// <summary>
        /// Only the collected channels yield image types, resolved against the given cube.
        /// </summary>
        IEnumerable<ScanVesselImageType> CreateCollectedImageTypes(Cube c);
        
        /// <summary>
        /// If both Color1 and Color2 have been collected, this returns true.
        /// </summary>
        bool CollectsDualColor { get; }

        /// <summary>
        /// Each and every image has the same size, so just return one of them.
        /// </summary>
        ImageSize ImageSize { get; }
    }
}
