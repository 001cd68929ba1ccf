/*
 * Brightfield single-plane image whose type is always a new Z max type, with ImageType returning
 * the base value cast to it.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class BrightFieldZMaxImage : BrightFieldSinglePlaneImage {
		public BrightFieldZMaxImage( IScanVesselImageServices aServices,
			IScanVesselImageStackIdentifier aIdentifier,
			IReadOnlyRetrySpec aRetrySpec,
			ProcDefImageUseConfig aProcDefImageUseConfig = null )
			: base( new BrightFieldZMaxImageType(), aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig ) {
		}

		public new BrightFieldZMaxImageType ImageType {
			get { return (BrightFieldZMaxImageType)base.ImageType; }
		}
	}
}
