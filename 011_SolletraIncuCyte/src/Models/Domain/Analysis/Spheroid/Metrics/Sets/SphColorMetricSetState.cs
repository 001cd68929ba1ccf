/*
 * Holds one color metrics record for a well and site pair, and turns a sequence of these records
 * into a dictionary keyed by SwellSitePair.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets
{
	public class SphColorMetricSetState
	{
		public SwellSitePairState SwellSitePair;

		public SphColorMetrics Metrics;

		/// <summary>
		/// An empty input gives an empty dictionary; records that produce equal keys make
		/// Dictionary.Add throw and end the call.
		/// </summary>
		public static Dictionary<SwellSitePair, ISphColorMetrics> ToDictionary(IEnumerable<SphColorMetricSetState> values)
		{
			Dictionary<SwellSitePair, ISphColorMetrics> dictionary = new Dictionary<SwellSitePair, ISphColorMetrics>();
			foreach (SphColorMetricSetState value in values)
			{
				SwellSitePair key = new SwellSitePair(value.SwellSitePair);
				dictionary.Add(key, new SphColorMetrics(value.Metrics));
			}
			return dictionary;
		}

		public SphColorMetricSetState()
		{
		}

		/// <summary>
		/// Stores both arguments as given, with no null check, unlike the brightfield record.
		/// </summary>
		public SphColorMetricSetState(SwellSitePairState pair, SphColorMetrics m)
		{
			SwellSitePair = pair;
			Metrics = m;
		}
	}
}
