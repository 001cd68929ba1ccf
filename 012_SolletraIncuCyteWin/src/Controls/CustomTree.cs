/*
 * Owner-drawn TreeView that shows one level of group header nodes with selectable value nodes
 * beneath them. LoadContext buckets the incoming values by group and builds a header per bucket,
 * with plain and gating values under separate headers. OnDrawNode then paints each row itself: an
 * arrow for expandable rows, an optional metric-class icon, and text coloured by whether it is the
 * last selected node. BeforeSelect limits selection to CustomTreeNode rows. AfterSelect and
 * DoubleClick both fire SelectedNodeChanged, whose first handler records _lastSelectedNode for
 * drawing and keyboard moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Controls
{
    public class CustomTree : TreeView
    {
        /// <summary>
        /// Size of the drawn arrow and icon boxes; its width is also added to every level of indent
        /// in OnDrawNode.
        /// </summary>
        public static Size ARROW_SIZE = new Size(16, 16);

        #region Fields

        /// <summary>
        /// Last CustomTreeNode reported through SelectedNodeChanged; it picks the highlighted text
        /// colour and is the starting point for the cross-group arrow key moves.
        /// </summary>
        private CustomTreeNode _lastSelectedNode;
        /// <summary>
        /// Set from LoadContext's expandOnInit and used up by the next BeforeSelect, which expands
        /// everything once and then clears it.
        /// </summary>
        private bool _defaultView;
        private IContainer components;
        private ImageList _metricClassImageList;

        #endregion //Fields

        public CustomTree()
        {
            InitializeComponent();

            BeforeSelect += CustomTree_BeforeSelect;
            DoubleClick += CustomTree_DoubleClick;
            AfterSelect += CustomTree_AfterSelect;
            // Subscribed here, before any outside handler, so _lastSelectedNode is already updated
            // when later subscribers run, since multicast delegates call handlers in subscription
            // order.
            SelectedNodeChanged += CustomTree_SelectedNodeChanged;

            // OwnerDrawAll hands every row to OnDrawNode, including its indentation and expand
            // glyph.
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            StateImageList = MetricClassImageList.Create(_metricClassImageList);
        }

        /// <summary>
        /// Lets Up and Down cross group boundaries. At the first child of a group, Up goes to the
        /// last child of the previous group; at the last child, Down goes to the first child of the
        /// next group. Without this the move would land on a group header, which BeforeSelect
        /// refuses. Other keys, and moves inside a group, fall through to the default handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            TreeNode nodeToSelect = null;

            CustomTreeNode lastSelectedNode = _lastSelectedNode;
            // Until some node has been selected, arrow keys and every other key return here
            // without reaching the base handler.
            if(lastSelectedNode == null)
            {
                return;
            }

            if(e.KeyCode == Keys.Up && lastSelectedNode.PrevNode == null)
            {
                TreeNode prevNode = this.FindLastChildNodeOfParentNodeAbove(lastSelectedNode);
                if(prevNode != null)
                {
                    nodeToSelect = prevNode;
                }
            }
            else if(e.KeyCode == Keys.Down && lastSelectedNode.NextNode == null)
            {
                TreeNode nextNode = this.FindFirstChildNodeOfParentNodeBelow(lastSelectedNode);
                if(nextNode != null)
                {
                    nodeToSelect = nextNode;
                }
            }

            if(nodeToSelect != null)
            {
                this.SelectedNode = nodeToSelect;
                // Marks the key handled so the native tree does not move the selection a second
                // time.
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Looks at the sibling that follows the node's parent group and returns that group's first
        /// child, or null when there is no such group or it has no children.
        /// </summary>
        private TreeNode FindFirstChildNodeOfParentNodeBelow(TreeNode node)
        {
            for(TreeNode parentNextNode = node?.Parent?.NextNode; parentNextNode != null; parentNextNode = node.NextNode)
            {
                TreeNode firstChild = parentNextNode.Nodes.Count > 0 ? parentNextNode.Nodes[0] : null;
                if(firstChild != null)
                {
                    return firstChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks at the sibling before the node's parent group and returns that group's last child,
        /// or null when there is no such group or it has no children.
        /// </summary>
        private TreeNode FindLastChildNodeOfParentNodeAbove(TreeNode node)
        {
            for(TreeNode parentPrevNode = node?.Parent?.PrevNode; parentPrevNode != null; parentPrevNode = node.PrevNode)
            {
                TreeNode lastChild = parentPrevNode.Nodes.Count > 0 ? parentPrevNode.Nodes[parentPrevNode.Nodes.Count - 1] : null;
                if(lastChild != null)
                {
                    return lastChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Handler for this control's own SelectedNodeChanged; group headers fail the type test, so
        /// the remembered node is always a value row.
        /// </summary>
        void CustomTree_SelectedNodeChanged()
        {
            if(SelectedNode is CustomTreeNode node)
            {
                this._lastSelectedNode = node;
            }
        }

        /// <summary>
        /// In SingleOpenNodeMode every branch is collapsed first, so the node being expanded ends
        /// up the only open one; the repaint refreshes the arrow glyphs.
        /// </summary>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if(SingleOpenNodeMode)
            {
                this.CollapseAll();
            }

            this.Invalidate();
        }

        public bool SingleOpenNodeMode { get; set; }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            this.Invalidate();
        }

        /// <summary>
        /// Paints the whole row: the background, then from left to right an arrow for nodes with
        /// children, a metric-class icon for gating nodes, and the text. Each drawn image moves the
        /// x position on by its width plus 2 px.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Mono's tree fills the node's text bounds white before this is called; the row takes
            // the tree's own colour, as under Windows' native tree.
            using(var back = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }

            // The indent for each level includes the arrow box. With an Indent of 19, a level-1
            // child starts 19 + 16 = 35 px in, while root headers start at 0.
            int xOffset = e.Node.Level * (this.Indent + ARROW_SIZE.Width);
            Point startDrawingPoint = new Point(e.Bounds.X + xOffset, e.Bounds.Y);

            if(e.Node.Nodes.Count > 0)
            {
                Bitmap icon;
                Color arrowDrawingColor;
                if(e.Node.IsExpanded)
                {
                    // Expanded nodes get the Next arrow in the active colour; collapsed ones get
                    // the Forward arrow in the tree's text colour.
                    icon = Resources.Next_16x16_NoCircle;
                    arrowDrawingColor = SolletraWinConstants.ActiveColor;
                }
                else
                {
                    icon = Resources.Forward_16x16_NoCircle;
                    arrowDrawingColor = ForeColor;
                }
                // The arrow is recoloured on a copy, and the bitmaps are disposed right after
                // drawing because new ones are made on every paint.
                var copy = new Bitmap(icon);
                var customArrow = copy.ChangeColor(arrowDrawingColor);
                e.Graphics.DrawImage(customArrow, new Rectangle(startDrawingPoint, ARROW_SIZE));

                startDrawingPoint.X += (customArrow.Width + 2);
                copy.Dispose();
                customArrow.Dispose();
                icon.Dispose();
            }

            if(e.Node is CustomGatingTreeNode gatingNode)
            {
                // The image list is keyed by the MetricClassification member name; a class with no
                // matching image draws no icon, and the text does not move.
                var key = Enum.GetName(typeof(MetricClassification), gatingNode.Value.MetricClass);
                if(StateImageList.Images.ContainsKey(key))
                {
                    Image image = StateImageList.Images[key];
                    e.Graphics.DrawImage(image, new Rectangle(startDrawingPoint, ARROW_SIZE));
                    startDrawingPoint.X += (image.Width + 2);
                }
            }
            // The colour follows _lastSelectedNode rather than SelectedNode, so it tracks
            // SelectedNodeChanged, which also fires on double-click.
            Color foreColor = (e.Node == _lastSelectedNode) ? SolletraWinConstants.ActiveColor : ForeColor;

            string text = e.Node.Text;
            // Metric values show their ShortText, falling back to the node's Text when that is
            // null.
            if(((e.Node as CustomTreeNode)?.Value as IMetricBase) is IMetricBase metric)
            {
                text = metric.ShortText ?? e.Node.Text;
            }

            using(var nodeText = new SolidBrush(foreColor))
            {
                e.Graphics.DrawString(text, Font, nodeText, startDrawingPoint);
            }
        }

        /// <summary>
        /// Nodes are appended to whatever the tree already holds, so Clear must come first for a
        /// fresh load. Values are bucketed by Group in input order and then handed to PopulateTree.
        /// </summary>
        public void LoadContext(IEnumerable<ICustomTreeNodeBase> nodes, bool expandOnInit)
        {
            _defaultView = expandOnInit;

            var collection = new Dictionary<CustomTreeGroup, List<ICustomTreeNodeBase>>();
            foreach(ICustomTreeNodeBase node in nodes)
            {
                if(collection.ContainsKey(node.Group))
                {
                    collection[node.Group].Add(node);
                }
                else
                {
                    var nl = new List<ICustomTreeNodeBase>();
                    nl.Add(node);
                    collection.Add(node.Group, nl);
                }
            }
            PopulateTree(collection);
        }

        /// <summary>
        /// Within each group, plain values and gating values become two separate headers with the
        /// same group name, plain first. For example, two plain values and one gating value give
        /// two headers holding 2 and 1 children.
        /// </summary>
        private void PopulateTree(Dictionary<CustomTreeGroup, List<ICustomTreeNodeBase>> nodes)
        {
            foreach(var item in nodes)
            {
                var gatingNodes = item.Value.OfType<ICustomGatingTreeNodeBase>().ToList();
                var treeNodes = item.Value.Where(node => !gatingNodes.Contains(node)).ToList();
                if(treeNodes.Any())
                {
                    // The list element type picks the overload: List<ICustomTreeNodeBase> here
                    // builds CustomTreeNode children, and List<ICustomGatingTreeNodeBase> below
                    // builds CustomGatingTreeNode children.
                    AddNode(item.Key, treeNodes);
                }
                if(gatingNodes.Any())
                {
                    AddNode(item.Key, gatingNodes);
                }
            }
        }

        private void AddNode(CustomTreeGroup group, IEnumerable<ICustomGatingTreeNodeBase> nodes)
        {
            var groupNode = new CustomTreeGroupNode(group);
            Nodes.Add(groupNode);
            nodes
                .ToList()
                .ForEach(n => groupNode.Nodes.Add(new CustomGatingTreeNode(n)));
            MakeTreeChildNodesUnBold(groupNode.Nodes);
        }

        private void AddNode(CustomTreeGroup group, IEnumerable<ICustomTreeNodeBase> nodes)
        {
            var groupNode = new CustomTreeGroupNode(group);
            Nodes.Add(groupNode);
            nodes
                .ToList()
                .ForEach(n => groupNode.Nodes.Add(new CustomTreeNode(n)));
            MakeTreeChildNodesUnBold(groupNode.Nodes);
        }

        public void Clear()
        {
            Nodes.Clear();
        }

        /// <summary>
        /// The tree's Font is bold, and group headers inherit it; each child gets a new regular
        /// copy, so only headers show bold.
        /// </summary>
        private void MakeTreeChildNodesUnBold(TreeNodeCollection childNodes)
        {
            foreach(var node in childNodes)
            {
                var n = (TreeNode)node;
                n.NodeFont = new Font(Font, FontStyle.Regular);
            }
        }

        private void OnSelectedNodeChanged()
        {
            if(SelectedNodeChanged != null)
            {
                SelectedNodeChanged();
            }
        }

        /// <summary>
        /// Matching is by Text only, so two values with equal Text count as the same node.
        /// </summary>
        public bool ContainsNode(ICustomTreeNodeBase val)
        {
            return this.GetNode(val) != null;
        }

        /// <summary>
        /// Returns the first child, searching groups in order, whose value Text equals val's Text;
        /// a null val matches nothing. Every root must be a CustomTreeGroupNode and every child a
        /// CustomTreeNode, or the foreach casts throw InvalidCastException.
        /// </summary>
        TreeNode GetNode(ICustomTreeNodeBase val)
        {
            foreach(CustomTreeGroupNode group in Nodes)
            {
                foreach(CustomTreeNode childNode in group.Nodes)
                {
                    if(val != null && val.Text == childNode.Value.Text)
                    {
                        return childNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first root whose text equals the group name; when PopulateTree split a
        /// group, that is the plain header if one exists.
        /// </summary>
        TreeNode GetRootNode(CustomTreeGroup val)
        {
            foreach(CustomTreeGroupNode group in Nodes)
            {
                if(group.Text == val.GroupName)
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// An unknown value sets SelectedNode to null.
        /// </summary>
        public void SetSelectedNode(ICustomTreeNodeBase val)
        {
            SelectedNode = GetNode(val);
        }

        /// <summary>
        /// Null when nothing is selected or when a header is selected.
        /// </summary>
        public CustomTreeNode SelectedTreeNode
        {
            get
            {
                if(SelectedNode is CustomTreeGroupNode)
                {
                    return null;
                }
                return (CustomTreeNode)SelectedNode;
            }
        }

        public ICustomTreeNodeBase SelectedValue
        {
            get
            {
                if(SelectedTreeNode == null) { return null; }
                return SelectedTreeNode.Value;
            }
        }

        public bool HasItems
        {
            get { return (Nodes.Count > 0); }
        }

        #region Events

        public event Action SelectedNodeChanged;

        void CustomTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.OnSelectedNodeChanged();
        }

        void CustomTree_DoubleClick(object sender, EventArgs e)
        {
            this.OnSelectedNodeChanged();
        }

        /// <summary>
        /// Only CustomTreeNode rows may be selected: headers are refused and a null target is let
        /// through. An accepted move restores the old node's colours and gives the new one the
        /// system highlight colours. Whether or not the move is cancelled, the first call after
        /// LoadContext(…, true) expands the whole tree.
        /// </summary>
        private void CustomTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if((e.Node != null) && !(e.Node is CustomTreeNode))
            {
                e.Cancel = true;
            }
            else
            {
                if(SelectedNode != null)
                {
                    SelectedNode.BackColor = BackColor;
                    SelectedNode.ForeColor = ForeColor;
                }

                if(e.Node != null)
                {
                    e.Node.BackColor = SystemColors.Highlight;
                    e.Node.ForeColor = SystemColors.HighlightText;
                }
            }
            if(_defaultView)
            {
                ExpandAll();
            }

            _defaultView = false;
        }
        #endregion //Events

        /// <summary>
        /// Appends the value under the first header matching its group name; if no such header
        /// exists, the value is dropped and no header is created.
        /// </summary>
        public void AddNode(ICustomTreeNodeBase val)
        {
            TreeNode nodeToAdd = GetRootNode(val.Group);
            if(nodeToAdd != null)
            {
                nodeToAdd.Nodes.Add(new CustomTreeNode(val));
                MakeTreeChildNodesUnBold(nodeToAdd.Nodes);
            }
        }

        /// <summary>
        /// Selects the first child of the first header; if that header has no children, FirstNode
        /// is null and nothing is selected.
        /// </summary>
        public void SetFirstChildAsDefault()
        {
            if(Nodes.Count > 0)
            {
                this.SelectedNode = this.Nodes[0].FirstNode;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this._metricClassImageList = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // _metricClassImageList
            // 
            this._metricClassImageList.ColorDepth = ColorDepth.Depth8Bit;
            this._metricClassImageList.ImageSize = new Size(16, 16);
            this._metricClassImageList.TransparentColor = Color.Transparent;
            // 
            // CustomTree
            // 
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Size = new Size(261, 339);
            this.ResumeLayout(false);
        }
    }
    public class CustomTreeGroupNode : TreeNode
    {
        private CustomTreeGroupNode(string Text) : base(Text)
        {

        }

        public CustomTreeGroupNode(CustomTreeGroup group) : this(group.GroupName)
        {

        }
    }
    public class CustomTreeNode : TreeNode
    {
        private ICustomTreeNodeBase _value;

        CustomTreeNode(string Text) : base(Text)
        {
        }

        /// <summary>
        /// The display text is fixed at construction; a later change to Value does not rename the
        /// node.
        /// </summary>
        public CustomTreeNode(ICustomTreeNodeBase val) : this(GetText(val))
        {
            this._value = val;
        }

        /// <summary>
        /// When the value asks for it, the top/bottom suffix is removed from its text by the
        /// provider's static RemoveJobMetricTopBottomSuffix; otherwise the text is used as is.
        /// </summary>
        static string GetText(ICustomTreeNodeBase val)
        {
            if(val.MustRemoveMetricDescriptionTopBottomSuffix)
            {
                // the base abstract provider should be independent enough for this use
                return Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs.ChemoChannelMetricProvider<Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase.IPhaseObject, Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase.IPhaseMetrics>
                    .RemoveJobMetricTopBottomSuffix(val.Text);
            }

            return val.Text;
        }

        public ICustomTreeNodeBase Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
    public class CustomGatingTreeNode : CustomTreeNode
    {
        public CustomGatingTreeNode(ICustomGatingTreeNodeBase val) : base(val)
        {
            Value = val;
        }

        /// <summary>
        /// Hides the base Value. Both constructors store the same object, but afterwards setting
        /// one property leaves the other alone, and code that holds the node as CustomTreeNode
        /// reads the base one.
        /// </summary>
        public new ICustomGatingTreeNodeBase Value { get; set; }
    }
}
