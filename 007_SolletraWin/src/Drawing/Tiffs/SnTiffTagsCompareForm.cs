using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Solletra.Win.Forms;
using Solletra.Win.Controls;

namespace Solletra.Win.Drawing.Tiffs
{
	/// <summary>
	/// Represents a UI to compare the Tiff tags (incl. Solletra.One Meta data).
	/// </summary>
	public partial class SnTiffTagsCompareForm : SnFormBase
	{
		#region Private Member

		private string _filename1;
		private string _filename2;
		private int _tvwTree1TotalNodes;
		private int _tvwTree2TotalNodes;
		private int _page1;
		private int _page2;
		private Color _nodeIdentical = Color.Green;
		private Color _nodeNotIdentical = Color.Yellow;
		private Color _nodeMissing = Color.Red;
		private Color _nodeSubKeysNotIdenticalOrMissing = Color.Orange; // hell-braun
		private bool _suppressSelect;
		private bool _selectDownKeyCode;
		private bool _suppressAfterExpand;
		private bool _suppressAfterCollapse;
		private bool _comparePossible;
		private DateTime _compareLastDoEvent = DateTime.Now;

		#endregion Private Member

		#region Initialize

		/// <summary>
		/// Initializes a new instance of the <see cref="SnTiffTagsCompareForm"/> class.
		/// </summary>
		public SnTiffTagsCompareForm()
		{
			// Set ToolTips programmatically. In order to have multi lines, you'd have to change "\r\n" to "\\r\\n" in designer's values.
			//
			InitializeToolTips();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SnTiffTagsCompareForm"/> class.
		/// </summary>
		/// <param name="filename1">The filename1.</param>
		/// <param name="filename2">The filename2.</param>
		/// <param name="nodes1">The nodes1.</param>
		/// <param name="nodes2">The nodes2.</param>
		/// <param name="page1">The page1.</param>
		/// <param name="page2">The page2.</param>
		/// <param name="formTitle">The title of this form.</param>
		public SnTiffTagsCompareForm(string filename1, string filename2, TreeNodeCollection nodes1, TreeNodeCollection nodes2, int page1 = 0, int page2 = 0, string formTitle = null)
			: this()
		{
			_filename1 = filename1;
			_filename2 = filename2;
			_tvwTree1TotalNodes = GetTotalTreeNodes(nodes1);
			tvwMetadataTree1.Nodes.Clear();
			if (nodes1 != null) // Main Form passed null by accident! Only happened once until now, maybe because an image was shown in a thumbnail...
			{
				foreach (TreeNode inTreeNode in nodes1)
				{
					// The nodes are cloned because the compare writes Tag, BackColor and
					// ToolTipText on them. Working on clones leaves the caller's trees unchanged,
					// and the sorting below is applied only to the copies.
					TreeNode subNode = (TreeNode)inTreeNode.Clone();
					// The sorting makes matching keys sit at the same index in both trees, which
					// the position-by-position child comparison relies on.
					SortSpecificTreeNodes(subNode);
					tvwMetadataTree1.Nodes.Add(subNode);
				}
			}

			_tvwTree2TotalNodes = GetTotalTreeNodes(nodes2);
			tvwMetadataTree2.Nodes.Clear();
			if (nodes2 != null) // Main Form passed null by accident! Only happened once until now, maybe because an image was shown in a thumbnail...
			{
				foreach (TreeNode inTreeNode in nodes2)
				{
					TreeNode subNode = (TreeNode)inTreeNode.Clone();
					SortSpecificTreeNodes(subNode);
					tvwMetadataTree2.Nodes.Add(subNode);
				}
			}
			_page1 = page1;
			_page2 = page2;

			if (!String.IsNullOrEmpty(formTitle))
			{
				Text = formTitle;
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The page is shown only for pages above 0.
			txtMetadataFilename1.Text = Path.GetFileName(_filename1) + (_page1 > 0 ? "(Page " + _page1.ToString() + ")" : String.Empty);
			txtMetadataFilename2.Text = Path.GetFileName(_filename2) + (_page2 > 0 ? "(Page " + _page2.ToString() + ")" : String.Empty);
			// The delay lets the window render before the compare starts.
			timDelayedOnLoad.Interval = 100; // after rendering
			timDelayedOnLoad.Start();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Form.Closing" /> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.ComponentModel.CancelEventArgs" /> that contains the event data.</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
		}

		private void timDelayedOnLoad_Tick(object sender, EventArgs e)
		{
			timDelayedOnLoad.Stop();
			_comparePossible = true;
			Compare();
		}

		/// <summary>
		/// Tvws the tree1_ node mouse X click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTree1_NodeMouseXClick(object sender, TreeNodeMouseClickEventArgs e) // actually not required, but maybe scrolling is faster (because it is forced immediatelly instead of after the fact)!
		{
			// Clicking the node that is already selected raises no AfterSelect, so the trees are
			// synced here. Passing null means the parent rule is used.
			if (e.Node == tvwMetadataTree1.SelectedNode)
			{
				tvwMetadataTree1_AfterSelect(null, null);
			}
		}

		/// <summary>
		/// Tvws the tree2_ node mouse X click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTree2_NodeMouseXClick(object sender, TreeNodeMouseClickEventArgs e) // actually not required, but maybe scrolling is faster (because it is forced immediatelly instead of after the fact)!
		{
			if (e.Node == tvwMetadataTree2.SelectedNode)
			{
				tvwMetadataTree2_AfterSelect(null, null);
			}
		}

		/// <summary>
		/// Tvws the tree1_ after select.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="TreeViewEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTree1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!_suppressSelect)
			{
				// While this flag is set, the AfterSelect raised by selecting in the other tree is
				// ignored. Without it, the two trees would keep syncing back and forth.
				_suppressSelect = true;
				// The next keyed node is chosen only for a plain Down key that was not handled.
				// For a click or other keys, the parent is chosen.
				SynchronizeSelectedNode1To2(e != null && e.Action == TreeViewAction.ByKeyboard && _selectDownKeyCode);
				_selectDownKeyCode = false;
				_suppressSelect = false;
			}
		}

		/// <summary>
		/// Tvws the tree2_ after select.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="TreeViewEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTree2_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!_suppressSelect)
			{
				_suppressSelect = true;
				SynchronizeSelectedNode2To1(e != null && e.Action == TreeViewAction.ByKeyboard && _selectDownKeyCode);
				_selectDownKeyCode = false;
				_suppressSelect = false;
			}
		}

		/// <summary>
		/// Tvws the tree X_ after expand.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="TreeViewEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTreeX_AfterExpand(object sender, TreeViewEventArgs e)
		{
			if (!_suppressAfterExpand)
			{
				// Expanding the matching node in the other tree raises AfterExpand again, and this
				// flag stops that echo.
				_suppressAfterExpand = true;
				var sourceTreeView = (sender as TreeView);
				var targetTreeView = (sender as TreeView) == tvwMetadataTree1 ? tvwMetadataTree2 : tvwMetadataTree1;
				if (sourceTreeView != null && e.Node != null)
				{
					TreeNode targetNode = GetTreeNodeByFullPath(targetTreeView.Nodes, e.Node.FullPath);
					if (targetNode != null && !targetNode.IsExpanded)
					{
						targetNode.Expand();
					}
				}
				_suppressAfterExpand = false;
			}
		}

		/// <summary>
		/// Tvws the tree X_ after collapse.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="TreeViewEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTreeX_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			if (!_suppressAfterCollapse)
			{
				_suppressAfterCollapse = true;
				var sourceTreeView = (sender as TreeView);
				var targetTreeView = (sender as TreeView) == tvwMetadataTree1 ? tvwMetadataTree2 : tvwMetadataTree1;
				if (sourceTreeView != null && e.Node != null)
				{
					TreeNode targetNode = GetTreeNodeByFullPath(targetTreeView.Nodes, e.Node.FullPath);
					if (targetNode != null && targetNode.IsExpanded)
					{
						// Collapse(true) also collapses the node's descendants.
						targetNode.Collapse(true);
					}
				}
				_suppressAfterCollapse = false;
			}
		}

		/// <summary>
		/// Tvws the tree1_ key down.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTree1_KeyDown(object sender, KeyEventArgs e)
		{
			if (!_suppressSelect)
			{
				_suppressSelect = true;
				tvwMetadataTreeX_KeyDown(tvwMetadataTree1, e);
				// The Ctrl shortcuts change the selection while _suppressSelect is set, so
				// AfterSelect ignores those changes. The other tree is therefore synced here.
				SynchronizeSelectedNode1To2();
				_suppressSelect = false;
			}
		}

		/// <summary>
		/// Tvws the tree2_ key down.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTree2_KeyDown(object sender, KeyEventArgs e)
		{
			if (!_suppressSelect)
			{
				_suppressSelect = true;
				tvwMetadataTreeX_KeyDown(tvwMetadataTree2, e);
				SynchronizeSelectedNode2To1();
				_suppressSelect = false;
			}
		}

		/// <summary>
		/// Tvws the tree X_ key down.
		/// </summary>
		/// <param name="treeView">The tree view.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void tvwMetadataTreeX_KeyDown(TreeView treeView, KeyEventArgs e)
		{
			using (new DrawingSuspender(treeView))
			{
				try
				{
					if (e.Control && (e.KeyCode == Keys.C) && treeView.Focused && treeView.SelectedNode != null)
					{
						string text = "Node: " + treeView.SelectedNode.Text + Environment.NewLine;
						if (treeView.SelectedNode.Nodes != null)
						{
							foreach (TreeNode subNode in treeView.SelectedNode.Nodes)
							{
								// A child without a Name is a value of the key; a child with a
								// Name is a sub key.
								if (String.IsNullOrEmpty(subNode.Name))
								{
									text += "Value:" + Environment.NewLine + subNode.Text + Environment.NewLine;
								}
								else
								{
									text += "Sub Node: " + subNode.Text + Environment.NewLine;
								}
							}
						}
						Clipboard.Clear();
						Clipboard.SetText(text);
						e.Handled = true;
					}
					if (e.Control && (e.KeyCode == Keys.A))
					{
						// Ctrl+A toggles. If any root is expanded, everything collapses; otherwise
						// everything expands.
						bool expanded = false;
						var presentSelectedNode = treeView.SelectedNode;
						foreach (TreeNode subNode in treeView.Nodes)
						{
							if (subNode.IsExpanded)
							{
								treeView.CollapseAll();
								expanded = true;
								break;
							}
						}
						if (!expanded)
						{
							treeView.ExpandAll();
						}
						if (presentSelectedNode != null)
						{
							// After a collapse, the old selection is restored only if it is still
							// visible. Otherwise the tree view has already moved the selection to
							// a visible ancestor.
							if (presentSelectedNode.IsVisible || !expanded)
							{
								treeView.SelectedNode = presentSelectedNode;
								treeView.SelectedNode.EnsureVisible();
							}
						}
						e.Handled = true;
					}
					if (e.Control && (e.KeyCode == Keys.Add))
					{
						treeView.SelectedNode.ExpandAll();
						treeView.SelectedNode.EnsureVisible();
						e.Handled = true;
					}
					if (e.Control && (e.KeyCode == Keys.Subtract))
					{
						treeView.SelectedNode.Collapse();
						treeView.SelectedNode.EnsureVisible();
						e.Handled = true;
					}
					if (e.Control && e.KeyCode == Keys.Up && treeView.Focused && treeView.Nodes != null && treeView.Nodes.Count > 0)
					{
						var presentNode = treeView.SelectedNode != null ? treeView.SelectedNode : treeView.Nodes[0];
						do
						{
							presentNode = GetPreviousNodeRecursive(presentNode);
						}
						while (presentNode != null && ((presentNode.Tag == null) || ((string)presentNode.Tag) == "Identical"));

						if (presentNode != null)
						{
							treeView.SelectedNode = presentNode;
							treeView.SelectedNode.EnsureVisible();
						}
						e.Handled = true;
					}
					if (e.Control && e.KeyCode == Keys.Down && treeView.Focused && treeView.Nodes != null && treeView.Nodes.Count > 0)
					{
						var presentNode = treeView.SelectedNode != null ? treeView.SelectedNode : treeView.Nodes[0];
						do
						{
							presentNode = GetNextNodeRecursive(presentNode);
						}
						while (presentNode != null && ((presentNode.Tag == null) || ((string)presentNode.Tag) == "Identical"));

						if (presentNode != null)
						{
							treeView.SelectedNode = presentNode;
							treeView.SelectedNode.EnsureVisible();
						}
						e.Handled = true;
					}
					// This is remembered for the AfterSelect that follows the key, so a value node
					// can be left by moving down instead of up to its parent.
					if (!e.Handled && e.KeyCode == Keys.Down)
					{
						_selectDownKeyCode = true;
					}
					else
					{
						_selectDownKeyCode = false;
					}
				}
				catch (Exception ex)
				{
					SnTrace.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Handles the Click event of the btnClose control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Gets the total tree nodes.
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		/// <returns>The total number of nodes (and sub nodes).</returns>
		private int GetTotalTreeNodes(TreeNodeCollection nodes)
		{
			var result = 0;
			if (nodes != null)
			{
				foreach (TreeNode node in nodes)
				{
					// Only keyed nodes are counted. Value nodes have an empty Name.
					if (!String.IsNullOrEmpty(node.Name))
					{
						result++;
					}
					result += GetTotalTreeNodes(node.Nodes);
				}
			}
			return result;
		}

		/// <summary>
		/// Sorts the specific tree nodes.
		/// </summary>
		/// <param name="inTreeNode">The in tree node.</param>
		private void SortSpecificTreeNodes(TreeNode inTreeNode)
		{
			if (inTreeNode.Text.StartsWith("Page") && inTreeNode.Nodes != null)
			{
				// because they are created in adding order, but in fact are unsorted aka random
				foreach (TreeNode node in inTreeNode.Nodes)
				{
					// Only the ImageDescription children under a Page node are sorted. The other
					// tags keep the order they were given.
					if (node.Text.StartsWith("ImageDescription "))
					{
						SortTreeNode(node);
					}
				}
			}
			if (inTreeNode.Text == "SolletraMetadata" && inTreeNode.Nodes != null)
			{
				// always sorted, because they are created in naming order
				foreach (TreeNode node in inTreeNode.Nodes)
				{
					SortTreeNode(node);
				}
			}
		}

		/// <summary>
		/// Sorts the tree node.
		/// </summary>
		/// <param name="inTreeNode">The in tree node.</param>
		private void SortTreeNode(TreeNode inTreeNode)
		{
			if (inTreeNode.Nodes != null && inTreeNode.Nodes.Count > 0)
			{
				var array = new TreeNode[inTreeNode.Nodes.Count];
				inTreeNode.Nodes.CopyTo(array, 0);
				Array.Sort(array, delegate(TreeNode x, TreeNode y)
				{
					return String.Compare(x.Text, y.Text);
				});
				// The nodes are re-added in sorted order. String.Compare is culture-sensitive, so
				// both trees must be sorted under the same culture to line up.
				inTreeNode.Nodes.Clear();
				inTreeNode.Nodes.AddRange(array);
				foreach (TreeNode node in inTreeNode.Nodes)
				{
					SortTreeNode(node);
				}
			}
		}

		/// <summary>
		/// Gets the tree node by full path.
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		/// <param name="fullPath">The full path.</param>
		/// <returns></returns>
		private TreeNode GetTreeNodeByFullPath(TreeNodeCollection nodes, string fullPath)
		{
			TreeNode result = null;
			TreeNode[] foundNodes = nodes.Find(fullPath, true);
			if (foundNodes != null)
			{
				foreach (TreeNode foundNode in foundNodes)
				{
					// Find matches keys without regard to case, so only an exact match of Name
					// counts.
					if (foundNode.Name == fullPath)
					{
						result = foundNode;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Gets the previous node recursive.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The previous TreeNode.</returns>
		private TreeNode GetPreviousNodeRecursive(TreeNode node)
		{
			TreeNode result = node;
			if (result != null)
			{
				// The previous node in display order is the deepest last descendant of the
				// previous sibling. If there is no previous sibling, it is the parent.
				result = result.PrevNode != null ? GetLastNode(result.PrevNode) : result.Parent;
			}
			return result;
		}

		/// <summary>
		/// Gets the last node.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The last TreeNode.</returns>
		private TreeNode GetLastNode(TreeNode node)
		{
			TreeNode result = node;
			if (result != null)
			{
				if (result.LastNode != null)
				{
					result = GetLastNode(result.LastNode);
				}
			}
			return result;
		}

		/// <summary>
		/// Gets the next node recursive.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The next TreeNode.</returns>
		private TreeNode GetNextNodeRecursive(TreeNode node)
		{
			TreeNode result = node;
			if (result != null)
			{
				// The next node in display order is the first child. If there is none, it is the
				// next sibling. Failing that, it is the next sibling of the nearest ancestor that
				// has one. It is null after the last node.
				result = result.FirstNode != null ? result.FirstNode : result.NextNode != null ? result.NextNode : GetParentNextNodeRecursive(result.Parent);
			}
			return result;
		}

		/// <summary>
		/// Gets the parent next node recursive.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The parent next TreeNode.</returns>
		private TreeNode GetParentNextNodeRecursive(TreeNode node)
		{
			TreeNode result = node;
			if (result != null)
			{
				result = result.NextNode != null ? result.NextNode : GetParentNextNodeRecursive(result.Parent);
			}
			return result;
		}

		/// <summary>
		/// Synchronizes the selected node1 to2.
		/// </summary>
		/// <param name="nextInsteadOfParent">if set to <c>true</c> [next instead of parent].</param>
		private void SynchronizeSelectedNode1To2(Boolean nextInsteadOfParent = false)
		{
			SynchronizeSelectedNode(tvwMetadataTree1, tvwMetadataTree2, nextInsteadOfParent);
		}

		/// <summary>
		/// Synchronizes the selected node2 to1.
		/// </summary>
		/// <param name="nextInsteadOfParent">if set to <c>true</c> [next instead of parent].</param>
		private void SynchronizeSelectedNode2To1(Boolean nextInsteadOfParent = false)
		{
			SynchronizeSelectedNode(tvwMetadataTree2, tvwMetadataTree1, nextInsteadOfParent);
		}

		/// <summary>
		/// Synchronizes the selected node.
		/// </summary>
		/// <param name="sourceTreeView">The source tree view.</param>
		/// <param name="targetTreeView">The target tree view.</param>
		/// <param name="nextInsteadOfParent">if set to <c>true</c> [next instead of parent].</param>
		private void SynchronizeSelectedNode(TreeView sourceTreeView, TreeView targetTreeView, Boolean nextInsteadOfParent = false)
		{
			if (sourceTreeView != null
				&& targetTreeView != null
				&& sourceTreeView.SelectedNode != null)
			{
				try
				{
					// A value node has no Name and cannot be matched, so the source selection
					// moves to a keyed node first. After Down, this is the next visible keyed
					// node. Otherwise it is the parent.
					if (String.IsNullOrEmpty(sourceTreeView.SelectedNode.Name))
					{// then select the parent (as above) or the next node (when helpful and possible)
						TreeNode nextNode = null;
						if (nextInsteadOfParent)
						{
							nextNode = sourceTreeView.SelectedNode;
							while (nextNode != null && String.IsNullOrEmpty(nextNode.Name))
							{
								nextNode = nextNode.NextVisibleNode;
							}
						}
						if (nextNode != null)
						{
							sourceTreeView.SelectedNode = nextNode;
						}
						else
						{
							sourceTreeView.SelectedNode = sourceTreeView.SelectedNode.Parent;
						}
						sourceTreeView.SelectedNode.EnsureVisible();
					}
					using (new DrawingSuspender(targetTreeView))
					{
						// Value nodes have no Name, so only keyed nodes can be found in the other
						// tree by full path.
						targetTreeView.SelectedNode = GetTreeNodeByFullPath(targetTreeView.Nodes, sourceTreeView.SelectedNode.FullPath);
						if (targetTreeView.SelectedNode != null)
						{
							// force both treeviews to be in sync
							targetTreeView.TopNode = targetTreeView.Nodes[0];
							Rectangle sourceSelectedNode = sourceTreeView.SelectedNode.Bounds;
							Rectangle targetSelectedNode = targetTreeView.SelectedNode.Bounds;
							while (sourceSelectedNode.Y != targetSelectedNode.Y)
							{
								targetTreeView.TopNode = targetTreeView.TopNode.NextVisibleNode;
								// If the row's Y stopped changing, the target cannot scroll any
								// further. The node is then only made visible and the loop ends,
								// which keeps it from looping forever.
								if (targetSelectedNode.Y != targetTreeView.SelectedNode.Bounds.Y) // if it scrolled as long as possible it will no longer change...
								{
									targetSelectedNode = targetTreeView.SelectedNode.Bounds;
								}
								else
								{
									targetTreeView.SelectedNode.EnsureVisible();
									break;
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// May happen when the scroll bar is already at the end but something is scrolled down again: No error displayed.
					SnTrace.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Compares this instance.
		/// </summary>
		private void Compare()
		{
			if (_comparePossible)
			{
				_comparePossible = false;
				using (new ControlDisableEnabler(this))
				{
					lblResultNodesIdentical.Hide();
					lblResultNodesNotIdentical.Hide();

					SetPgbCompare(0, 1);
					try
					{
						var currentTreeNode = 0;
						// Only keyed nodes are counted, and the compare visits each keyed node of
						// both trees once. So currentNode reaches this total at the end.
						var totalNodes = _tvwTree1TotalNodes + _tvwTree2TotalNodes;
						// The progress bar is updated about 1000 times in all. For example, 5000
						// keys give a step of 5 and 300 keys give 1, because 0.3 rounds to 0 and
						// is then raised to 1.
						var updateModulo = Math.Max(1, Convert.ToInt32(totalNodes / 1000.0));
						var nodesNotIdentical1 = 0;
						var nodesMissing1 = 0;
						var nodesNotIdentical2 = 0;
						var nodesMissing2 = 0;
						var identicalNodesFromTree1 = 0;

						if (totalNodes > 0)
						{
							Compare(tvwMetadataTree1.Nodes, null, tvwMetadataTree2.Nodes, null, ref currentTreeNode, totalNodes, updateModulo, ref nodesNotIdentical1, ref nodesMissing1);
							Compare(tvwMetadataTree2.Nodes, null, tvwMetadataTree1.Nodes, null, ref currentTreeNode, totalNodes, updateModulo, ref nodesNotIdentical2, ref nodesMissing2);
						}

						// The total becomes the union of keys: every key of tree 1 plus the keys
						// that exist only in tree 2. For example, 10 keys in tree 1, none missing
						// from tree 1, 1 missing from tree 2 and 2 not identical give a total of
						// 10 + 1 = 11. The flagged count is 2 + 0 + 1 = 3, so the label shows
						// "Identical: 8".
						totalNodes = _tvwTree1TotalNodes + nodesMissing2;
						// Despite its name, this counts the flagged keys: not identical plus
						// missing on either side.
						identicalNodesFromTree1 = nodesNotIdentical1 + nodesMissing1 + nodesMissing2;
						// A not-identical pair is found from both sides, so both passes must count
						// the same number. If they don't, the exception is caught below, logged,
						// and no result label is shown.
						if (nodesNotIdentical1 != nodesNotIdentical2)
						{
							throw new UnexpectedCaseException();
						}

						if (identicalNodesFromTree1 < totalNodes)
						{
							// "(ALL)" is added only when nothing was flagged.
							lblResultNodesIdentical.Text = "Identical: " + (totalNodes - identicalNodesFromTree1).ToString() + " " + ((identicalNodesFromTree1 == 0) ? "(ALL) " : String.Empty) + " nodes";
							lblResultNodesIdentical.BackColor = Color.Green;
							lblResultNodesIdentical.Show();
						}
						if (identicalNodesFromTree1 > 0)
						{
							lblResultNodesNotIdentical.Text = "Not Identical/Missing: " + (nodesNotIdentical1).ToString() + "/" + (nodesMissing1 + nodesMissing2).ToString() + " nodes";
							lblResultNodesNotIdentical.BackColor = Color.Red;
							lblResultNodesNotIdentical.Show();
						}
					}
					catch (Exception ex)
					{
						SnTrace.WriteLine(ex);
					}
					pgbCompare.Hide();
				}
				_comparePossible = true;
			}
		}

		/// <summary>
		/// Sets the PGB compare.
		/// </summary>
		/// <param name="currentNode">The current node.</param>
		/// <param name="totalNodes">The total nodes.</param>
		private void SetPgbCompare(int currentNode, int totalNodes)
		{
			if (!pgbCompare.Visible)
			{
				pgbCompare.Show();
			}
			// The position is a value from 0 to 1000, matching the Maximum set in the designer.
			// For example, node 250 of 1000 gives position 250.
			var newPosition = Math.Min(1000, Convert.ToInt32((Convert.ToDouble(currentNode) / Convert.ToDouble(totalNodes)) * 1000.0));
			if (pgbCompare.Position != newPosition)
			{
				pgbCompare.Position = newPosition;
				pgbCompare.Refresh();
			}
			if (((DateTime.Now - _compareLastDoEvent).TotalSeconds > 1) || currentNode >= totalNodes)
			{
				Application.DoEvents();
				// DoEvents pumps queued messages at most about once a second and once at the end,
				// so the window repaints without paying the cost of pumping on every step. Because
				// user input can be handled inside that call, Compare clears _comparePossible
				// beforehand so it cannot start again while it is running.
				_compareLastDoEvent = DateTime.Now;
			}
		}

		/// <summary>
		/// Compares the specified sub nodes1.
		/// </summary>
		/// <param name="subNodes1">The sub nodes1.</param>
		/// <param name="node1">The node1.</param>
		/// <param name="subNodes2">The sub nodes2.</param>
		/// <param name="node2">The node2.</param>
		/// <param name="currentNode">The current node.</param>
		/// <param name="totalNodes">The total nodes.</param>
		/// <param name="updateModulo">The update modulo.</param>
		/// <param name="nodesNotIdentical">The nodes not identical.</param>
		/// <param name="nodesMissing">The nodes missing.</param>
		/// <exception cref="UnexpectedCaseException"/>
		private void Compare(TreeNodeCollection subNodes1, TreeNode node1, TreeNodeCollection subNodes2, TreeNode node2, ref int currentNode, int totalNodes, int updateModulo, ref int nodesNotIdentical, ref int nodesMissing)
		{
			if (subNodes1 != null)
			{
				foreach (TreeNode subNode1 in subNodes1)
				{
					if (!String.IsNullOrEmpty(subNode1.Name)) // only keys (not the values themselves)
					{
						Compare(subNode1.Nodes, subNode1, subNodes2, null, ref currentNode, totalNodes, updateModulo, ref nodesNotIdentical, ref nodesMissing);
					}
				}
			}
			if (node1 != null)
			{
				currentNode++;
				if (currentNode % updateModulo == 0 || currentNode == totalNodes)
				{
					SetPgbCompare(currentNode, totalNodes);
				}

				// Children are compared before their parent, because the recursion above runs
				// first. The parent can therefore read the Tag already set on each child. A node
				// that already has a Tag was classified earlier and is not classified or counted a
				// second time.
				if (node1.Tag == null) // to prevent doing double work: so it's the first iteration - rather than the second one after being checked conversely!
				{
					// subNodes2 is always the top-level collection of the other tree, and Find
					// searches every level. A key therefore matches when its full path, stored as
					// its Name, matches, wherever that key sits in the other tree.
					TreeNode correspondingNode = GetTreeNodeByFullPath(subNodes2, node1.Name);
					if (correspondingNode == null) // its missing
					{
						node1.Tag = "Missing";
						node1.BackColor = _nodeMissing;
						node1.ToolTipText = "Key is missing in other file.";
						nodesMissing++;
					}
					else // its there
					{
						var result = "Identical";
						// The children are compared position by position. This only lines up
						// because both trees were sorted the same way in the constructor. If the
						// child counts differ, the key is Not Identical. If any child text
						// differs, including value nodes, the key is Not Identical, and this
						// overrides the sub-key state.
						if (subNodes1 != null
							&& correspondingNode.Nodes != null
							&& subNodes1.Count == correspondingNode.Nodes.Count)
						{
							for (var i = 0; i < subNodes1.Count; i++)
							{
								// A keyed child that was not found identical turns the parent
								// orange, unless the parent is already Not Identical. Orange nodes
								// are not counted in either counter, so the totals show them as
								// identical.
								if (subNodes1[i].Tag != null && subNodes1[i].Tag.ToString() != "Identical" && result != "Not Identical")
								{
									result = "Sub Keys Not Identical or Missing";
								}
								if (subNodes1[i].Text != correspondingNode.Nodes[i].Text)
								{
									result = "Not Identical";
								}
							}
						}
						else
						{
							result = "Not Identical";
						}
						node1.Tag = result;
						if (result == "Identical")
						{
							node1.BackColor = _nodeIdentical;
							node1.ToolTipText = "Values, child keys and sub keys are identical in both files.";
						}
						else if (result == "Not Identical")
						{
							node1.BackColor = _nodeNotIdentical;
							node1.ToolTipText = "Values or/and child keys are not identical in both files.";
							nodesNotIdentical++;
						}
						else if (result == "Sub Keys Not Identical or Missing")
						{
							node1.BackColor = _nodeSubKeysNotIdenticalOrMissing;
							node1.ToolTipText = "Sub keys are not identical in both files.";
						}
						else
						{
							throw new UnexpectedCaseException();
						}
					}
				}
			}
		}

		private void InitializeToolTips()
		{
			var resources = new ComponentResourceManager(typeof(SnTiffTagsCompareForm));
			tvwMetadataTree1.SetSuperTip(resources.GetString("tvwMetadataTree1.ToolTip"));
			tvwMetadataTree2.SetSuperTip(resources.GetString("tvwMetadataTree2.ToolTip"));
		}

		#endregion Initialize
	}
}
