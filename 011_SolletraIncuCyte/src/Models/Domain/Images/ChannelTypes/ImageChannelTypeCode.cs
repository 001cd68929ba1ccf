/*
 * Channel codes: colours 1–3 share C1–C3, phase is 101, bright field 102.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ChannelTypes
{
	public enum ImageChannelTypeCode
	{
		Uninitialized = 0,
		C1 = 1,
		C2 = 2,
		C3 = 3,
		Phase = 101,
		BrightField = 102
	}
}
