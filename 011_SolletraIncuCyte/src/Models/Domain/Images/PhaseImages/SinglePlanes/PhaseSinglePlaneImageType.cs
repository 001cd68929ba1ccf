/*
 * Image type for single-plane phase-contrast images. It supplies the type code, the short
 * file-name component and the single-plane acquisition flags. It also provides the phase channel's
 * on-state and the phase image built for as-saved export.
 */
using System.Collections.Generic;
using Solletra.IO;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class PhaseSinglePlaneImageType : PhaseContrastImageType {
		public override ScanVesselImageTypeCode TypeCode {
			get { return ScanVesselImageTypeCode.PhaseSinglePlane; }
		}

		/// <summary>
		/// Uses only the services, identifier and retry spec; the acquisition type, colors and
		/// unmix pairs don't affect the image created.
		/// </summary>
		public override IScanVesselImage CreateScanVesselImageForAsSavedExport(
			IScanVesselImageFactory factory, IScanVesselImageStackIdentifier identifier, AcquisitionType acqT,
			CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec aRetrySpec ) {

			return new PhaseSinglePlaneImage( factory.Services, identifier, aRetrySpec );
		}

		public override bool IsSinglePlaneAcq {
			get { return true; }
		}
		// OK to waffle between IsPhase, IsBF as we need them...
		public override bool IsPhaseSinglePlaneAcq {
			get { return true; }
		}

		public override string FileNameImageTypeComponent {
			get { return "Ph"; }
		}
		public override string UserPrefPrefix {
			get { return FriendlyName; }
		}

		/// <summary>
		/// Picks the phase on-state, whereas the brightfield single-plane type picks the
		/// brightfield one.
		/// </summary>
		protected override ImageChannelOnState SelectImageChannelOnStateFrom( ImageChannelOnStateSetExt val ) {
			return val.Phase;
		}
	}
}
