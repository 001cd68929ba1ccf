/*
 * Defines the top-plane phase image of a chemotaxis scan and its type. The image binds a new
 * ChemoPhaseTopImageType at construction. The type supplies the type code, the file-name fragment,
 * fixed display and preference names, an export factory that builds the image from the factory's
 * services, and the phase-top metrics taken from ChemoMetrics.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    public class ChemoPhaseTopImage : PhaseTopImage
    {
        public ChemoPhaseTopImage(IScanVesselImageServices aServices, IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec, ProcDefImageUseConfig aProcDefImageUseConfig = null) : 
            base(aServices, aIdentifier, new ChemoPhaseTopImageType(), aRetrySpec, aProcDefImageUseConfig)
        {
        }
        #region ImageType Tunneling

        /// <summary>
        /// Holds because the constructor passes a ChemoPhaseTopImageType to the base.
        /// </summary>
        public ChemoPhaseTopImageType ImageType => (ChemoPhaseTopImageType) base.ImageType;
        #endregion

    }

    /// <summary>
    /// Used getting scanned into AlysJobPayloads
    /// </summary>
    [JsonSerializeObject]
    public class ChemoPhaseTopImageType : PhaseTopImageType, IChemoProducesMetricsImageType
    {
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.ChemoPhaseTop;

        public override string FileNameImageTypeComponent => "ChemoPhT";

        // JobImageType have their own naming
        public override string FriendlyName => "Phase Top";

        // GetBlenderUserPrefKeys...
        public override string UserPrefPrefix => "Chemo Phase Top";

        /// <summary>
        /// Acquisition type, colors and unmix pairs are ignored; the image gets its default use
        /// config.
        /// </summary>
        public override IScanVesselImage CreateScanVesselImageForAsSavedExport(IScanVesselImageFactory factory,
            IScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes,
            IReadOnlyRetrySpec aRetrySpec) =>
            new ChemoPhaseTopImage(factory.Services, identifier, aRetrySpec);

        /// <summary>
        /// Picks the top phase entry out of the shared chemotaxis metrics object.
        /// </summary>
        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics) => metrics.PhaseTopMetrics;
    }
}
