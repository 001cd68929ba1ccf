/*
 * Holds low and high calibration values for color display.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvColorDisplayCalibration
    {
        public float Low;
        public float High;
    }
}
