/*
 * Base channel contract: its channel type, the scan vessel image types it yields, and whether it
 * was collected.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	public interface IImageChannel
	{
		ImageChannelType ChannelType {get;}
		IEnumerable<ScanVesselImageType> GetImageTypes();
		bool GetCollected ();
	}
}
