/*
 * Defines the phase channel type: its code, its description, its single-plane image type, the
 * channel it selects from a scan channel set, and the three image types used for chemo dual-plane
 * acquisition.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.ChannelTypes {
	public class PhaseChannelType : ImageChannelType {
		public override ImageChannelTypeCode Code {
			get { return ImageChannelTypeCode.Phase; }
		}

		public override bool IsPhase {
			get { return true; }
		}

		public override ScanVesselImageType GetSinglePlaneImageType() {
			return ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType();
		}

		/// <summary>
		/// Yields the top, bottom and pore-mask types in that order, and the iterator runs again on
		/// each enumeration.
		/// </summary>
		public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes() {
			yield return ScanVesselImageTypeCode.ChemoPhaseTop.ToScanVesselImageType();
			yield return ScanVesselImageTypeCode.ChemoPhaseBottom.ToScanVesselImageType();
			yield return ScanVesselImageTypeCode.ChemoAcquisitionPoreMask.ToScanVesselImageType();
		}

		public override string Description {
			get { return "Phase"; }
		}

		/// <summary>
		/// Ignores both the cube and the flag and returns Description, so a subclass that overrides
		/// Description gets its own name.
		/// </summary>
		public override string GetChannelName( Cube c, bool notAtp )
		{
			return Description;
		}

		public override ScanImageChannel GetScanImageChannel( IScanImageChannelSet set ) {

			return set.Phase;
		}
	}
}
