/*
 * An INtMetrics with no data: its four per-nucleus ratios always return NaN, and its three
 * sub-metric holders are the NaN variants for neurites and nuclei.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics
{
	using SegmentNeurites;
	using SegmentNucleus;

	public class NogMetricsNan : INtMetrics
	{
		public INtNeuriteMetrics	PhaseNeuriteMetrics
		{ get; private set; }
		public INtNeuriteMetrics	ColorNeuriteMetrics
		{ get; private set; }
		public INtNucleusMetrics	NucleusMetrics
		{ get; private set; }

		/// <summary>
		/// The constructor builds a fresh set of holders for each instance, and the private setters
		/// keep them fixed after that.
		/// </summary>
		public NogMetricsNan()
		{
			PhaseNeuriteMetrics		= new NtNeuriteMetricsNan();
			ColorNeuriteMetrics		= new NtNeuriteMetricsNan();
			NucleusMetrics			= new NtNucleusMetricsNan();
		}

		public Single	PhaseNeuriteLengthPerNucleus
		{
			get{ return Single.NaN; }
		}
		public Single	PhaseBranchPointCountPerNucleus
		{
			get{ return Single.NaN; }
		}
		public Single	ColorNeuriteLengthPerNucleus
		{
			get{ return Single.NaN; }
		}
		public Single	ColorBranchPointCountPerNucleus
		{
			get{ return Single.NaN; }
		}
	}
}
