/*
 * Refers to a scan vessel by ID and scan time. It exposes the vessel and whether it is loaded,
 * sets the metric outlier removal method and raises UnmixChanged.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IScanVesselReference {
		int VesselID { get; }
		Vessels.ScanDateTime ScanDateTime { get; }
		ScanVessel Vessel { get; }
		bool IsScanVesselLoaded { get; }
		void SetMetricOutlierRemovalMethod (OutlierRemovalMethod method);
		event EventHandler<UnmixChangedEventArgs> UnmixChanged;
	}
}
