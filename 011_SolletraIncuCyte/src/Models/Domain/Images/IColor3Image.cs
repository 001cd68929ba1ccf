using Solletra.IncuCyte.Models.Domain.Images.ColorImages;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour 3 scan vessel image.
	/// </summary>
	public interface IColor3Image : IColorImage {
		new Color3ImageType ImageType { get; }
	}
}
