/*
 * Base for top-plane phase images. The constructor accepts only a top image type for the
 * dual-plane base, and ImageType returns that value cast back.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes {
	public abstract class PhaseTopImage : PhaseDualPlaneImage {
		protected PhaseTopImage( IScanVesselImageServices aServices,
			IScanVesselImageStackIdentifier aIdentifier,
			PhaseTopImageType aPhaseTopImageType,
			IReadOnlyRetrySpec aRetrySpec,
			ProcDefImageUseConfig aProcDefImageUseConfig = null )
			: base( aPhaseTopImageType, aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig ) {
		}

		public PhaseTopImageType ImageType {
			get { return (PhaseTopImageType)base.ImageType; }
		}
	}
}
