/*
 * Holds three colour channels, each with a collected flag, and enumerates either all of them or
 * only the collected ones. IsChannelCollected answers the same question by channel type, and
 * Collects2Colors reports a two-colour setup.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	public interface IColorImageChannelSet
	{
	    IColorImageChannel Color1 {get;}
		bool Color1Collected {get;}

		IColorImageChannel Color2 {get;}
		bool Color2Collected {get;}

		IColorImageChannel Color3 {get;}
		bool Color3Collected {get;}

	    IEnumerable<IColorImageChannel> All { get; }
	    IEnumerable<IColorImageChannel> Collected { get; }

	    bool IsChannelCollected(ColorChannelType val);
	    bool Collects2Colors {get;}
	}
}
