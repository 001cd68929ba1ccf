/*
 * Base for bottom-plane phase images in dual-plane acquisition. The constructor accepts only a
 * bottom image type for the dual-plane base, and ImageType returns that value cast back.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes {
	public abstract class PhaseBottomImage : PhaseDualPlaneImage {
		protected PhaseBottomImage( IScanVesselImageServices aServices,
			IScanVesselImageStackIdentifier aIdentifier,
			PhaseBottomImageType aPhaseBottomImageType,
			IReadOnlyRetrySpec aRetrySpec,
			ProcDefImageUseConfig aProcDefImageUseConfig = null )
			: base( aPhaseBottomImageType, aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig ) {
		}

		public PhaseBottomImageType ImageType {
			get { return (PhaseBottomImageType)base.ImageType; }
		}
	}
}
