/*
 * Adapts an image to the image-loader interface by forwarding Load to its LoadImage.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Loading {
	public class IncuCyteImageLoader : IImageLoader {
		private IIncuCyteImage _img;

		public IncuCyteImageLoader( IIncuCyteImage img ) {
			SnAssert.NotNull( img );
			_img = img;
		}

		public void Load() {
			_img.LoadImage();
		}
	}
}
