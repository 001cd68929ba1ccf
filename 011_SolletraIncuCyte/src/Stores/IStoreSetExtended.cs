/*
 * Extends IStoreSet with a single CommonStoreSetMembers property, DerivedMembers.
 */
namespace Solletra.IncuCyte.Stores
{
    public interface IStoreSetExtended : IStoreSet
    {
        CommonStoreSetMembers DerivedMembers { get; }
    }
}
