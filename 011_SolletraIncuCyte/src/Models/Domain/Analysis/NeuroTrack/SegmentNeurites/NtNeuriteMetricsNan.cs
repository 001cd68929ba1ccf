/*
 * An INtNeuriteMetrics that reports an empty result: Count, BranchPointCount and CellCount return
 * 0, and every Single measure returns NaN.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites
{
	public class NtNeuriteMetricsNan : INtNeuriteMetrics
	{
		/// <summary>
		/// Int32 can't hold NaN, so the counts report zero, and these alone can't tell a missing
		/// result from a real zero count.
		/// </summary>
		public Int32	Count
		{
			get{ return 0; }
		}

		public Single	FitScore
		{
			get{ return Single.NaN; }
		}
		public Single	CellArea_umSq
		{
			get{ return Single.NaN; }
		}
		public Single	ProcessedArea_umSq
		{
			get{ return Single.NaN; }
		}
		public Single	NeuriteLength_um
		{
			get{ return Single.NaN; }
		}
		public Int32	BranchPointCount
		{
			get{ return 0; }
		}
		public Int32	CellCount
		{
			get{ return 0; }
		}
		/// <summary>
		/// The ratios return NaN directly, and no division is done, so nothing here computes 0
		/// divided by 0.
		/// </summary>
		public Single	NeuriteLengthPerCellCount
		{
			get{ return Single.NaN; }
		}
		public Single	NeuriteLengthPerCellArea
		{
			get{ return Single.NaN; }
		}
		public Single	BranchPointCountPerCellCount
		{
			get{ return Single.NaN; }
		}
		public Single	BranchPointCountPerCellArea
		{
			get{ return Single.NaN; }
		}

		/// <summary>
		/// The millimetre-based values follow the same rule and each returns NaN.
		/// </summary>
		public Single	NeuriteLength_mmPerMmSq
		{
			get{ return Single.NaN; }
		}
		public Single	BranchPointCount_perMmSq
		{
			get{ return Single.NaN; }
		}
		public Single	CellCount_perMmSq
		{
			get{ return Single.NaN; }
		}
		public Single	CellArea_mmSqPerMmSq
		{
			get{ return Single.NaN; }
		}
		public Single	ProcessedArea_mmSq
		{
			get{ return Single.NaN; }
		}
		public Single	NeuriteLength_mm
		{
			get{ return Single.NaN; }
		}
		public Single	CellArea_mmSq
		{
			get{ return Single.NaN; }
		}
	}
}
