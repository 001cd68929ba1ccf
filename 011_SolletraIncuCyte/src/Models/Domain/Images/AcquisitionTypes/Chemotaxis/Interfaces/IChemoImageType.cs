namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces
{
	/// <summary>
	/// Marks the image types of a chemotaxis acquisition.
	/// </summary>
	public interface IChemoImageType
	{
	}
}
