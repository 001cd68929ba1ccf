/*
 * Exposes a read-only count of tree nodes to a collaborating object.
 */
namespace Solletra.IncuCyte.Win.DomainModelEditors.DateTrees
{
    public interface ICollaborateWithMode
    {
        int TreeNodeCount { get; }
    }
}
