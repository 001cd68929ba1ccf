/*
 * Exposes only whether histograms exist, as a read-only flag that both color definition contracts
 * inherit.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces
{
	public interface IHasHistograms
	{
		bool HasHistograms { get; }
	}
}
