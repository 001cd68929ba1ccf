/*
 * Base for folder-tree nodes that carry an identifier of any type, fixed at construction and read
 * through Id.
 */
namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class ItemFS<TId>
    {
        #region Private Fields
        private readonly TId _id;
        #endregion

        #region Public Properties
        public TId Id => _id;
        #endregion

        #region Public Constructors
        public ItemFS(TId id)
        {
            _id = id;
        }

        #endregion
    }
}
