/*
 * Public-field vessel description holding a circular flag, two dimensions, a type ID and a
 * well-to-well distance.
 */
namespace VelveVo.ScanTimeEstimation
{
    public class VesselInfo
    {
        public bool bCircular;
        public double dblSorWDimWidthOrRadius_mm;
        public double dblSorWDimHeight_mm;
        public int nVesselTypeID;
        public double dblWell2WellDist;
    }
}
