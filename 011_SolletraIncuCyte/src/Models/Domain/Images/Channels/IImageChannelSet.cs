/*
 * Groups a phase channel and a colour channel set, enumerating all channels or only collected
 * ones.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	public interface IImageChannelSet
	{
	    IPhaseImageChannel Phase { get; }
        IColorImageChannelSet Colors { get; }

	    IEnumerable<IImageChannel> All { get; }
	    IEnumerable<IImageChannel> Collected { get; }
	}
}
