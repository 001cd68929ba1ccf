/*
 * A scan vessel colour image usable in the blender. It exposes its raw Fi16Gray pixels, its colour
 * image type, its unmix pairs and its background image, and it can load its payload directly.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IColorImage: IScanVesselImage, IBlenderColorImage {
		ScanVesselImagePayload LoadPayloadPure ();

		Fi16Gray ImageRaw { get; }

		ColorImages.ColorImageType ImageType { get; }

		IEnumerable<VesselUnmixPair> ColorUnmixes { get; }

		Jobs.JobImages.Backgrounds.BackgroundImage MyBackground { get; }
	}
}
