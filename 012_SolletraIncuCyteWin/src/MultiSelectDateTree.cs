#region Using Directives

using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;

#endregion

namespace Solletra.IncuCyte.Win {
	public class MultiSelectDateTree : DateTree {
		private System.ComponentModel.Container components;
		private SelectedNodeCollection selectedNodes;

		#region Constructors/Destructors/IDispose

        public MultiSelectDateTree() {
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();

			// Create the nodes collection.
			this.selectedNodes = new SelectedNodeCollection(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region Properties

		public Collection<TreeNode> SelectedNodes => selectedNodes;

		#endregion

		#region TreeView overrides

		public void AddChildrenToSelectedNodes() {
			// Children are gathered before any are added, because SelectedNodes cannot change
			// while it is being enumerated.
			List<TreeNode> children = new List<TreeNode>();

			foreach(TreeNode node in selectedNodes) {
				GetChildren(children, node);
			}
			foreach(TreeNode tn in children) {
				if(!selectedNodes.Contains(tn)) {
					SelectedNodes.Add(tn);
				}
			}
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
			base.OnBeforeExpand(e);
		}

		/// <summary>
		/// Updates the selection according to the Ctrl and Shift modifier keys instead of the default single selection.
		/// </summary>
		protected override void OnBeforeSelect(TreeViewCancelEventArgs e) {
			// Cancelling keeps the base TreeView from changing its own selection; the selection
			// lives only in SelectedNodes and shows through node colours.
			e.Cancel = true;

			// Unknown is the action for a selection made in code, so only keyboard and mouse
			// selections change SelectedNodes.
			if(e.Action == TreeViewAction.Unknown) {
				return;
			}

			// Exact comparison, so Ctrl+Shift together counts as neither and falls through to a
			// plain single selection.
			bool ctrlIsPressed = ModifierKeys == Keys.Control;
			bool shiftIsPressed = ModifierKeys == Keys.Shift;

			if(ctrlIsPressed) {
                if (e.Node != null) {
                    if (!SelectedNodes.Contains(e.Node)) {
                        this.SelectedNodes.Insert(0, e.Node); // Put the last selected node on top of list
                    } else {
                        // Clearing the subtree first keeps descendants from staying highlighted
                        // after their parent is deselected.
                        this.RemoveSelectedChildren(e.Node);
                        this.SelectedNodes.Remove(e.Node);
                    }
                } else {
                    this.SelectedNodes.Clear();
                }
            } else if (shiftIsPressed && SelectedNodes.Count > 0 && e.Node != null && e.Node != SelectedNodes[0]) {
                // select the range between the first selected node and the clicked node
                List<TreeNode> removal = new List<TreeNode>();
                // The range is anchored on SelectedNodes[0], the last Ctrl-clicked or plainly
                // clicked node; every other selected node is dropped.
                foreach (TreeNode k in SelectedNodes) {
                    if (k != SelectedNodes[0]) {
                        removal.Add(k);
                    }
                }
                foreach (TreeNode k in removal) {
                    SelectedNodes.Remove(k);
                }
                // Each list is the path from a root down to the node, e.g. [Parent1, child1,
                // child2_1, child3_1].
                List<TreeNode> dftParents = DepthFirstTraversal(SelectedNodes[0]);
                List<TreeNode> dftChildren = DepthFirstTraversal(e.Node);
                // Clicked node is on the anchor's path. It becomes the only selected node, and its
                // subtree is added at the end.
                if (dftParents.Contains(e.Node)) { // new selected node is the ancestor of the first node that was selected
                    SelectedNodes.RemoveAt(0);
                    SelectedNodes.Add(e.Node);
                } else if (dftChildren.Contains(SelectedNodes[0])) { // new selected node is the descendant of the first node that was selected
                    e.Cancel = true;
                } else {
                    // not ancestors or descendants of one another
                    SelectedNodes.Add(e.Node);
                    // remove any common ancestors from list
                    removal = new List<TreeNode>();
                    foreach (TreeNode parent in dftParents) {
                        if (dftChildren.Contains(parent)) {
                            removal.Add(parent);
                        }
                    }
                    // With the shared ancestors gone, both paths start at sibling nodes where they
                    // split, e.g. [child2_1, child3_1] and [child2_2, child3_2].
                    dftParents.RemoveAll(RemoveAllInList(removal));
                    dftChildren.RemoveAll(RemoveAllInList(removal));

                    {
                        //                  Parent1
                        //                     \
                        //                   child1
                        //                     \
                        //                 child2_1 child2_2
                        //                     \      |
                        //                    child3_1   child3_2
                        List<TreeNode> list1 = null;
                        List<TreeNode> list2 = null;
                        // Walks the siblings under the shared parent, or the root nodes, to find
                        // which path comes first; list1 is the earlier one.
                        for (TreeNode n = dftParents[0].Parent != null ? dftParents[0].Parent.Nodes[0] : Nodes[0]; n != null; n = n.NextNode) {
                            if (n == dftParents[0]) {
                                list1 = dftParents;
                                list2 = dftChildren;
                                break;
                            }
                            if (n == dftChildren[0]) {
                                list1 = dftChildren;
                                list2 = dftParents;
                                break;
                            }
                        }
                        // Each node on the earlier path adds its following siblings until it
                        // reaches a selected node or the other path.
                        foreach (TreeNode n in list1) {
                            for (TreeNode n1 = n.NextNode; n1 != null; n1 = n1.NextNode) {
                                if (SelectedNodes.Contains(n1) || list2.Contains(n1))
                                    break;
                                SelectedNodes.Add(n1);
                            }
                        }

                        // Each node on the later path adds its preceding siblings, stopping the
                        // same way.
                        foreach (TreeNode n in list2) {
                            for (TreeNode n1 = n.PrevNode; n1 != null; n1 = n1.PrevNode) {
                                if (SelectedNodes.Contains(n1) || list1.Contains(n1))
                                    break;
                                SelectedNodes.Add(n1);
                            }
                        }
                    }
                }
            } else {
				this.SelectedNodes.Clear();
                if (e.Node != null) {
                    SelectedNodes.Add(e.Node);
                }
			}

			// Every branch ends here, so selecting a node always selects its whole subtree.
			AddChildrenToSelectedNodes();
		}

        private static Predicate<TreeNode> RemoveAllInList(List<TreeNode> list) {
            return delegate (TreeNode n) {
                return list.Contains(n);
            };
        }

        // DepthFirstTraversal() is called in OnBeforeSelect to set up ranges.
        private List<TreeNode> DepthFirstTraversal(TreeNode node) {
			List<TreeNode> dft = new List<TreeNode>();
			for(; node != null; node = node.Parent) {
				dft.Insert(0, node);
			}
			return dft;
		}

		// GetChildren() is called in AddChildrenToSelectedNodes to get total list of children.
		private void GetChildren(List<TreeNode> children, TreeNode node) {
			foreach(TreeNode node1 in node.Nodes) {
				// Skips nodes already gathered through another selected ancestor, so no subtree is
				// added twice.
				if(!children.Contains(node1)) {
					children.Add(node1);
					GetChildren(children, node1);
				}
			}
		}

		private void RemoveSelectedChildren(TreeNode parent) {
			foreach(TreeNode child in parent.Nodes) {
				if(this.SelectedNodes.Contains(child)) {
					this.SelectedNodes.Remove(child);
				}
				// Recurses into unselected children too, so a selected grandchild under an
				// unselected child is still removed.
				this.RemoveSelectedChildren(child);
			}
		}

		/// <summary>
		/// Remove any children of the nodes previously added within the SelectedNodes collection. i.e. stops parent and children nodes both being added
		/// </summary>
		public void RemoveSelectedNodesThatAreChildrenOfOtherSelectedNodes() {
			List<TreeNode> removal = new List<TreeNode>();
			foreach(TreeNode selectedNode in this.SelectedNodes) {
				for(TreeNode parent = selectedNode.Parent; parent != null; parent = parent.Parent) {
					if(this.SelectedNodes.Contains(parent)) {
						removal.Add(selectedNode);
					}
				}
			}
			// A node with several selected ancestors appears in removal more than once; the
			// Contains check skips repeats.
			foreach(TreeNode node in removal) {
				if(this.SelectedNodes.Contains(node)) {
					this.SelectedNodes.Remove(node);
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Highlights a node when it enters the collection and restores the owner's colours when it
	/// leaves.
	/// </summary>
	public class SelectedNodeCollection : Collection<TreeNode> {
		private DateTree owner;
		public SelectedNodeCollection(DateTree owner) {
			this.owner = owner;
		}

		/// <summary>
		/// Add and Insert both come through here, so every entry gets the highlight.
		/// </summary>
		protected override void InsertItem(int index, TreeNode item) {
			if(item != null) {
				item.BackColor = SystemColors.Highlight;
				item.ForeColor = SystemColors.HighlightText;
			}
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index) {
			// Read before the base removal, after which the node is no longer at this index.
			TreeNode node = this[index];
			if(node != null) {
				node.BackColor = owner.BackColor;
				node.ForeColor = owner.ForeColor;
			}
			base.RemoveItem(index);
		}

		protected override void ClearItems() {
			foreach(TreeNode node in this) {
				node.BackColor = owner.BackColor;
				node.ForeColor = owner.ForeColor;
			}
			base.ClearItems();
		}
	}
}
