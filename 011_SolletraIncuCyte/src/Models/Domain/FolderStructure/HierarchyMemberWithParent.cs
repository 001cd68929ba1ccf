/*
 * Holds the Parent reference for a child node and keeps it in the parent's Children list. As with
 * the children helper, a composing class calls SetThis, and a class that derives from it directly
 * is its own owner.
 */
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class HierarchyMemberWithParent<TParent, TSelf> : IHaveParent<TParent> where TParent : IHaveChildren<TSelf> where TSelf : class, IHaveParent<TParent>
    {
        #region Private Fields
        private TParent _parent;
        private TSelf _this;
        #endregion

        #region Private Properties

        private TSelf This => _this ?? (TSelf)(object)this;
        #endregion

        #region Public Properties

        public TParent Parent
        {
            get
            {
                return _parent;
            }

            set
            {
                // Assigning the same parent again does nothing, so repeated assignments do not
                // trigger AddChild.
                if (ReferenceEquals(value, _parent))
                {
                    return;
                }

                _parent = value;
                // The Contains check stops the mutual calls. When the parent's AddChild sets
                // Parent back to this node, the value equals _parent, so the setter returns at
                // once.
                if (!_parent.Children.Contains(This))
                {
                    _parent.AddChild(This);
                }
            }
        }
        #endregion

        #region Public Methods

        public void SetThis(TSelf owner) => _this = owner;
        #endregion
    }
}
