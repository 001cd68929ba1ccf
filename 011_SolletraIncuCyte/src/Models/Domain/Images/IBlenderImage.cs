namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// An image the blender can show as one of its channels.
	/// </summary>
	public interface IBlenderImage : IIncuCyteImage {
	}
}
