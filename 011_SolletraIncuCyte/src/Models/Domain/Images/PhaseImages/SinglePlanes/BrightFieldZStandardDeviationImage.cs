/*
 * Brightfield single-plane image bound to a new Z standard deviation type at construction.
 * ImageType returns the base value cast to that type.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class BrightFieldZStandardDeviationImage : BrightFieldSinglePlaneImage {
		public BrightFieldZStandardDeviationImage( IScanVesselImageServices aServices,
			IScanVesselImageStackIdentifier aIdentifier,
			IReadOnlyRetrySpec aRetrySpec,
			ProcDefImageUseConfig aProcDefImageUseConfig = null )
			: base( new BrightFieldZStandardDeviationImageType(),
				aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig ) {
		}

		public new BrightFieldZStandardDeviationImageType ImageType {
			get { return (BrightFieldZStandardDeviationImageType)base.ImageType; }
		}
	}
}
