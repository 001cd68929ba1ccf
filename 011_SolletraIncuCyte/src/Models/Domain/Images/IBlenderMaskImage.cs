/*
 * A blender mask image whose pixels are held as an Fi8Gray image.
 */
using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IBlenderMaskImage : IBlenderImage, IIncuCyteImage, IExportFormatProviderHandler {
		Fi8Gray Image { get; }
	}
}
