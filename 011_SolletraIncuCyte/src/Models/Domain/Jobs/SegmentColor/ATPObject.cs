/*
 * Holds the measurements of one segmented object in an ATP analysis and derives ratios from them.
 * The constructor stores the index, pass flag, centroid, area, eccentricity and both integrated
 * intensities. The derived properties divide those values through
 * IcMath.MetricDivideByZeroBehavior.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public class ATPObject : IATPObject
    {
        public ATPObject()
        {
        }

        public ATPObject(int aIndex0, bool aPassed, float aCentroidX, float aCentroidY, float aArea, float aEccentricity,
            float aFretIntegratedIntensity, float aAcceptorIntegratedIntensity)
        {
            Area = aArea;
            CentroidX = aCentroidX;
            CentroidY = aCentroidY;
            Eccentricity = aEccentricity;
            Index = aIndex0;
            FretIntegratedIntensity = aFretIntegratedIntensity;
            AcceptorIntegratedIntensity = aAcceptorIntegratedIntensity;
            Passed = aPassed;
        }

        public int Index { get; set; }

        public bool Passed { get; set; }

        public float CentroidX { get; set; }

        public float CentroidY { get; set; }

        public float Area { get; set; }

        public float Eccentricity { get; set; }

        public float FretIntegratedIntensity { get; set; }

        public float AcceptorIntegratedIntensity { get; set; }


        public float FretRatio
        {
            // FRET integrated intensity over acceptor integrated intensity; for example, 600 over
            // 300 gives 2.
            get { return IcMath.MetricDivideByZeroBehavior(FretIntegratedIntensity, AcceptorIntegratedIntensity); }
        }

        public float FretMeanIntensity
        {
            // Integrated intensity divided by area gives the mean per unit area; a zero area is
            // left to MetricDivideByZeroBehavior.
            get { return IcMath.MetricDivideByZeroBehavior(FretIntegratedIntensity, Area); }
        }

        public float AcceptorMeanIntensity
        {
            get { return IcMath.MetricDivideByZeroBehavior(AcceptorIntegratedIntensity, Area); }
        }
    }
}
