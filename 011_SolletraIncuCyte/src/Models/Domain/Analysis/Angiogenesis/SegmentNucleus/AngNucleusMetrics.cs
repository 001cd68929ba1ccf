/*
 * Holds per-image nucleus counts and tube measurements for the angiogenesis nucleus channel and
 * derives densities and ratios from them. Lengths and areas are stored in microns. Each derived
 * property divides through IcMath.MetricDivideByZeroBehavior, so a zero processed area or a zero
 * tube nucleus count follows that helper's rule instead of a plain division.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus
{
    public class AngNucleusMetrics : ChannelMetrics, IAngNucleusMetrics
    {
        private AngNucleusMetrics()
        {
        }

        public AngNucleusMetrics(int aNucleusCount, int aTubeNucleusCount, int networkCount, float tubeLength_um, float tubeArea_umSq, 
										 float aProcessedArea_umSq)
        {
            NucleusCount = aNucleusCount;
            TubeNucleusCount = aTubeNucleusCount;
            NetworkCount = networkCount;    
			TubeLength_um = tubeLength_um;
			TubeArea_umSq = tubeArea_umSq;
			ProcessedArea_umSq = aProcessedArea_umSq;
        }

		public float TubeArea_umSq { get; set; }

		/// <summary>
		/// NucleusCount is stored in the base class Count, so setting either one changes both.
		/// </summary>
		public int NucleusCount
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
        public int TubeNucleusCount { get; set; }
        public int NetworkCount { get; set; }
		public float TubeLength_um { get; set; }

		private ImageAreaMicronsSq _processedArea_umSq;
		/// <summary>
		/// The area is wrapped in ImageAreaMicronsSq so the densities can call its ToArea_mmSq
		/// conversion, while the getter hands back the stored micron value.
		/// </summary>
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
        /// Counts nuclei not on tubes per square millimetre of processed area as NucleusCount minus
        /// TubeNucleusCount, divided by the area in mm². For example, 120 nuclei with 80 on tubes
        /// over 2 mm² gives 20.
        /// </summary>
        public float NonTubeNucleusCount_perMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(NucleusCount - TubeNucleusCount, _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        /// <summary>
        /// Gives tube length in millimetres per tube nucleus. For example, a TubeLength_mm of 5
        /// over 10 tube nuclei gives 0.5.
        /// </summary>
        public float TubeLengthPerTubeNuclei
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(TubeLength_mm, TubeNucleusCount);
            }
        }

        public float NucleusCount_perMmSq
        {
            get
            {
                // Uses the same processed-area denominator as the other densities, so all three
                // per-mm² values share one area.
                return IcMath.MetricDivideByZeroBehavior(NucleusCount, _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        public float TubeNucleusCount_perMmSq
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(TubeNucleusCount, _processedArea_umSq.ToArea_mmSq().Value);
            }
        }

        public float TubeLength_mm
        {
            get
            {
                return IcMath.UmToMm(TubeLength_um);
            }
        }

		public float TubeArea_mmSq
		{
			get
			{
				return IcMath.UmSqToMmSq(TubeArea_umSq);
			}
		}
	}
}
