/*
 * Extends ColorChannelInfo with two independent top and bottom acquisition flags.
 */
namespace VelveVo.ScanTimeEstimation
{
    public class ChemoColorChannelInfo : ColorChannelInfo
    {
        public bool acquireTop;
        public bool acquireBottom;
    }
}
