/*
 * Gives a compact vessel view what it needs: the user and session type, plate map services, the
 * fuller vessel view API, and a way to update a vessel's documentation state.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Apis
{
	public interface ICompactVesselViewApi
	{
		/// <summary>
		/// Takes the vessel and its documentation state from before the update, and returns a
		/// VesselDocumentationState that the caller uses as the result.
		/// </summary>
		VesselDocumentationState UpdateDocumentation(ScanVessel v,VesselDocumentationState preApplyState);
		User User();
		SessionType SessionType();
		IPlateMapServices PlateMapServices();
		IVesselViewApi VesselViewApi();
	}
}
