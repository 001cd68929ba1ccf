/*
 * A blender phase image with Fi8Gray pixels. It has two methods that convert a contrast value
 * between the UI scale and the blend engine scale, one for each direction.
 */
using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Adjustments;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IBlenderPhaseImage : IBlenderImage, IIncuCyteImage, IExportFormatProviderHandler {
		Fi8Gray Image { get; }

		float ContrastToBlendEngineValue (float uiValue);
		float ContrastFromBlendEngineValue (float blendEngineContrastVal);
	}
}
