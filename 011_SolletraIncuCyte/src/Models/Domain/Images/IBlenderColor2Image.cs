namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour 2 image for the blender.
	/// </summary>
	public interface IBlenderColor2Image : IBlenderColorImage {
	}
}
