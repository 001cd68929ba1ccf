/*
 * Extends the metric and tree-node contracts for histograms. It gives the available area, minimum
 * and maximum sites, and values or area in square millimetres, either for one Swell and SwellSite
 * or for a VesselAreaFilter.
 */
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public interface IHistogramMetric :
        IMetricBase, ICustomTreeNodeBase
	{
        MultiSectorArea AvailableArea { get; }

        SwellSite MinSite { get; }
        SwellSite MaxSite { get; }
        
        HistogramData GetValues(Swell sector, SwellSite site);
		HistogramData GetValues(VesselAreaFilter area);

        float GetMmArea(Swell sector, SwellSite site);
        float GetMmArea(VesselAreaFilter area);
    }
}
