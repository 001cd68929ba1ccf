/*
 * A small helper builds a channel name for display, adding " Original" when the image sits in a
 * stack with analysis images. The rest defines the bottom-plane phase image of a chemotaxis scan
 * and its type. The type supplies the type code, the file-name fragment, fixed display and
 * preference names, an export factory that builds the image, and the phase-bottom metrics taken
 * from ChemoMetrics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    public static class ChemoImageReuse
    {
        #region for use by ImageTypes having Name:=amended Name, namely: ChemoPhase(Top|Bottom)(Image|ImageType)

        /// <summary>
        /// The normal ctx is GetBlenderImageChannelPointDescribeName(asInStack:true), where false happens when you are not in a stack
        /// </summary>
        public static string GetColorImageDescribePointChannelName(ImageType it, bool inStackWithAnyAlysImages)
        {
            // For example, a type whose FriendlyName is "Phase Bottom" yields "Phase Bottom
            // Original" when the flag is true and "Phase Bottom" when it is false.
            return inStackWithAnyAlysImages
                ? it.FriendlyName + " Original"
                : it.FriendlyName;
        }
        #endregion
    }

    #region Chemo Phase Continued
    [JsonSerializeObject]
    public class ChemoPhaseBottomImage : PhaseBottomImage
    {
        public ChemoPhaseBottomImage(
            IScanVesselImageServices aServices, IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) :
                base(aServices, aIdentifier, new ChemoPhaseBottomImageType(), aRetrySpec, aProcDefImageUseConfig)
        {
        }
        #region ImageType Tunneling

        public ChemoPhaseBottomImageType ImageType => (ChemoPhaseBottomImageType)base.ImageType;
        #endregion
    }

    [JsonSerializeObject]
    public class ChemoPhaseBottomImageType : PhaseBottomImageType, IChemoProducesMetricsImageType
    {
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.ChemoPhaseBottom;

        public override string FileNameImageTypeComponent => "ChemoPhB";

        // JobImageType have their own naming
        public override string FriendlyName => "Phase Bottom";

        // GetBlenderUserPrefKeys...
        public override string UserPrefPrefix => "Chemo Phase Bottom";

        /// <summary>
        /// The export factory ignores the acquisition type, colors and unmix pairs, and it leaves
        /// the use config at its default.
        /// </summary>
        public override IScanVesselImage CreateScanVesselImageForAsSavedExport(IScanVesselImageFactory factory,
            IScanVesselImageStackIdentifier identifier,
            AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes,
            IReadOnlyRetrySpec aRetrySpec) =>
            new ChemoPhaseBottomImage(factory.Services, identifier, aRetrySpec);

        /// <summary>
        /// Picks the bottom phase entry out of the shared chemotaxis metrics object.
        /// </summary>
        public IChannelMetrics GetMyMetrics(ChemoMetrics metrics) => metrics.PhaseBottomMetrics;
    }
    #endregion
}
