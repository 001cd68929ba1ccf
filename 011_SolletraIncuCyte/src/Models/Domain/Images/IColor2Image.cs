using Solletra.IncuCyte.Models.Domain.Images.ColorImages;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour 2 scan vessel image.
	/// </summary>
	public interface IColor2Image : IColorImage {
		new Color2ImageType ImageType { get; }
	}
}
