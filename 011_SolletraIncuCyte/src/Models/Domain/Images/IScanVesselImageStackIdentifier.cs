/*
 * Identifies one image stack by vessel ID, scan time, swell and swell site.
 */
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;

namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IScanVesselImageStackIdentifier {
		int VesselID { get; }
		Vessels.ScanDateTime ScanDateTime { get; }
		Vessels.Swell Swell { get; }
		Vessels.SwellSite SwellSite { get; }
	}
}
