/*
 * Describes the brightfield channel as a variant of the phase channel, with its own code,
 * description, single-plane image type and scan channel. GetChannelName is inherited and so
 * returns "Brightfield".
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.ChannelTypes {
	public class BrightFieldChannelType : PhaseChannelType {
		public override ImageChannelTypeCode Code {
			get { return ImageChannelTypeCode.BrightField; }
		}

		public override ScanVesselImageType GetSinglePlaneImageType() {
			return ScanVesselImageTypeCode.BrightFieldSinglePlane.ToScanVesselImageType();
		}

		/// <summary>
		/// This overrides the phase version, which yields chemo dual-plane types, so asking for
		/// brightfield chemo types throws instead.
		/// </summary>
		public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes() {
			throw new IncuCyteException( this.Description + " should never be involved in chemo" );
		}

		public override string Description {
			get { return "Brightfield"; }
		}

		public override ScanImageChannel GetScanImageChannel( IScanImageChannelSet set ) {

			return set.BrightField;
		}
	}
}
