/*
 * Implemented by types that report the colour channel code they carry.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
	public interface IGetColorChannelTypeCode
	{
		ColorChannelTypeCode ChannelType { get;  }
	}
}
