/*
 * Public-field channel settings with no validation; ChemoColorChannelInfo adds two flags to them.
 */
namespace VelveVo.ScanTimeEstimation
{
    public class ColorChannelInfo
    {
        public int lamp;
        public int acquisitionTime_ms;
        public int frameCount;
        public double focusOffset_um;
    }
}
