/*
 * Carries the mosaic configuration for one colour segmentation channel, set once at construction.
 */
using Solletra.IncuCyte.Models.Domain.Images.Rules;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor {
	
	public class ColorSegmentChannelConfig {
		public ColorSegmentChannelConfig(MosaicConfig aMosaic) {
			Mosaic = aMosaic;
		}

		public MosaicConfig Mosaic { get; private set; }
	}

}
