namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	/// <summary>
	/// The bright-field channel of a scan vessel.
	/// </summary>
	public interface IBrightFieldImageChannel : IImageChannel
	{
	}
}
