/*
 * A node that is both a child and a parent, used for the vessel, swell and swell side levels. It
 * holds one children helper and one parent helper and forwards Children, the indexer, AddChild and
 * Parent to them. The Id comes from ItemFS. Setting Parent registers this node with the new
 * parent, and AddChild sets the child's Parent, so either call links both sides.
 */
namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public abstract class HierarchyMemberWithChildrenAndParent<TSelf, TParent, TId, TChild> : ItemFS<TId>, IHaveParent<TParent>, IHaveChildren<TChild> where TSelf : HierarchyMemberWithChildrenAndParent<TSelf, TParent, TId, TChild> where TParent : class, IHaveChildren<TSelf> where TChild : class, IHaveParent<TSelf>
    {
        #region Private Fields
        private readonly HierarchyMemberWithChildren<TSelf, TChild> _childrenPart = new HierarchyMemberWithChildren<TSelf, TChild>();

        private readonly HierarchyMemberWithParent<TParent, TSelf> _parentPart = new HierarchyMemberWithParent<TParent, TSelf>();
        #endregion

        #region Public Constructors

        /// <summary>
        /// Both helpers are told that this derived object is their owner. Without that, a parent
        /// would list the helper object instead of this node, and children would point at the
        /// helper.
        /// </summary>
        public HierarchyMemberWithChildrenAndParent(TId id) : base(id)
        {
            _parentPart.SetThis((TSelf) this);
            _childrenPart.SetThis((TSelf) this);
        }

        #endregion
        
        #region Public Properties
        public System.Collections.Generic.IEnumerable<TChild> Children
        {
            get
            {
                return _childrenPart.Children;
            }
        }
        public TParent Parent 
        {
            get
            {
                return _parentPart.Parent;
            }

            set
            {
                _parentPart.Parent = value;
            }
        }
        #endregion

        #region Public Indexers

        public TChild this[int index] => _childrenPart[index];
        #endregion

        #region Public Methods

        public void AddChild(TChild child)
        {
            _childrenPart.AddChild(child);
        }
        #endregion
    }
}
