/*
 * Payload carrying a stored phase cell mask task result and a pass-filter object count.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads
{
	public class NtPhaseCellMaskPayload : JobImagePayloadLite
	{
		public NtPhaseCellMaskTaskResultState TaskResult;
		/// <summary>
		/// Starts at zero; unlike the color and nucleus payloads, this payload has no image type
		/// code.
		/// </summary>
		public int PassFilterObjectCount = 0;
	}
}
