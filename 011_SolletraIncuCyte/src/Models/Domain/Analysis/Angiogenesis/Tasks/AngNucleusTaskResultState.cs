/*
 * Shipping form of a nucleus result. The base constructor compiles the label images into a TIFF
 * byte array with a file type, and this constructor takes the object list and metrics from the
 * result. The background and its histogram are not carried over.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	A custom container for the nucleus analysis task result, 
	//	for shipping purposes.
	//
	// --------------------------------------------------------

	public class AngNucleusTaskResultState : AngImageChannelTaskResultState
	{
		public	AngNucleusMetrics					Metrics;
		public List<BasicColorObject>					Objects;

		public AngNucleusTaskResultState()
		{
			
		}

		public AngNucleusTaskResultState(AngNucleusTaskResult r) : base(r)
		{
			Objects											= r.Objects;
			Metrics											= r.Metrics;
		}
	}
}
