/*
 * Field-only data for a payload, which the payloads' state constructors convert into their
 * objects.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using Solletra.IncuCyte.Models.Devices.Optics;

    public class ScanVesselImagePayloadState
    {
        public ScanOpticsConfigState OpticsConfig;

        public ScanVesselImageInfoState ImageInfo;

        public string StagePosition;
    }
}
