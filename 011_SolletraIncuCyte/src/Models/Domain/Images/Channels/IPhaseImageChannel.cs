namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	/// <summary>
	/// The phase channel of a scan or schedule vessel.
	/// </summary>
	public interface IPhaseImageChannel : IImageChannel
	{
	}
}
