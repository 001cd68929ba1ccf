/*
 * Pairs a swell-site pair state with its ATP metrics as a plain record, and turns a sequence of
 * these records into a lookup keyed by SwellSitePair.
 */
using System.Collections.Generic;


using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Metrics.Sets
{
   public class AtpMetricSetState
   {
      public SwellSitePairState SwellSitePair;
      public ATPMetrics Metrics;

      public AtpMetricSetState() { }

      public AtpMetricSetState(SwellSitePairState swellAndSitePair, ATPMetrics metrics)
      {
         SnAssert.NotNull(swellAndSitePair, metrics);

         this.SwellSitePair = swellAndSitePair;
         this.Metrics = metrics;
      }

      /// <summary>
      /// Builds fresh SwellSitePair and ATPMetrics objects from each record; if two records give
      /// equal keys, Dictionary.Add throws ArgumentException rather than overwriting.
      /// </summary>
      public static Dictionary<SwellSitePair, ATPMetrics> ToDictionary(IEnumerable<AtpMetricSetState> values)
      {
         var result = new Dictionary<SwellSitePair, ATPMetrics>();

         foreach (var val in values)
         {
            var swellSitePair = new SwellSitePair(val.SwellSitePair);
            var atpMetric = new ATPMetrics(val.Metrics);

            result.Add(swellSitePair, atpMetric);
         }
         return result;
      }
   }
}
