/*
 * Timing for loading a colour image set: start time, payload, load-flip and unmix durations, and a
 * total, all nullable, plus a text summary.
 */
using System;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
	public interface IColorImageSetLoadingContextTimingReport
	{
		DateTime? LoadStartAt {get;}

		TimeSpan? PayloadDuration {get;}

		TimeSpan? LoadFlipDuration {get;}

		TimeSpan? UnmixDuration {get;}

		TimeSpan? Total {get;}

		string Describe ();
	}
}
