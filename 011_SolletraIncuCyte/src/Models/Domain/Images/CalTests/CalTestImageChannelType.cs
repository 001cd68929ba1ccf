/*
 * Two channel types give the phase and color calibration-test images their type code, a
 * description text and the cube color each one reads. The phase type has no cube color, and the
 * color type takes the first color of the cube it is passed.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public class CalTestPhaseImageChannelType : ICalTestImageChannelType
    {
        public CalTestImageTypeCode ImageType { get { return CalTestImageTypeCode.CalTestPhase; } }

        public string Description()
        {
            return "CalTest-Phase";
        }

        public CubeColor CubeColor(Cube c)
        {
            // Phase images use no fluorescence cube color, so this returns null whatever cube is
            // passed.
            return null;
        }
    }

    public class CalTestColorImageChannelType : ICalTestImageChannelType
    {
        public CalTestImageTypeCode ImageType { get { return CalTestImageTypeCode.CalTestColor; } }

        public string Description()
        {
            return "CalTest-Color1";
        }

        public CubeColor CubeColor(Cube c)
        {
            return c.Color1;
        }
    }
}
