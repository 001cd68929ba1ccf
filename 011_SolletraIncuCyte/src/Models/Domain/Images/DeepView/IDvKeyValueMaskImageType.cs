/*
 * A DeepView mask image type that also implements INotAnIIncuCyteImageImageType. It is keyed by a
 * uint label value and gives the blender's default colour, the job image types it is embedded in
 * and its blend control group. It builds its own blend control from a factory and a proc def.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDvKeyValueMaskImageType : INotAnIIncuCyteImageImageType, IImageType
	{
		System.Drawing.Color BlenderColorDefault { get; }
		uint LabledImageKey { get; }
		IEnumerable<JobImageType> EmbeddedIn { get; }
		IDvBlendControl CreateDvBlendingControl (IDvBlendControlFactory factory, ProcDef pdef);
		DvBlendControlGroup ControlGroup { get; }
	}
}
