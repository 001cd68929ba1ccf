/*
 * Carries the source optics configuration, image info and stage position of a chemotaxis
 * pre-processing image, without the pixel data.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads
{
    public class ChemoPreProcImagePayloadLite
    {
        /// <summary>
        /// Builds the domain objects from the stored state and passes them to the main constructor,
        /// so the null checks run for both construction paths.
        /// </summary>
        public ChemoPreProcImagePayloadLite(ScanVesselImagePayloadState aState) :
            this(new ScanOpticsConfig(aState.OpticsConfig), new ScanVesselImageInfo(aState.ImageInfo), aState.StagePosition)
        {}

        public ChemoPreProcImagePayloadLite(ScanOpticsConfig aOpticsConfig, ScanVesselImageInfo aImageInfo, string aStagePosition)
        {
            SnAssert.NotNull(aOpticsConfig, aImageInfo, aStagePosition, aImageInfo);
            
            SourceOpticsConfig = aOpticsConfig;
            SourceImageInfo = aImageInfo;
            SourceStagePosition = aStagePosition;
        }

        public ScanOpticsConfig SourceOpticsConfig { get; private set; }
        public ScanVesselImageInfo SourceImageInfo { get; private set; }
        public string SourceStagePosition { get; private set; }
    }
}
