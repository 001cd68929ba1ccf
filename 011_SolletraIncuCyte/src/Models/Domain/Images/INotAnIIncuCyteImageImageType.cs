namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// Marks an image type whose images are not IIncuCyteImages (key-value masks, strength images).
	/// </summary>
	public interface INotAnIIncuCyteImageImageType {
	}
}
