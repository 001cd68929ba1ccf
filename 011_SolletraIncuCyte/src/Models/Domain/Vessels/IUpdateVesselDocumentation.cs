/*
 * Applies updated documentation to a vessel through one call.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	public interface IUpdateVesselDocumentation
	{
		void UpdateVesselDocumentation(VesselDocumentation doc);
	}
}
