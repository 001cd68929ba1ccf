/*
 * Single-method contract for loading image data.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
	public interface IImageLoader
	{
		void Load ();
	}
}
