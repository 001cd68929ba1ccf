/*
 * Marks phase dual-plane types as the bottom plane and reads the phase channel's on-state from the
 * extended on-state set.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes {
	public abstract class PhaseBottomImageType : PhaseDualPlaneImageType {
		public override bool IsBottom {
			get { return true; }
		}
		protected override ImageChannelOnState SelectImageChannelOnStateFrom( ImageChannelOnStateSetExt val ) {
			return val.Phase;
		}

		protected PhaseBottomImageType() {
		}
	}
}
