/*
 * Holds a job image info's state together with the state of its source scan-vessel image.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
	public class JobImageInfoState : ImageInfoState
	{
		public ScanVesselImageInfoState SourceInfo;
	}
}
