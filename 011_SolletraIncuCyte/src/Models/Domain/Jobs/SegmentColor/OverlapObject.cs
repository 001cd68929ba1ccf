/*
 * Holds the measurements of one segmented object in an overlap analysis: index, pass flag,
 * centroid, area and an integrated intensity for each of the three fluorescence channels. Each
 * channel's mean intensity is derived by dividing by the object's area.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public class OverlapObject : IOverlapObject
    {
        public OverlapObject()
        {
        }

        /// <summary>
        /// Unlike the metrics constructor, this one takes only integrated intensities, in channel
        /// order from FLR1 to FLR3.
        /// </summary>
        public OverlapObject(int aIndex0, bool aPassed, float aCentroidX, float aCentroidY, float aArea,
            float aFLR1IntegratedIntensity, float aFLR2IntegratedIntensity, float aFLR3IntegratedIntensity)
        {
            Index = aIndex0;
            Passed = aPassed;
            CentroidX = aCentroidX;
            CentroidY = aCentroidY;
            Area = aArea;
            FLR1IntegratedIntensity = aFLR1IntegratedIntensity;
            FLR2IntegratedIntensity = aFLR2IntegratedIntensity;
            FLR3IntegratedIntensity = aFLR3IntegratedIntensity;
        }

        public int Index { get; set; }

        public bool Passed { get; set; }

        public float CentroidX { get; set; }

        public float CentroidY { get; set; }

        public float Area { get; set; }

        public float FLR1IntegratedIntensity { get; set; }

        public float FLR2IntegratedIntensity { get; set; }

        public float FLR3IntegratedIntensity { get; set; }

        public float FLR1MeanIntensity
        {
            // FLR1 integrated intensity over area: 900 over an area of 30 gives 30. A zero area is
            // left to MetricDivideByZeroBehavior, and the same holds for the other two channels.
            get { return IcMath.MetricDivideByZeroBehavior(FLR1IntegratedIntensity, Area); }
        }

        public float FLR2MeanIntensity
        {
            get { return IcMath.MetricDivideByZeroBehavior(FLR2IntegratedIntensity, Area); }
        }

        public float FLR3MeanIntensity
        {
            get { return IcMath.MetricDivideByZeroBehavior(FLR3IntegratedIntensity, Area); }
        }
    }
}
