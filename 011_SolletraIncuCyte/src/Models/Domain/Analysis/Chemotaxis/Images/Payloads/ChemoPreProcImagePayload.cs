/*
 * Extends the lite chemotaxis pre-processing payload with the raw image bytes.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads
{
    public class ChemoPreProcImagePayload : ChemoPreProcImagePayloadLite
    {
        /// <summary>
        /// Rebuilds the optics config and image info from the stored payload state, then chains to
        /// the full constructor.
        /// </summary>
        public ChemoPreProcImagePayload(ScanVesselImagePayloadState aState, byte[] aImageBytes) :
            this(new ScanOpticsConfig(aState.OpticsConfig), new ScanVesselImageInfo(aState.ImageInfo), aState.StagePosition, aImageBytes)
        {
        }

        public ChemoPreProcImagePayload(ScanOpticsConfig aSourceOpticsConfig, ScanVesselImageInfo aSourceImageInfo, string aSourceStagePosition, byte[] aImageBytes)
            : base(aSourceOpticsConfig, aSourceImageInfo, aSourceStagePosition)
        {
            // The byte array is kept as passed, so the payload shares it with the caller.
            ImageBytes = aImageBytes;
        }

        public byte[] ImageBytes { get; private set; }
    }
}
