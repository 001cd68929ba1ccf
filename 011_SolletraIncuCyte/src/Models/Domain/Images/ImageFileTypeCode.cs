/*
 * Image file formats, numbered from 1 so that no member has the value 0.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
	public enum ImageFileTypeCode {Jpeg=1, Png, Bmp, TiffGray8, TiffGray16, TiffFloat32, TiffLabeled32 };
}
