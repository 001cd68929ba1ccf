using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Adjustments;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour channel image for the blender, holding 16-bit grey pixels that are coloured with
	/// ChannelColor when blended.
	/// </summary>
	public interface IBlenderColorImage : IBlenderImage, IIncuCyteImage, IExportFormatProviderHandler {
		Fi16Gray Image { get; }

		int OpticalFilterWavelength { get; }

		/// <summary>
		/// This is the color assigned to each color channel by the designated formula
		/// </summary>
		System.Drawing.Color ChannelColor { get; }

		bool IsUsingBacksub { get; }

		bool HasBacksubImageLoadException { get; }

		bool IsBlendEngineBindLegal { get; }
	}
}
