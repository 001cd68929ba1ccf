/*
 * Holds one brightfield metrics record for a well and site pair in plain public fields, and turns
 * a sequence of these records into a dictionary from SwellSitePair keys to metrics.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets
{
	public class SphBrightFieldMetricSetState
	{
		public SwellSitePairState SwellSitePair;

		public SphBfMetrics Metrics;

		/// <summary>
		/// Wraps each stored pair and metrics in new SwellSitePair and SphBfMetrics objects; an
		/// empty input gives an empty dictionary, and two records with equal keys make
		/// Dictionary.Add throw.
		/// </summary>
		public static Dictionary<SwellSitePair, ISphBfMetrics> ToDictionary(IEnumerable<SphBrightFieldMetricSetState> result)
		{
			Dictionary<SwellSitePair, ISphBfMetrics> dictionary = new Dictionary<SwellSitePair, ISphBfMetrics>();
			foreach (SphBrightFieldMetricSetState item in result)
			{
				SwellSitePair key = new SwellSitePair(item.SwellSitePair);
				SphBfMetrics value = new SphBfMetrics(item.Metrics);
				dictionary.Add(key, value);
			}
			return dictionary;
		}

		public SphBrightFieldMetricSetState()
		{
		}

		public SphBrightFieldMetricSetState(SwellSitePairState pair, SphBfMetrics m)
		{
			SnAssert.NotNull(pair, m);
			SwellSitePair = pair;
			Metrics = m;
		}
	}
}
