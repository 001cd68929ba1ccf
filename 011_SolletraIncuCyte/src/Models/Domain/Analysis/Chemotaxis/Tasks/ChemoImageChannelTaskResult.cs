/*
 * Empty abstract base over DisposableBase, from which both chemotaxis channel results derive.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    public abstract class ChemoImageChannelTaskResult : DisposableBase
    { }
}
