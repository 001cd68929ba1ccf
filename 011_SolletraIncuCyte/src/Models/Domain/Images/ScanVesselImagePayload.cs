/*
 * Extends the light payload with the raw image bytes, which are stored without a null check. The
 * state constructor converts its optics and info states the same way the light payload does.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using Solletra.IncuCyte.Drawing;
    using Solletra.IncuCyte.Models.Devices.Optics;

    public class ScanVesselImagePayload : ScanVesselImagePayloadLite
    {
        public ScanVesselImagePayload(ScanVesselImagePayloadState aState, byte[] aImageBytes) :
            this(new ScanOpticsConfig(aState.OpticsConfig), new ScanVesselImageInfo(aState.ImageInfo), aState.StagePosition, aImageBytes)
        {
        }

        public ScanVesselImagePayload(ScanOpticsConfig aOpticsConfig, ScanVesselImageInfo aImageInfo, string aStagePosition, byte[] aImageBytes) :
            base(aOpticsConfig, aImageInfo, aStagePosition)
        {
            ImageBytes = aImageBytes;
        }
        
        public byte[] ImageBytes
        {
            get;
            private set;
        }
    }
}
