/*
 * Payload carrying a stored color cell mask task result, the mask's image type code and a
 * pass-filter object count.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads
{
	public class NtColorCellMaskPayload : JobImagePayloadLite
	{
		public NtColorCellMaskTaskResultState TaskResult;
		public ScanVesselImageTypeCode ImageTypeCode; // For finding the mask among the input tiffs

		/// <summary>
		/// Defaults to zero; nothing in this class sets it.
		/// </summary>
		public int PassFilterObjectCount = 0;
	}
}
