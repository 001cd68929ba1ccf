// Stand-in for DevExpress.XtraTreeList: a tree of nodes with one value per column, drawn with
// System.Drawing: indented rows with expand buttons and state images, optional column headers.
// Clicking focuses and selects nodes (several with Ctrl when MultiSelect), the expand buttons
// and double clicks expand and collapse them (BeforeExpand/BeforeCollapse may refuse), and the
// focus, selection and custom-draw events follow. A cell whose editor is a button edit shows
// its buttons; clicking one raises the editor's ButtonPressed, clicking the cell its Click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumn
    {
        private bool _visible;
        private int _visibleIndex = -1;

        public TreeList TreeList { get; internal set; }
        public string Caption { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; } = 20;
        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;
        public Data.UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value)
                    return;
                _visibleIndex = value ? TreeList?.Columns.Count(c => c.Visible) ?? 0 : -1;
                _visible = value;
                TreeList?.Invalidate();
            }
        }

        public int VisibleIndex
        {
            get => _visible ? _visibleIndex : -1;
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                TreeList?.Invalidate();
            }
        }

        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly TreeList _tree;
        private readonly List<TreeListColumn> _columns = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList tree)
        {
            _tree = tree;
        }

        public int Count => _columns.Count;
        public TreeListColumn this[int index] => _columns[index];
        public TreeListColumn this[string fieldName] => _columns.FirstOrDefault(c => c.FieldName == fieldName) ?? _columns.FirstOrDefault(c => c.Name == fieldName);

        public int IndexOf(TreeListColumn column) => _columns.IndexOf(column);

        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }

        public void Add(TreeListColumn column)
        {
            column.TreeList = _tree;
            _columns.Add(column);
            _tree.Invalidate();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
                Add(column);
        }

        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName, Caption = fieldName };
            Add(column);
            return column;
        }

        public void Remove(TreeListColumn column) => _columns.Remove(column);

        public void Clear() => _columns.Clear();

        public IEnumerator<TreeListColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: its values (one per column), child nodes, expansion, focus and selection.</summary>
    public class TreeListNode
    {
        private readonly Dictionary<int, object> _values = new Dictionary<int, object>();
        private bool _expanded;

        public TreeListNode()
        {
            Nodes = new TreeListNodes(null, this);
        }

        public TreeListNode(int id, TreeListNodes owner) : this()
        {
            Id = id;
            Owner = owner;
        }

        public int Id { get; internal set; }
        public TreeListNodes Nodes { get; }
        public TreeListNodes Owner { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeList TreeList { get; internal set; }
        public object Tag { get; set; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        private bool? _hasChildren;

        /// <summary>Whether the node shows an expand button; set it to show one before the children are loaded.</summary>
        public bool HasChildren { get => _hasChildren ?? Nodes.Count > 0; set => _hasChildren = value; }
        public int StateImageIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;

        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;
        public TreeListNode NextNode => Sibling(1);
        public TreeListNode PrevNode => Sibling(-1);

        private TreeListNode Sibling(int offset)
        {
            TreeListNodes owner = ParentNode?.Nodes ?? TreeList?.Nodes;
            if (owner == null)
                return null;
            int index = owner.IndexOf(this) + offset;
            return index >= 0 && index < owner.Count ? owner[index] : null;
        }

        public bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value)
                    return;
                if (TreeList != null && !TreeList.AllowExpandChange(this, value))
                    return;
                _expanded = value;
                TreeList?.OnNodeExpandedChanged(this);
            }
        }

        public bool Focused
        {
            get => TreeList != null && TreeList.FocusedNode == this;
            set
            {
                if (value && TreeList != null)
                    TreeList.FocusedNode = this;
            }
        }

        public bool Selected
        {
            get => TreeList != null && TreeList.Selection.Contains(this);
            set
            {
                if (TreeList == null)
                    return;
                if (value)
                    TreeList.Selection.Add(this);
                else
                    TreeList.Selection.Remove(this);
            }
        }

        public object GetValue(int columnIndex) => _values.TryGetValue(columnIndex, out object value) ? value : null;

        public object GetValue(object column) => GetValue(IndexOf(column));

        public void SetValue(object column, object value)
        {
            _values[IndexOf(column)] = value;
            TreeList?.Invalidate();
        }

        public object this[object column]
        {
            get => GetValue(column);
            set => SetValue(column, value);
        }

        public string GetDisplayText(object column) => Convert.ToString(GetValue(column));

        private int IndexOf(object column)
        {
            switch (column)
            {
                case int index: return index;
                case TreeListColumn c: return c.AbsoluteIndex;
                case string name: return TreeList?.Columns[name]?.AbsoluteIndex ?? 0;
                default: return 0;
            }
        }

        internal void SetValues(object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                _values[i] = values[i];
        }

        public void Remove() => (ParentNode?.Nodes ?? TreeList?.Nodes)?.Remove(this);

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode node in Nodes)
                node.ExpandAll();
        }

        public void Collapse() => Expanded = false;

        public void Expand() => Expanded = true;

        public override string ToString() => Convert.ToString(GetValue(0));
    }

    /// <summary>The child nodes of a tree or of a node.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public TreeListNodes(TreeList tree) : this(tree, null) { }

        internal TreeListNodes(TreeList tree, TreeListNode parent)
        {
            TreeList = tree;
            ParentNode = parent;
        }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; }

        private TreeList Tree => ParentNode?.TreeList ?? TreeList;

        public int Count => _nodes.Count;
        public TreeListNode this[int index] => _nodes[index];
        public TreeListNode FirstNode => _nodes.FirstOrDefault();
        public TreeListNode LastNode => _nodes.LastOrDefault();

        public int IndexOf(TreeListNode node) => _nodes.IndexOf(node);

        public TreeListNode Add(object nodeData)
        {
            var node = new TreeListNode();
            node.SetValues(nodeData as object[] ?? new[] { nodeData });
            Add(node);
            return node;
        }

        public int Add(TreeListNode node) => Insert(_nodes.Count, node);

        public int Insert(int index, TreeListNode node)
        {
            node.ParentNode = ParentNode;
            node.Owner = this;
            Attach(node, Tree);
            _nodes.Insert(Math.Min(index, _nodes.Count), node);
            Tree?.OnNodesChanged();
            return _nodes.IndexOf(node);
        }

        private static void Attach(TreeListNode node, TreeList tree)
        {
            node.TreeList = tree;
            if (tree != null)
                node.Id = tree.NextId();
            foreach (TreeListNode child in node.Nodes)
                Attach(child, tree);
        }

        public void Remove(TreeListNode node)
        {
            if (!_nodes.Remove(node))
                return;
            TreeList tree = Tree;
            tree?.OnNodeRemoved(node);
            node.TreeList = null;
            tree?.OnNodesChanged();
        }

        public void Clear()
        {
            foreach (TreeListNode node in _nodes.ToList())
                Remove(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Visits every node of a tree.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList _tree;

        internal TreeListNodesIterator(TreeList tree)
        {
            _tree = tree;
        }

        public void DoOperation(Action<TreeListNode> operation)
        {
            foreach (TreeListNode node in _tree.GetNodeList())
                operation(node);
        }

        /// <summary>Visits the given nodes and their descendants only.</summary>
        public void DoLocalOperation(Action<TreeListNode> operation, TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes.ToList())
            {
                operation(node);
                DoLocalOperation(operation, node.Nodes);
            }
        }

        public void DoOperation(TreeListOperation operation)
        {
            foreach (TreeListNode node in _tree.GetNodeList())
                operation.Execute(node);
        }
    }

    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum HitInfoType { None, Cell, Button, StateImage, SelectImage, Column, Empty, RowIndent, Row }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool AutoWidth { get; set; } = true;
        /// <summary>
        /// Check boxes are never drawn or toggled in this stub, unlike DevExpress, which shows one
        /// per node when this is on and keeps it in step with Checked.
        /// </summary>
        public bool ShowCheckBoxes { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// No in-place editor ever opens in this stub, whatever Editable and ReadOnly say;
        /// DevExpress activates the cell's editor on click when editing is allowed.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoNodeHeight { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        /// <summary>
        /// Appearance.FocusedCell is never applied here, so this flag has no effect; DevExpress
        /// paints the focused cell with that appearance.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>
    /// Nothing in this stub reads these options: headers cannot be dragged, resized or clicked to
    /// sort, as they can in DevExpress.
    /// </summary>
    public class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
        public bool InRow => Node != null;
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; } = true;
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }

        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { }

        public bool CanCollapse { get; set; } = true;
    }

    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public class CustomDrawNodeCellEventArgs : XtraGrid.Views.Base.CustomDrawEventArgs
    {
        internal CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string text)
            : base(cache, bounds, appearance)
        {
            Node = node;
            Column = column;
            CellText = text;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
        public object CellValue => Node.GetValue(Column);
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawNodeIndentEventArgs : XtraGrid.Views.Base.CustomDrawEventArgs
    {
        internal CustomDrawNodeIndentEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
            : base(cache, bounds, appearance)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int imageIndex) : base(node)
        {
            NodeImageIndex = imageIndex;
        }

        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) : base(node)
        {
            Column = column;
            RepositoryItem = item;
        }

        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    /// <summary>The selected nodes.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList _tree;
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList tree)
        {
            _tree = tree;
        }

        public int Count => _nodes.Count;
        public TreeListNode this[int index] => _nodes[index];

        public bool Contains(TreeListNode node) => _nodes.Contains(node);

        public void Add(TreeListNode node)
        {
            if (node == null || _nodes.Contains(node))
                return;
            _nodes.Add(node);
            _tree.OnSelectionChanged();
        }

        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node))
                _tree.OnSelectionChanged();
        }

        public void Clear()
        {
            if (_nodes.Count == 0)
                return;
            _nodes.Clear();
            _tree.OnSelectionChanged();
        }

        public void Set(TreeListNode node)
        {
            _nodes.Clear();
            if (node != null)
                _nodes.Add(node);
            _tree.OnSelectionChanged();
        }

        public void Set(IEnumerable<TreeListNode> nodes)
        {
            _nodes.Clear();
            _nodes.AddRange(nodes.Where(n => n != null).Distinct());
            _tree.OnSelectionChanged();
        }

        internal void Drop(TreeListNode node) => _nodes.Remove(node);

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The tree list control (see the file header).</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 18;
        private TreeListNode _focused;
        private int _lastId;
        private int _updateCount;
        private int _scroll;
        private readonly VScrollBar _vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly List<(TreeListNode Node, Rectangle Bounds)> _rows = new List<(TreeListNode, Rectangle)>();
        private readonly List<(TreeListNode Node, EditorButton Button, RepositoryItemButtonEdit Item, Rectangle Bounds)> _buttons = new List<(TreeListNode, EditorButton, RepositoryItemButtonEdit, Rectangle)>();

        public TreeList()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            // The look and feel is created but never read while painting, which always uses system
            // colors, unlike DevExpress, which paints with the chosen skin.
            LookAndFeel = new LookAndFeel.UserLookAndFeel(this);
            _vScroll.Scroll += (s, e) => { _scroll = _vScroll.Value; Invalidate(); };
            Controls.Add(_vScroll);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event NodeEventHandler AfterCollapse;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawNodeIndentEventHandler CustomDrawNodeIndent;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetStateImageEventHandler GetStateImage;
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Never raised in this stub; DevExpress raises it when a node is added, removed or
        /// changed.
        /// </summary>
        public event NodeEventHandler NodeChanged;

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; }
        public BorderStyles BorderStyle { get; set; }
        public object StateImageList { get; set; }
        /// <summary>
        /// Select images are never drawn here, and neither is a node's ImageIndex; only state
        /// images are, unlike DevExpress, which draws both.
        /// </summary>
        public object SelectImageList { get; set; }
        public int RowHeight { get; set; } = -1;
        /// <summary>
        /// DataSource, KeyFieldName and ParentFieldName are only stored and no nodes are built from
        /// the data, unlike DevExpress, which creates the tree from the bound rows.
        /// </summary>
        public object DataSource { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }

        internal int NextId() => _lastId++;

        private int NodeHeight => RowHeight > 0 ? RowHeight : (Appearance.Row.HasFont ? Appearance.Row.Font : Font).Height + 6;

        public int AllNodesCount => GetNodeList().Count;

        /// <summary>Every node, parents before their children.</summary>
        public List<TreeListNode> GetNodeList()
        {
            var list = new List<TreeListNode>();
            void Add(TreeListNodes nodes)
            {
                foreach (TreeListNode node in nodes)
                {
                    list.Add(node);
                    Add(node.Nodes);
                }
            }
            Add(Nodes);
            return list;
        }

        public TreeListNode FindNode(Predicate<TreeListNode> match) => GetNodeList().FirstOrDefault(n => match(n));

        public TreeListNode[] FindNodes(Predicate<TreeListNode> match) => GetNodeList().Where(n => match(n)).ToArray();

        /// <summary>The place of a node among its siblings.</summary>
        public int GetNodeIndex(TreeListNode node) => (node?.ParentNode?.Nodes ?? Nodes).IndexOf(node);

        public TreeListNode FindNodeByID(int id) => GetNodeList().FirstOrDefault(n => n.Id == id);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNodes owner = parentNode?.Nodes ?? Nodes;
            TreeListNode node = owner.Add(nodeData);
            node.Tag = tag;
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));

        public void ClearNodes()
        {
            Nodes.Clear();
            Selection.Clear();
            FocusedNode = null;
        }

        public void DeleteNode(TreeListNode node) => node?.Remove();

        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                Invalidate();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (TreeListNode node in GetNodeList())
                node.Expanded = true;
            EndUpdate();
        }

        public void CollapseAll()
        {
            BeginUpdate();
            foreach (TreeListNode node in GetNodeList())
                node.Expanded = false;
            EndUpdate();
        }

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        public new void Invalidate()
        {
            if (_updateCount == 0)
                base.Invalidate();
        }

        public void InvalidateNode(TreeListNode node) => Invalidate();

        public void RefreshNode(TreeListNode node) => Invalidate();

        public TreeListNode FocusedNode
        {
            get => _focused;
            set => SetFocusedNode(value);
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (_focused == node)
                return;
            var before = new BeforeFocusNodeEventArgs(_focused, node);
            BeforeFocusNode?.Invoke(this, before);
            if (!before.CanFocus)
                return;
            TreeListNode old = _focused;
            _focused = node;
            for (TreeListNode parent = node?.ParentNode; parent != null; parent = parent.ParentNode)
                parent.Expanded = true;
            if (!OptionsSelection.MultiSelect || (Control.ModifierKeys & Keys.Control) == 0)
                Selection.Set(node);
            MakeNodeVisible(node);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            Invalidate();
        }

        internal bool AllowExpandChange(TreeListNode node, bool expand)
        {
            if (expand)
            {
                var e = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, e);
                return e.CanExpand;
            }
            var c = new BeforeCollapseEventArgs(node);
            BeforeCollapse?.Invoke(this, c);
            return c.CanCollapse;
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            if (node.Expanded)
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
            else
                AfterCollapse?.Invoke(this, new NodeEventArgs(node));
            Invalidate();
        }

        internal void OnNodesChanged() => Invalidate();

        internal void OnNodeRemoved(TreeListNode node)
        {
            Selection.Drop(node);
            if (_focused == node || (_focused != null && IsDescendant(_focused, node)))
                _focused = null;
        }

        private static bool IsDescendant(TreeListNode node, TreeListNode ancestor)
        {
            for (TreeListNode n = node.ParentNode; n != null; n = n.ParentNode)
                if (n == ancestor)
                    return true;
            return false;
        }

        internal void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        /// <summary>The nodes shown, in order (children of expanded nodes).</summary>
        private List<TreeListNode> VisibleNodes()
        {
            var list = new List<TreeListNode>();
            void Add(TreeListNodes nodes)
            {
                foreach (TreeListNode node in nodes.Where(n => n.Visible))
                {
                    list.Add(node);
                    if (node.Expanded)
                        Add(node.Nodes);
                }
            }
            Add(Nodes);
            return list;
        }

        public int TopVisibleNodeIndex
        {
            get => _scroll / Math.Max(1, NodeHeight);
            set
            {
                _scroll = Math.Max(0, value) * NodeHeight;
                Invalidate();
            }
        }

        public void MakeNodeVisible(TreeListNode node)
        {
            int index = VisibleNodes().IndexOf(node);
            if (index < 0)
                return;
            int top = index * NodeHeight, height = ClientSize.Height - HeaderHeight;
            if (top < _scroll)
                _scroll = top;
            else if (top + NodeHeight > _scroll + height)
                _scroll = top + NodeHeight - height;
            Invalidate();
        }

        private int HeaderHeight => OptionsView.ShowColumns ? Font.Height + 8 : 0;

        private List<(TreeListColumn Column, int X, int Width)> ColumnLayout(int left, int right)
        {
            List<TreeListColumn> visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (visible.Count == 0 && Columns.Count > 0)
                visible.Add(Columns[0]);
            var layout = new List<(TreeListColumn, int, int)>();
            int total = Math.Max(1, visible.Sum(c => c.Width)), x = left;
            for (int i = 0; i < visible.Count; i++)
            {
                int width = OptionsView.AutoWidth ? (i == visible.Count - 1 ? right - x : visible[i].Width * (right - left) / total) : visible[i].Width;
                layout.Add((visible[i], x, width));
                x += width;
            }
            return layout;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _rows.Clear();
            _buttons.Clear();
            Graphics g = e.Graphics;
            int width = ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0);
            Color empty = Appearance.Empty.Options.UseBackColor ? Appearance.Empty.BackColor : BackColor;
            g.Clear(empty.A == 255 ? empty : SystemColors.Window);
            // The indicator only reserves 12 pixels here; DevExpress draws an indicator column
            // with a mark at the focused row.
            int left = OptionsView.ShowIndicator ? 12 : 0;
            var layout = ColumnLayout(left, width);
            using (var cache = new GraphicsCache(g))
            {
                if (OptionsView.ShowColumns)
                    foreach (var (column, x, w) in layout)
                    {
                        var header = new Rectangle(x, 0, w, HeaderHeight);
                        // Headers are drawn as flat buttons in system colors; the column's
                        // AppearanceHeader and Appearance.HeaderPanel are ignored here, unlike
                        // DevExpress.
                        ControlPaint.DrawButton(g, header, ButtonState.Flat);
                        TextRenderer.DrawText(g, column.GetCaption(), Font, Rectangle.Inflate(header, -4, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                List<TreeListNode> visible = VisibleNodes();
                int rowHeight = NodeHeight, y = HeaderHeight - _scroll;
                int content = visible.Count * rowHeight;
                bool scroll = content > ClientSize.Height - HeaderHeight;
                if (_vScroll.Visible != scroll)
                    _vScroll.Visible = scroll;
                if (scroll)
                {
                    _vScroll.Maximum = content;
                    _vScroll.LargeChange = Math.Max(1, ClientSize.Height - HeaderHeight);
                    _vScroll.Value = Math.Max(0, Math.Min(_scroll, content - _vScroll.LargeChange + 1));
                }
                g.SetClip(new Rectangle(0, HeaderHeight, width, ClientSize.Height - HeaderHeight));
                foreach (TreeListNode node in visible)
                {
                    var row = new Rectangle(0, y, width, rowHeight);
                    y += rowHeight;
                    if (row.Bottom < HeaderHeight || row.Top > ClientSize.Height)
                        continue;
                    _rows.Add((node, row));
                    DrawNode(cache, node, row, layout, left);
                }
            }
            if (BorderStyle != BorderStyles.NoBorder)
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void DrawNode(GraphicsCache cache, TreeListNode node, Rectangle row, List<(TreeListColumn Column, int X, int Width)> layout, int left)
        {
            Graphics g = cache.Graphics;
            bool focused = node == _focused && OptionsSelection.EnableAppearanceFocusedRow, selected = node.Selected;
            var appearance = new AppearanceObject();
            appearance.Assign(Appearance.Row);
            AppearanceObject state = focused ? (Focused ? Appearance.FocusedRow : Appearance.HideSelectionRow) : selected ? Appearance.SelectedRow : null;
            if (state != null)
            {
                if (state.Options.UseBackColor) appearance.BackColor = state.BackColor;
                else if (focused || selected) appearance.BackColor = focused ? SystemColors.Highlight : Color.FromArgb(205, 225, 245);
                if (state.Options.UseForeColor) appearance.ForeColor = state.ForeColor;
                else if (focused) appearance.ForeColor = SystemColors.HighlightText;
                if (state.Options.UseFont) appearance.Font = state.Font;
            }
            int indent = left + (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * Indent;
            var indentBounds = new Rectangle(row.Left, row.Top, indent, row.Height);
            var indentAppearance = new AppearanceObject(appearance);
            if (!OptionsView.ShowIndentAsRowStyle)
                indentAppearance.BackColor = Color.Empty;
            CustomDrawNodeIndent?.Invoke(this, new CustomDrawNodeIndentEventArgs(cache, indentBounds, indentAppearance, node));
            // Handled set by a CustomDrawNodeIndent handler is not checked here, so this fill may
            // still paint over the handler's drawing; DevExpress skips its own painting of the
            // indent then.
            if (indentAppearance.Options.UseBackColor && !indentAppearance.BackColor.IsEmpty)
                g.FillRectangle(cache.GetSolidBrush(indentAppearance.BackColor), indentBounds);
            if (node.HasChildren && OptionsView.ShowButtons && (OptionsView.ShowRoot || node.Level > 0))
            {
                var box = new Rectangle(indent - Indent + 4, row.Top + (row.Height - 9) / 2, 9, 9);
                g.FillRectangle(SystemBrushes.Window, box);
                g.DrawRectangle(SystemPens.ControlDark, box);
                g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                if (!node.Expanded)
                    g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
            }
            int imageIndex = node.StateImageIndex;
            if (GetStateImage != null)
            {
                var e = new GetStateImageEventArgs(node, imageIndex);
                GetStateImage(this, e);
                imageIndex = e.NodeImageIndex;
            }
            Image image = StateImage(imageIndex);
            int textLeft = indent;
            foreach (var (column, x, width) in layout)
            {
                int cellLeft = Math.Max(x, column == layout[0].Column ? textLeft : x);
                var cell = Rectangle.FromLTRB(cellLeft, row.Top, x + width, row.Bottom);
                var cellAppearance = new AppearanceObject(appearance);
                // The text is Convert.ToString of the value; the column's Format and
                // AppearanceCell are not applied here, unlike DevExpress, which formats and paints
                // the cell with them.
                string text = Convert.ToString(node.GetValue(column.AbsoluteIndex));
                var draw = new CustomDrawNodeCellEventArgs(cache, cell, cellAppearance, node, column, text);
                CustomDrawNodeCell?.Invoke(this, draw);
                if (draw.Handled)
                    continue;
                if (cellAppearance.Options.UseBackColor && !cellAppearance.BackColor.IsEmpty)
                    g.FillRectangle(cache.GetSolidBrush(cellAppearance.BackColor), cell);
                if (column == layout[0].Column && image != null)
                {
                    g.DrawImage(image, cell.Left, cell.Top + (cell.Height - Math.Min(cell.Height, image.Height)) / 2, Math.Min(image.Width, cell.Height), Math.Min(image.Height, cell.Height));
                    cell = Rectangle.FromLTRB(cell.Left + Math.Min(image.Width, cell.Height) + 3, cell.Top, cell.Right, cell.Bottom);
                }
                if (CellEdit(node, column) is RepositoryItemButtonEdit buttons)
                    foreach (EditorButton button in buttons.Buttons.Reverse().Where(b => b.Visible))
                    {
                        int w = button.Width > 0 ? button.Width : 20;
                        var bounds = new Rectangle(cell.Right - w, cell.Top + 1, w, cell.Height - 2);
                        if (button.Image != null)
                            g.DrawImage(button.Image, bounds.Left + (w - Math.Min(w, button.Image.Width)) / 2, bounds.Top + (bounds.Height - Math.Min(bounds.Height, button.Image.Height)) / 2, Math.Min(w, button.Image.Width), Math.Min(bounds.Height, button.Image.Height));
                        else if (!string.IsNullOrEmpty(button.Caption))
                            TextRenderer.DrawText(g, button.Caption, Font, bounds, cellAppearance.Options.UseForeColor ? cellAppearance.ForeColor : ForeColor);
                        _buttons.Add((node, button, buttons, bounds));
                        cell.Width -= w;
                    }
                Color fore = cellAppearance.Options.UseForeColor && !cellAppearance.ForeColor.IsEmpty ? cellAppearance.ForeColor : ForeColor;
                Font font = cellAppearance.Options.UseFont && cellAppearance.HasFont ? cellAppearance.Font : Font;
                TextRenderer.DrawText(g, draw.CellText, font, Rectangle.Inflate(cell, -2, 0), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if (OptionsView.ShowVertLines)
                    g.DrawLine(SystemPens.ControlLight, x + width - 1, row.Top, x + width - 1, row.Bottom);
            }
            if (OptionsView.ShowHorzLines)
                g.DrawLine(SystemPens.ControlLight, row.Left, row.Bottom - 1, row.Right, row.Bottom - 1);
            // Every style but None draws one rectangle from the text start to the row end;
            // DevExpress frames only the focused cell for CellFocus.
            if (node == _focused && Focused && OptionsView.FocusRectStyle != DrawFocusRectStyle.None)
                ControlPaint.DrawFocusRectangle(g, Rectangle.FromLTRB(textLeft, row.Top, row.Right, row.Bottom));
        }

        /// <summary>The cell's editor: the column's, or the one CustomNodeCellEdit gives.</summary>
        private RepositoryItem CellEdit(TreeListNode node, TreeListColumn column)
        {
            var edit = new GetCustomNodeCellEditEventArgs(node, column, column.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, edit);
            return edit.RepositoryItem;
        }

        private Image StateImage(int index)
        {
            if (index < 0)
                return null;
            switch (StateImageList)
            {
                case ImageList list: return index < list.Images.Count ? list.Images[index] : null;
                case ImageCollection collection: return index < collection.Images.Count ? collection.Images[index] : null;
                default: return null;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = new TreeListHitInfo { MousePoint = point, HitInfoType = HitInfoType.Empty };
            if (OptionsView.ShowColumns && point.Y < HeaderHeight)
            {
                hit.HitInfoType = HitInfoType.Column;
                return hit;
            }
            foreach (var (node, bounds) in _rows)
                if (bounds.Contains(point))
                {
                    hit.Node = node;
                    int indent = (OptionsView.ShowIndicator ? 12 : 0) + (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * Indent;
                    hit.HitInfoType = point.X < indent - Indent + 16 && point.X >= indent - Indent && node.HasChildren ? HitInfoType.Button
                                    : point.X < indent ? HitInfoType.RowIndent : HitInfoType.Cell;
                    int width = ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0);
                    hit.Column = ColumnLayout(OptionsView.ShowIndicator ? 12 : 0, width).FirstOrDefault(c => point.X >= c.X && point.X < c.X + c.Width).Column;
                }
            return hit;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            foreach (var (node, button, item, bounds) in _buttons)
                if (bounds.Contains(e.Location))
                {
                    item.RaiseButtonPressed(this, new ButtonPressedEventArgs(button));
                    return;
                }
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Node == null)
                return;
            if (hit.HitInfoType == HitInfoType.Button)
            {
                hit.Node.Expanded = !hit.Node.Expanded;
                return;
            }
            if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0)
            {
                hit.Node.Selected = !hit.Node.Selected;
                SetFocusedNode(hit.Node);
                return;
            }
            SetFocusedNode(hit.Node);
            Selection.Set(hit.Node);
            if (hit.Column != null)
                CellEdit(hit.Node, hit.Column)?.RaiseClick(this);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Node != null && hit.HitInfoType == HitInfoType.Cell && OptionsBehavior.AllowExpandOnDblClick && hit.Node.HasChildren)
                hit.Node.Expanded = !hit.Node.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            _scroll = Math.Max(0, Math.Min(_scroll - e.Delta / 120 * 3 * NodeHeight, Math.Max(0, VisibleNodes().Count * NodeHeight - (ClientSize.Height - HeaderHeight))));
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            List<TreeListNode> visible = VisibleNodes();
            int index = visible.IndexOf(_focused);
            // Only the arrow keys are handled; PageUp, PageDown, Home and End do nothing here,
            // unlike DevExpress, which moves the focus with them.
            switch (e.KeyCode)
            {
                case Keys.Up when index > 0: SetFocusedNode(visible[index - 1]); break;
                case Keys.Down when index + 1 < visible.Count: SetFocusedNode(visible[index + 1]); break;
                case Keys.Left when _focused != null: if (_focused.Expanded) _focused.Expanded = false; else if (_focused.ParentNode != null) SetFocusedNode(_focused.ParentNode); break;
                case Keys.Right when _focused != null && _focused.HasChildren: _focused.Expanded = true; break;
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }
}
