/*
 * Keeps the child list for a node in the folder tree and points each added child's Parent back at
 * the owning node. A class that derives from this type directly is its own owner. A composing
 * class calls SetThis so that children see that class instead of this helper.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class HierarchyMemberWithChildren<TSelf, TChild> : IHaveChildren<TChild> where TSelf : class, IHaveChildren<TChild> where TChild : class, IHaveParent<TSelf>
    {
        #region Private Fields
        private readonly List<TChild> _children = new List<TChild>();
        private TSelf _this;
        #endregion

        #region Public Properties
        public IEnumerable<TChild> Children => _children;
        #endregion

        #region Private Properties

        /// <summary>
        /// Until SetThis is called, the helper itself, cast to TSelf, is the owner; this cast only
        /// succeeds when the helper is the base of TSelf.
        /// </summary>
        private TSelf This => _this ?? (TSelf)(object)this;
        #endregion

        #region Public Indexers

        public TChild this[int index] => _children[index];
        #endregion

        #region Public Methods

        public void SetThis(TSelf owner) => _this = owner;

        public void AddChild(TChild child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }

            if (!_children.Contains(child))
            {
                _children.Add(child);
            }
            // The Add comes before this line on purpose: the child's Parent setter calls AddChild
            // again only when the child is not yet in Children, so this call ends after one round.
            // A duplicate child is not listed twice, but its Parent is still set.
            child.Parent = This;
        }
        #endregion
    }
}
