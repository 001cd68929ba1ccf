/*
 * An INtNucleusMetrics that reports an empty nucleus result: Count and NucleusCount return 0, and
 * every Single measure returns NaN.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus
{
	public class NtNucleusMetricsNan : INtNucleusMetrics
	{
		public Int32	Count
		{
			get{ return 0; }
		}

		public Single	Confluence_Percent
		{
			get{ return Single.NaN; }
		}
		public Single	MeanEccentricity
		{
			get{ return Single.NaN; }
		}
		public Single	MeanIntensity
		{
			get{ return Single.NaN; }
		}
		public Int32	NucleusCount
		{
			get{ return 0; }
		}
		public Single	ProcessedArea_umSq
		{
			get{ return Single.NaN; }
		}
		public Single	TotalIntegratedIntensity_au
		{
			get{ return Single.NaN; }
		}

		/// <summary>
		/// Derived means and per-area densities are NaN too, matching the measured values above.
		/// </summary>
		public Single	MeanArea
		{
			get{ return Single.NaN; }
		}
		public Single	MeanIntegratedIntensity
		{
			get{ return Single.NaN; }
		}
		public Single	NucleusCount_mmSq
		{
			get{ return Single.NaN; }
		}
		public Single	TotalIntegratedIntensity_auPerMmSq
		{
			get{ return Single.NaN; }
		}
	}
}
