namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A colour 3 image for the blender.
	/// </summary>
	public interface IBlenderColor3Image : IBlenderColorImage {
	}
}
