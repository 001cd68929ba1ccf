/*
 * Predicate container for the IncuCyte database. It passes ten id collections and the scan
 * date-times to the base container in the same order. Since the ten id lists share one type, a
 * swapped argument would still compile, so the order must match the base.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    public class IncuCyteDbPredicateContainer: PredicateContainer
    {
        public IncuCyteDbPredicateContainer(IEnumerable<int> customPlotGroupIds, IEnumerable<int> vesselTypeIds, IEnumerable<int> layoutIds, IEnumerable<int> metricIds, IEnumerable<int> vesselIds, IEnumerable<int> scanOpticsConfigIds, IEnumerable<int> vesselDocumentationIds, IEnumerable<int> scanPatternIds, IEnumerable<int> plateMapInfoIds, IEnumerable<int> jobIds, IEnumerable<DateTime> scanDateTimes) : base(customPlotGroupIds, vesselTypeIds, layoutIds, metricIds, vesselIds, scanOpticsConfigIds, vesselDocumentationIds, scanPatternIds, plateMapInfoIds, jobIds, scanDateTimes)
        {
        }
    }
}
