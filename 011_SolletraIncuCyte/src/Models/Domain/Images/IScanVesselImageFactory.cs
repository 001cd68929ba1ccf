/*
 * A factory exposing only its scan vessel image services.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
	public interface IScanVesselImageFactory
	{
		IScanVesselImageServices Services { get; }
	}

}
