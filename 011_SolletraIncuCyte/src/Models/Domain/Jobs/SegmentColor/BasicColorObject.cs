/*
 * Holds the measurements of one segmented object in a single-colour analysis: index, pass flag,
 * centroid, area, eccentricity and integrated intensity.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public class BasicColorObject : IBasicColorObject
    {
        public BasicColorObject()
        {
        }

        public BasicColorObject(int aIndex0, bool aPassed, float aCentroidX, float aCentroidY, float aArea,
            float aEccentricity, float aIntegratedIntensity)
        {
            Area = aArea;
            CentroidX = aCentroidX;
            CentroidY = aCentroidY;
            Eccentricity = aEccentricity;
            Index = aIndex0;
            IntegratedIntensity = aIntegratedIntensity;
            Passed = aPassed;
        }

        public int Index { get; set; }

        public bool Passed { get; set; }

        public float CentroidX { get; set; }

        public float CentroidY { get; set; }

        public float Area { get; set; }

        public float Eccentricity { get; set; }

        public float IntegratedIntensity { get; set; }

        public float MeanIntensity
        {
            // Integrated intensity over area: 1,200 over an area of 40 gives 30, and a zero area
            // goes through MetricDivideByZeroBehavior.
            get { return IcMath.MetricDivideByZeroBehavior(IntegratedIntensity, Area); }
        }
    }
}
