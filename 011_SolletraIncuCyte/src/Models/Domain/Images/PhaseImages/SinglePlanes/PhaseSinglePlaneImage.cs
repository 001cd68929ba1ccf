/*
 * Single-plane phase image whose type is fixed to a new phase single-plane type at construction,
 * with ImageType returning that value cast back.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class PhaseSinglePlaneImage : PhaseContrastImage {
		public PhaseSinglePlaneImage( IScanVesselImageServices aServices,
			IScanVesselImageStackIdentifier aIdentifier,
			IReadOnlyRetrySpec aRetrySpec,
			ProcDefImageUseConfig aProcDefImageUseConfig = null )
			: base( new PhaseSinglePlaneImageType(), aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig ) {
		}

		public new PhaseSinglePlaneImageType ImageType {
			get { return (PhaseSinglePlaneImageType)base.ImageType; }
		}
	}
}
