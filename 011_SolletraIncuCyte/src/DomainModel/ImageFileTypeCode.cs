/*
 * Names the two image file formats; Jpeg is 0, so an unset value reads as Jpeg.
 */
namespace Solletra.IncuCyte.DomainModel
{
	public enum ImageFileTypeCode
	{
		Jpeg = 0
		, Png = 1
	}
}
