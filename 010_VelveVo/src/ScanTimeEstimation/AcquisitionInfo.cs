/*
 * Public-field holder for scan settings; its magnification factor and corrected field-of-view
 * doubles match the GetCorrectedFovImageDimensions arguments.
 */
namespace VelveVo.ScanTimeEstimation
{
    public class AcquisitionInfo
    {
        public bool bWideMode;
        public int nNumWells;
        public int nMagnification;
        public double dblObjMagFactor;
        public double dblCorrectedFOVHeightMM;
        public double dblCorrectedFOVWidthMM;
    }
}
