/*
 * Exposes a settable, typed Parent link for a folder structure node.
 */
namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public interface IHaveParent<TParent>
    {
        TParent Parent { get; set;}
    }
}
