/*
 * Pairs one swell-site pair state with its SSA metrics, and turns a sequence of these into a
 * dictionary whose keys and values are newly built SwellSitePair and SsaMetrics objects.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;

using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics.Sets {
	public class SsaMetricSetState {

		public SwellSitePairState SwellSitePair;
		public SsaMetrics         Metrics;

		public SsaMetricSetState() {
		}

		public SsaMetricSetState(SwellSitePairState pair, SsaMetrics m) {
			SwellSitePair = pair;
			Metrics       = m;
		}

		public static Dictionary<SwellSitePair, ISsaMetrics> ToDictionary(
			IEnumerable<SsaMetricSetState> values
		) {

			var result = new Dictionary<SwellSitePair, ISsaMetrics>();

			foreach (var value in values) {

				var pair = new SwellSitePair(value.SwellSitePair);
				var m = new SsaMetrics((ISsaMetrics)value.Metrics);
				// Dictionary.Add throws if two entries yield keys that compare equal, so each pair
				// should appear once in the input.
				result.Add(pair, m);
			}

			return result;
		}
	}
}
