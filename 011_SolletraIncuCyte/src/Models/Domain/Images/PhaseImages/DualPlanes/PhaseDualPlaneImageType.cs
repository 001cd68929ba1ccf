/*
 * Abstract base for phase image types acquired in two planes, flagged as both dual-plane and phase
 * dual-plane acquisition.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes {
	public abstract class PhaseDualPlaneImageType : PhaseContrastImageType {
		public override bool IsDualPlaneAcq {
			get { return true; }
		}
		public override bool IsPhaseDualPlaneAcq {
			get { return true; }
		}

		protected PhaseDualPlaneImageType() {
		}
	}
}
