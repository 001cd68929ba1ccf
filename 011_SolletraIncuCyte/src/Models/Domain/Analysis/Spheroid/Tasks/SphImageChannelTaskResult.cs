/*
 * Empty abstract base giving spheroid channel results a shared disposable type.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public abstract class SphImageChannelTaskResult : DisposableBase
	{
	}
}
