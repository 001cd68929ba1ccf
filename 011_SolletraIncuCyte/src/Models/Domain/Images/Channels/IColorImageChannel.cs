/*
 * A colour image channel adds a colour channel type, a colour name, and acquisition time, stare
 * time and frame count getters to the base channel.
 */
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	public interface IColorImageChannel: IImageChannel
	{
		ColorChannelType ChannelType {get;}
		string ColorName {get;}
		int GetAcquisitionTime ();
		int GetStareTime ();
		int GetFrameCount ();
	}
}
