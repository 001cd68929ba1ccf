/*
 * An immutable payload holding an optics config, image info and stage position. It is built either
 * from objects directly or from a ScanVesselImagePayloadState. The state constructor wraps the
 * state's optics and info parts in new ScanOpticsConfig and ScanVesselImageInfo objects.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using Solletra.IncuCyte.Models.Devices.Optics;

    public class ScanVesselImagePayloadLite
    {
        public ScanVesselImagePayloadLite(ScanVesselImagePayloadState aState) :
            this(new ScanOpticsConfig(aState.OpticsConfig), new ScanVesselImageInfo(aState.ImageInfo), aState.StagePosition)
        {
        }

        public ScanVesselImagePayloadLite(ScanOpticsConfig aOpticsConfig, ScanVesselImageInfo aImageInfo, string aStagePosition)
        {
            // All three values must be non-null, so a null stage position is rejected here.
            Solletra.SnAssert.NotNull(aOpticsConfig, aImageInfo, aStagePosition, aImageInfo);
            OpticsConfig = aOpticsConfig;
            ImageInfo = aImageInfo;
            StagePosition = aStagePosition;
        }

        public ScanOpticsConfig OpticsConfig
        {
            get;
            private set;
        }

        public ScanVesselImageInfo ImageInfo
        {
            get;
            private set;
        }

        public string StagePosition
        {
            get;
            private set;
        }
    }
}
