/*
 * A cal test phase image that is also a blender phase image; LoadImage fills it from cal test
 * image info, a stage position and raw image bytes.
 */
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Adjustments;
using Solletra.IncuCyte.Models.Domain.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests {
	public interface IPhaseCalTestImage: ICalTestImage, IBlenderPhaseImage {
		void LoadImage (CalTestImageInfo info, string stagePosition, byte[] imageBytes);
	}
}
