/*
 * Wraps a colour channel config with a settable auto-scale mode and an expanded flag.
 */
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDvEngineColorChannelConfiguration
	{
		DvColorChannelConfig ColorConfig { get; }
		DvAutoScaleModeCode DvAutoScaleMode { get; set; }
		bool Expanded { get; set; }
	}
}
