using Solletra.IncuCyte.Models.Domain.Images.ColorImages;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour 1 scan vessel image.
	/// </summary>
	public interface IColor1Image : IColorImage {
		new Color1ImageType ImageType { get; }
	}
}
