using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	A custom container for the tube analysis task result,
	//	for shipping purposes. Note that this does not
	//	contain the background object, which just isn't
	//	serialized.
	//
	// --------------------------------------------------------

	public class AngTubeTaskResultState : AngImageChannelTaskResultState
	{
		public List<AngTubeObject>						Objects;
		public AngTubeMetrics						Metrics;

		public AngTubeTaskResultState()
		{
			
		}

		public AngTubeTaskResultState(AngTubeTaskResult r) : base(r)
		{
			Objects											= r.Objects;
			Metrics											= r.Metrics;
		}
	}
}
