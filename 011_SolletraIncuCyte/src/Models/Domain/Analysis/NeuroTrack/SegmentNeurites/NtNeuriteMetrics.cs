/*
 * Holds the raw neurite measurements for one image and derives densities from them on each read.
 * The raw values are fit score, neurite length in µm, branch point count, cell count, cell area in
 * µm² and processed area. Each per-mm² value divides a raw quantity, converted to mm or mm² where
 * needed, by the processed area in mm². Each per-cell value divides two of those densities, so the
 * area cancels out. Every division goes through IcMath.MetricDivideByZeroBehavior, which decides
 * the result when the denominator is zero.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites
{
	public class NtNeuriteMetrics : INtNeuriteMetrics, INtNeuriteMetricsState, IChannelMetrics
	{
		private ImageAreaMicronsSq _processedArea_umSq;
		private NtNeuriteMetrics()
		{
		}

		public NtNeuriteMetrics(float aFitScore, float aNeuriteLength_um, int aBranchPointCount, int aCellCount, float aCellArea_umSq, float processedArea_umSq)
		{
			FitScore = aFitScore;
			NeuriteLength_um = aNeuriteLength_um;
			BranchPointCount = aBranchPointCount;
			CellCount = aCellCount;
			CellArea_umSq = aCellArea_umSq;
			ProcessedArea_umSq = processedArea_umSq;
		}

		/// <summary>
		/// Copies every value of the state object, including the processed area, through the value
		/// constructor.
		/// </summary>
		public NtNeuriteMetrics(INtNeuriteMetricsState source) :
			this(source.FitScore, source.NeuriteLength_um, source.BranchPointCount, source.CellCount, source.CellArea_umSq, source.ProcessedArea_umSq)
		{
		}

		/// <summary>
		/// Returns null for a null source instead of failing in the copy constructor.
		/// </summary>
		public static NtNeuriteMetrics Create(INtNeuriteMetricsState source)
		{
			return source != null ? new NtNeuriteMetrics(source) : null;
		}

		public float FitScore { get; set; }
		public float CellArea_umSq { get; set; }
		public float ProcessedArea_umSq { get => _processedArea_umSq.Value; set => _processedArea_umSq = new ImageAreaMicronsSq(value); }
		public float NeuriteLength_um { get; set; }
		public int BranchPointCount { get; set; }
		public int CellCount { get; set; }

		public int Count => CellCount;

		/// <summary>
		/// Example: 10 mm of neurite and 50 cells over 2 mm² give 5 mm/mm² and 25 per mm². The
		/// ratio is then 0.2 mm per cell, the same as 10 / 50.
		/// </summary>
		public float NeuriteLengthPerCellCount => IcMath.MetricDivideByZeroBehavior(NeuriteLength_mmPerMmSq, CellCount_perMmSq);
		public float NeuriteLengthPerCellArea => IcMath.MetricDivideByZeroBehavior(NeuriteLength_mmPerMmSq, CellArea_mmSqPerMmSq);
		public float BranchPointCountPerCellCount => IcMath.MetricDivideByZeroBehavior(BranchPointCount_perMmSq, CellCount_perMmSq);
		public float BranchPointCountPerCellArea => IcMath.MetricDivideByZeroBehavior(BranchPointCount_perMmSq, CellArea_mmSqPerMmSq);
		public float NeuriteLength_mmPerMmSq => IcMath.MetricDivideByZeroBehavior(NeuriteLength_mm, _processedArea_umSq.ToArea_mmSq().Value);
		public float BranchPointCount_perMmSq => IcMath.MetricDivideByZeroBehavior(BranchPointCount, _processedArea_umSq.ToArea_mmSq().Value);
		public float CellCount_perMmSq => IcMath.MetricDivideByZeroBehavior(CellCount, _processedArea_umSq.ToArea_mmSq().Value);
		public float CellArea_mmSqPerMmSq => IcMath.MetricDivideByZeroBehavior(CellArea_mmSq, _processedArea_umSq.ToArea_mmSq().Value);
		public float CellArea_mmSq => CellArea_umSq.UmSqToMmSq();
		public float NeuriteLength_mm => NeuriteLength_um.UmToMm();
	}
}
