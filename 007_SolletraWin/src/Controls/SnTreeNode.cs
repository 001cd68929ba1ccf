using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// Tree node that carries an item: a tree finds the node of an item through EqualItems, and
    /// nodes that are not selectable (headings) are passed over.
    /// </summary>
    public abstract class SnTreeNode : TreeNode
    {
        protected SnTreeNode()
        { }

        public abstract object Item { get; protected set; }

        public abstract bool EqualItems(object obj);

        public virtual bool IsSelectable => true;

        /// <summary>
        /// A list that looks an item up (IndexOf, Contains, SelectedItem) finds the node that carries it.
        /// </summary>
        public override bool Equals(object obj) => ReferenceEquals(this, obj) || EqualItems(obj);

        public override int GetHashCode() => base.GetHashCode();
    }
}
