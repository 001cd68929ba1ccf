/*
 * Plain state holder pairing a site key state with its metrics, plus a helper that rebuilds a
 * lookup from a sequence of these pairs.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics.Sets
{
	using Vessels;

	public class NtMetricSetState
	{
		public SwellSitePairState	SwellSitePair;
		public NtMetrics			Metrics;

		public NtMetricSetState()
		{ }

		public NtMetricSetState(SwellSitePairState specificSwellAndSitePairState, NtMetrics nogMetrics)
		{
			SwellSitePair	= specificSwellAndSitePairState;
			Metrics			= nogMetrics;
		}

		/// <summary>
		/// Builds each key from its state. An empty sequence gives an empty dictionary, and
		/// Dictionary.Add throws ArgumentException if two entries yield keys the dictionary sees as
		/// equal.
		/// </summary>
		public static Dictionary<SwellSitePair, INtMetrics> ToDictionary(IEnumerable<NtMetricSetState> values)
		{
			var		result		= new Dictionary<SwellSitePair, INtMetrics>();

			foreach (var metricSet in values)
			{
				var	key		= new SwellSitePair(metricSet.SwellSitePair);

				result.Add(key, metricSet.Metrics);
			}
			return result;
		}
	}
}
