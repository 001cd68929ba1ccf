/*
 * Extends the metric and tree-node contracts for time plots. Individual values come back as
 * Constituents for an area filter after a chosen outlier removal method, in one form for graphing
 * and a fuller form for export. Both calls take an Interrupter delegate. Flags report whether the
 * metric is real and available, whether the job analysis filter affects it, and any custom
 * ProcDefMetric.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public interface ITimePlotMetric :
        IMetricBase, ICustomTreeNodeBase
	{
		MultiSectorArea CoveredArea { get; }
		bool AffectedByJobAnalysisFilter { get; }

      	IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area, Solletra.Statistics.OutlierRemovalMethod method, Interrupter shouldInterrupt);
		IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area, Solletra.Statistics.OutlierRemovalMethod method, Interrupter shouldInterrupt);
		
        Solletra.IncuCyte.Models.Domain.Metrics.Metric GetMetric();
		bool IsRealMetricAndNotPlaceHolder { get;}
		ProcDefMetric CustomMetric { get; }
		bool IsAvailable { get; }
    }
}
