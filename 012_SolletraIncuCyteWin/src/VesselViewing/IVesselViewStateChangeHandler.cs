/*
 * Declares callbacks for changes to vessel-view state. There are six kinds of change: scan vessel
 * loaded, scan date-time, swell, swell site, metric and mode. Each kind has a BeforeEvents method
 * that takes a CancelEventArgs, through which a handler can set Cancel, and an AfterEvents method
 * without one. Mode callbacks receive both the new and the old mode, and the others receive the
 * new identifier or metric.
 */
using System.ComponentModel;

using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public interface IVesselViewStateChangeHandler
    {
        void HandleNewImageScanVesselLoadedBeforeEvents(ScanVesselImageStackActiveIdentifier identifier, CancelEventArgs args);
        void HandleNewImageScanDateTimeBeforeEvents(ScanVesselImageStackActiveIdentifier identifier, CancelEventArgs args);
        void HandleNewSwellBeforeEvents(ScanVesselImageStackActiveIdentifier identifier, CancelEventArgs args);
        void HandleNewSwellSiteBeforeEvents(ScanVesselImageStackActiveIdentifier identifier, CancelEventArgs args);
        void HandleNewMetricBeforeEvents(ITimePlotMetric metric, CancelEventArgs args);

        void HandleNewModeBeforeEvents(VesselViewMode newMode, VesselViewMode oldMode, CancelEventArgs args);

        void HandleNewImageScanVesselLoadedAfterEvents(ScanVesselImageStackActiveIdentifier identifier);
        void HandleNewImageScanDateTimeAfterEvents(ScanVesselImageStackActiveIdentifier identifier);
        void HandleNewSwellAfterEvents(ScanVesselImageStackActiveIdentifier identifier);
        void HandleNewSwellSiteAfterEvents(ScanVesselImageStackActiveIdentifier identifier);
        void HandleNewMetricAfterEvents(ITimePlotMetric metric);

        void HandleNewModeAfterEvents(VesselViewMode newMode, VesselViewMode oldMode);
    }
}
