namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	A custom container for the skeleton analysis task result, 
	//	for shipping purposes.
	//
	// --------------------------------------------------------

	public class AngSkeletonTaskResultState : AngImageChannelTaskResultState
	{
		public AngSkeletonTaskResultState()
		{
			
		}

		public AngSkeletonTaskResultState(AngSkeletonTaskResult r) : base(r)
		{
		}
	}
}
