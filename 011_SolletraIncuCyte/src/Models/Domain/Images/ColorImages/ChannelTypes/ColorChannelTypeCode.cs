/*
 * Colour channel numbers 1–3, equal to the C1–C3 values of ImageChannelTypeCode.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
	public enum ColorChannelTypeCode
	{
		Uninitialized = 0,
		C1 = 1,
		C2 = 2,
		C3 = 3
	}
}
