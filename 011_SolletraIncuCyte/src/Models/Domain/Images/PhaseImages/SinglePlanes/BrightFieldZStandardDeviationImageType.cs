/*
 * Z standard deviation variant of the brightfield single-plane type. It changes the type code,
 * friendly name, file-name component and export image, and it inherits the blending and contrast
 * handling.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class BrightFieldZStandardDeviationImageType : BrightFieldSinglePlaneImageType {
		public override ScanVesselImageTypeCode TypeCode {
			get { return ScanVesselImageTypeCode.BrightFieldZStandardDeviation; }
		}
		public override string FriendlyName {
			get { return "Z Standard Deviation"; }
		}

		/// <summary>
		/// Ignores the acquisition type, colors and unmix pairs; only the services, identifier and
		/// retry spec reach the new image.
		/// </summary>
		public override IScanVesselImage CreateScanVesselImageForAsSavedExport( IScanVesselImageFactory factory,
			IScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet colors,
			IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec aRetrySpec ) {

			return new BrightFieldZStandardDeviationImage( factory.Services, identifier, aRetrySpec );
		}
		public override string FileNameImageTypeComponent {
			get { return "ZStd"; }
		}
		public override string UserPrefPrefix {
			get { return FriendlyName; }
		}
	}
}
