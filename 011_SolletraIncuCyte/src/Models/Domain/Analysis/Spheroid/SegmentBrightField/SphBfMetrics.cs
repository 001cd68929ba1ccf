/*
 * Holds the aggregate metrics for one bright-field channel. Totals, counts, per-colour mean
 * intensities and largest-object values are stored, either through the full constructor or through
 * the setters. Per-object means, mean summed intensity and mean area are recomputed from those
 * stored values on every read, so they always follow the latest totals. The copy constructor
 * passes on only the stored values and lets the copy derive the rest.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
    /// <summary>
    /// Union container class holding all metrics that could possibly be derived from each channel where an "Object" may exist.
    /// </summary>
    public class SphBfMetrics : ISphBfMetrics, IChannelMetrics
    {
        /// <summary>
        /// Backing store for ProcessedArea_umSq. The setter wraps the value in ImageAreaMicronsSq
        /// and the getter returns its Value, so reads give back whatever that type holds. After the
        /// parameterless constructor the field keeps its default until the setter runs.
        /// </summary>
        private ImageAreaMicronsSq _processedArea_umSq;
        
        /// <summary>
        /// Leaves every stored metric at its default so the values can be assigned afterwards
        /// through the setters.
        /// </summary>
        public SphBfMetrics() { }
        /// <summary>
        /// Callers pass arguments by position in this order: the colour totals, then the
        /// largest-object colour values, then count, largest area, eccentricity, processed area,
        /// total area and bright-field intensity. Almost every parameter is a float, so swapping
        /// two still compiles. The largest-object "IntegratedIntensity" arguments go into the
        /// LargestObject...TotalIntegratedIntensity properties.
        /// </summary>
        public SphBfMetrics(
            float aColor1MeanIntensity,
            float aColor1TotalIntegratedIntensity_au,
            float aColor2MeanIntensity,
            float aColor2TotalIntegratedIntensity_au,
            float aColor3MeanIntensity,
            float aColor3TotalIntegratedIntensity_au,
            float aLargestObjectColor1MeanIntensity,
            float aLargestObjectColor1IntegratedIntensity_au,
            float aLargestObjectColor2MeanIntensity,
            float aLargestObjectColor2IntegratedIntensity_au,
            float aLargestObjectColor3MeanIntensity,
            float aLargestObjectColor3IntegratedIntensity_au,
            int aCount,
            float aLargestObjectArea,
            float aMeanEccentricity,
            float aProcessedArea_umSq,
            float aTotalArea_umSq, float aBrightfieldIntensity)
        {
            Color1MeanIntensity = aColor1MeanIntensity;
            Color1TotalIntegratedIntensity = aColor1TotalIntegratedIntensity_au;
            
            Color2MeanIntensity = aColor2MeanIntensity;
            Color2TotalIntegratedIntensity = aColor2TotalIntegratedIntensity_au;

            Color3MeanIntensity = aColor3MeanIntensity;
            Color3TotalIntegratedIntensity = aColor3TotalIntegratedIntensity_au;

            Count = aCount;
            LargestObjectArea = aLargestObjectArea;

            LargestObjectColor1MeanIntensity = aLargestObjectColor1MeanIntensity;
            LargestObjectColor1TotalIntegratedIntensity = aLargestObjectColor1IntegratedIntensity_au;

            LargestObjectColor2MeanIntensity = aLargestObjectColor2MeanIntensity;
            LargestObjectColor2TotalIntegratedIntensity = aLargestObjectColor2IntegratedIntensity_au;

            LargestObjectColor3MeanIntensity = aLargestObjectColor3MeanIntensity;
            LargestObjectColor3TotalIntegratedIntensity = aLargestObjectColor3IntegratedIntensity_au;

            MeanEccentricity = aMeanEccentricity;
            ProcessedArea_umSq = aProcessedArea_umSq;
            TotalArea_umSq = aTotalArea_umSq;

            BrightfieldIntensity = aBrightfieldIntensity;
        }

        /// <summary>
        /// Copies by passing the source's stored values through the positional constructor. The
        /// source's derived values are not copied; this instance recomputes them from the copied
        /// totals, count and area.
        /// </summary>
        public SphBfMetrics(ISphBfMetrics m)
            : this(m.Color1MeanIntensity, m.Color1TotalIntegratedIntensity, m.Color2MeanIntensity, m.Color2TotalIntegratedIntensity, m.Color3MeanIntensity, m.Color3TotalIntegratedIntensity, m.LargestObjectColor1MeanIntensity, m.LargestObjectColor1TotalIntegratedIntensity, m.LargestObjectColor2MeanIntensity, m.LargestObjectColor2TotalIntegratedIntensity, m.LargestObjectColor3MeanIntensity, m.LargestObjectColor3TotalIntegratedIntensity, m.Count, m.LargestObjectArea, m.MeanEccentricity, m.ProcessedArea_umSq, m.TotalArea_umSq, m.BrightfieldIntensity)
        { }

        /// <summary>
        /// Here each colour's mean intensity is a stored value, not one computed from the total.
        /// </summary>
        public float Color1MeanIntensity { get; set; }
        /// <summary>
        /// The mean per object is the colour total divided by Count. For example, a total of 600
        /// with a Count of 3 gives 200.
        /// </summary>
        public float Color1MeanIntegratedIntensity { get { return this.Calc_CoincidentColor_MeanIntegratedIntensity(Color1TotalIntegratedIntensity); } }
        public float Color1TotalIntegratedIntensity { get; set; }
        /// <summary>
        /// The mean summed intensity is the colour total divided by TotalArea_umSq, not by the
        /// processed area. For example, 600 over 1,200 µm² gives 0.5.
        /// </summary>
        public float Color1MeanSummedIntensity { get { return this.Calc_CoincidentColor_MeanSummedIntensity(Color1TotalIntegratedIntensity); } }

        public float Color2MeanIntensity { get; set; }
        public float Color2MeanIntegratedIntensity { get { return this.Calc_CoincidentColor_MeanIntegratedIntensity(Color2TotalIntegratedIntensity); } }
        public float Color2TotalIntegratedIntensity { get; set; }
        public float Color2MeanSummedIntensity { get { return this.Calc_CoincidentColor_MeanSummedIntensity(Color2TotalIntegratedIntensity); } }

        public float Color3MeanIntensity { get; set; }
        public float Color3MeanIntegratedIntensity { get { return this.Calc_CoincidentColor_MeanIntegratedIntensity(Color3TotalIntegratedIntensity); } }
        public float Color3TotalIntegratedIntensity { get; set; }
        public float Color3MeanSummedIntensity { get { return this.Calc_CoincidentColor_MeanSummedIntensity(Color3TotalIntegratedIntensity); } }

        public int Count { get; set; }
        public float LargestObjectArea { get; set; }


        public float LargestObjectColor1MeanIntensity { get; set; }
        public float LargestObjectColor1TotalIntegratedIntensity { get; set; }
        
        public float LargestObjectColor2MeanIntensity { get; set; }
        public float LargestObjectColor2TotalIntegratedIntensity { get; set; }

        public float LargestObjectColor3MeanIntensity { get; set; }
        public float LargestObjectColor3TotalIntegratedIntensity { get; set; }

        /// <summary>
        /// The mean area is the total area divided by Count. For example, 1,200 µm² over 3 objects
        /// gives 400.
        /// </summary>
        public float MeanArea { get { return IcMath.MetricDivideByZeroBehavior( TotalArea_umSq, Count); } }
        public float MeanEccentricity { get; set; }

        public float ProcessedArea_umSq { get { return _processedArea_umSq.Value; } set { _processedArea_umSq = new ImageAreaMicronsSq(value); } }
        public float TotalArea_umSq { get; set; }
        public float BrightfieldIntensity { get; set; }
        

        /// <summary>
        /// Shared by all three colours, and divides by the object count. What a zero count yields
        /// is decided by IcMath.MetricDivideByZeroBehavior.
        /// </summary>
        private float Calc_CoincidentColor_MeanIntegratedIntensity(float totalIntegratedIntensity)
        {
            return IcMath.MetricDivideByZeroBehavior(totalIntegratedIntensity, Count);
        }

        /// <summary>
        /// Shared by all three colours, and divides by the total object area. What a zero area
        /// yields is decided by IcMath.MetricDivideByZeroBehavior.
        /// </summary>
        private float Calc_CoincidentColor_MeanSummedIntensity(float totalIntegratedIntensity)
        {
            return IcMath.MetricDivideByZeroBehavior(totalIntegratedIntensity, TotalArea_umSq);
        }
    }
}
