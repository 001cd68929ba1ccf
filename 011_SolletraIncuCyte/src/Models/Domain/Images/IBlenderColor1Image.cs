namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour 1 image for the blender.
	/// </summary>
	public interface IBlenderColor1Image : IBlenderColorImage {
	}
}
