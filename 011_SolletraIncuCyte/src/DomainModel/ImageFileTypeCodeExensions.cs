/*
 * Maps an image file type code to a file extension and a matching System.Drawing format; any code
 * other than Png, including unlisted values, falls back to JPEG.
 */
using System.Drawing.Imaging;

namespace Solletra.IncuCyte.DomainModel
{
	public static class ImageFileTypeCodeExensions
	{
		public static string GetExtension(this ImageFileTypeCode code)
 		{
			switch (code) {
				case ImageFileTypeCode.Jpeg:
					return ".jpg";
				case ImageFileTypeCode.Png:
					return ".png";
				default:
					return ".jpg";
			}
		}

		public static ImageFormat GetFormat(this ImageFileTypeCode code)
		{
			switch (code) {
				case ImageFileTypeCode.Jpeg:
					return ImageFormat.Jpeg;
				case ImageFileTypeCode.Png:
					return ImageFormat.Png;
				default:
					return ImageFormat.Jpeg;
			}
		}
	}
}
