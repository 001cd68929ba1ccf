/*
 * Holds per-image tube measurements for the angiogenesis tube channel, together with the processed
 * image area. The measurements are cell area, mean width uniformity, branch points, network count,
 * tube length and tube area. Ratios and densities are derived from them on every read rather than
 * stored. Each division goes through IcMath.MetricDivideByZeroBehavior, so zero networks, zero
 * length or zero area follow that helper's rule instead of a plain division.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
    public class AngTubeMetrics : ChannelMetrics, IAngTubeMetrics
    {
        private AngTubeMetrics()
        {
        }

        public AngTubeMetrics(float aCellArea_umSq, float aMeanWidthUniformity, int aBranchPointCount, int aNetworkCount, float aTubeLength_um, float aTubeArea_umSq, float aProcessedArea_umSq)
        {
            CellArea_umSq = aCellArea_umSq;
            MeanWidthUniformity = aMeanWidthUniformity;
            BranchPointCount = aBranchPointCount;
            NetworkCount = aNetworkCount;
            TubeLength_um = aTubeLength_um;
            TubeArea_umSq = aTubeArea_umSq;
            ProcessedArea_umSq = aProcessedArea_umSq;
        }

        public float CellArea_umSq { get; set; }
        public float MeanWidthUniformity { get; set; }
        public float TubeLength_um { get; set; }
        public float TubeArea_umSq { get; set; }

        /// <summary>
        /// NetworkCount is stored in the base class Count, so the base count and this property are
        /// one value.
        /// </summary>
        public int NetworkCount
        {
            get
            {
                return Count;
            }
            set
            {
                Count = value;
            }
        }

        public int BranchPointCount { get; set; }

        /// <summary>
        /// The area is wrapped in ImageAreaMicronsSq so the densities can convert it with
        /// ToArea_mmSq, while the getter returns the stored micron value.
        /// </summary>
        private ImageAreaMicronsSq _processedArea_umSq;
        public float ProcessedArea_umSq
        {
            get
            {
                return _processedArea_umSq.Value;
            }
            set
            {
                _processedArea_umSq = new ImageAreaMicronsSq(value);
            }
        }

        /// <summary>
        /// Gives average network length in millimetres. For example, 12 mm of total tube over 4
        /// networks gives 3.
        /// </summary>
        public float MeanNetworkLength_mm
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(IcMath.UmToMm(TubeLength_um), NetworkCount);
            }
        }

        /// <summary>
        /// Divides tube area by tube length, both in microns, to give a width in microns. For
        /// example, 6000 µm² over 3000 µm gives 2.
        /// </summary>
        public float NominalTubeWidth_um
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(TubeArea_umSq, TubeLength_um);
            }
        }

        /// <summary>
        /// Converts the processed area from square microns to mm² before dividing, so the count is
        /// per square millimetre.
        /// </summary>
        public float NetworkCount_perMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(NetworkCount, _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        public float BranchPointCount_perMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(BranchPointCount, _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        public float TubeLength_mmPerMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(IcMath.UmToMm(TubeLength_um), _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        /// <summary>
        /// Converts both areas to mm², so the result is a unitless fraction of processed area. For
        /// example, 0.5 mm² of tube over 2 mm² gives 0.25.
        /// </summary>
        public float TubeArea_mmSqPerMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(IcMath.UmSqToMmSq(TubeArea_umSq), _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        /// <summary>
        /// Same unitless area fraction as the tube area, but for cell area.
        /// </summary>
        public float CellArea_mmSqPerMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(IcMath.UmSqToMmSq(CellArea_umSq), _processedArea_umSq.ToArea_mmSq().Value);
            }
        }
    }
}
