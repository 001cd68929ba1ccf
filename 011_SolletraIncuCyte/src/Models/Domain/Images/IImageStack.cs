/*
 * A typed stack of images sharing one size, loaded by passing a map from image type to a flag.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;

namespace Solletra.IncuCyte.Models.Domain.Images
{
	public interface IImageStack
	{
		ImageStackType StackType { get; }
		List<IIncuCyteImage> Images { get; }
		ImageSize ImageSize { get; }
		
		void LoadImages (Dictionary<IImageType, bool> channels);
	}
}
