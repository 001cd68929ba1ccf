namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// An image a stack is built from: a scan vessel image or an analysis job image.
	/// </summary>
	public interface IPrimaryImage : IIncuCyteImage {
	}
}
