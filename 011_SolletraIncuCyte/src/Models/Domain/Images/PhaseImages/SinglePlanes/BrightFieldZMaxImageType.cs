/*
 * Z max variant of the brightfield single-plane type. It differs only in its type code, friendly
 * name, file-name component and export image.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class BrightFieldZMaxImageType : BrightFieldSinglePlaneImageType {
		public override ScanVesselImageTypeCode TypeCode {
			get { return ScanVesselImageTypeCode.BrightFieldZMax; }
		}
		public override string FriendlyName {
			get { return "Z Max"; }
		}

		/// <summary>
		/// Same as the base override, except it returns a Z max image, so the export image carries
		/// this type's code.
		/// </summary>
		public override IScanVesselImage CreateScanVesselImageForAsSavedExport( IScanVesselImageFactory factory,
			IScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet colors,
			IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec aRetrySpec ) {

			return new BrightFieldZMaxImage( factory.Services, identifier, aRetrySpec );
		}
		public override string FileNameImageTypeComponent {
			get { return "ZMax"; }
		}
		public override string UserPrefPrefix {
			get { return FriendlyName; }
		}
	}
}
