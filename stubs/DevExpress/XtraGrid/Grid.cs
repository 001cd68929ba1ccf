// Stand-in for DevExpress.XtraGrid: the grid control, its columns and the data side of its views.
// A ColumnView reads the rows of its DataSource (lists, binding sources, data tables), filters
// them (column filters and the find panel's text), sorts them (sort info, with custom sorting
// through CustomColumnSort), groups them by the grouped columns and keeps the focused and
// selected rows; row handles are indexes into the filtered, sorted rows (group rows are
// negative). The drawing and input of each view kind is in GridView.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>
    /// GridControl.DataSource hands the source to MainView.SetDataSource, which turns list sources,
    /// DataSets and plain enumerables into one IList. It reads that list's item properties and
    /// listens for IBindingList changes, then calls RefreshData. RefreshData rebuilds the row
    /// handles, groups and visible order from scratch, then finds the earlier focused and selected
    /// rows again by their row objects, because the handles change with every filter or sort.
    /// Column, sort, group and filter setters call back into their view, so almost every setting
    /// ends in a full RefreshData unless an update lock is held. The _refreshing flag stops nested
    /// refreshes and ListChanged notifications from re-entering while rows are rebuilt or a value
    /// is written.
    /// </summary>
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The repository items a control's in-place editors share.</summary>
    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        private readonly List<RepositoryItem> _items = new List<RepositoryItem>();

        public int Count => _items.Count;
        public RepositoryItem this[int index] => _items[index];

        public void Add(RepositoryItem item) => _items.Add(item);

        /// <summary>Adds a new repository item of the editor with that name (TextEdit, CheckEdit, ...).</summary>
        public RepositoryItem Add(string editorName)
        {
            Type type = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName)
                        ?? throw new ArgumentException("No editor is named " + editorName);
            var item = (RepositoryItem)Activator.CreateInstance(type);
            Add(item);
            return item;
        }

        public void AddRange(RepositoryItem[] items) => _items.AddRange(items);

        public void Remove(RepositoryItem item) => _items.Remove(item);

        public IEnumerator<RepositoryItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>A detail level: the relation name and the view that shows its rows.</summary>
    public class GridLevelNode
    {
        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection();
        }

        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; }
    }

    public class GridLevelNodeCollection : IEnumerable<GridLevelNode>
    {
        private readonly List<GridLevelNode> _nodes = new List<GridLevelNode>();

        public int Count => _nodes.Count;
        public GridLevelNode this[int index] => _nodes[index];

        public void Add(GridLevelNode node) => _nodes.Add(node);

        public void AddRange(GridLevelNode[] nodes) => _nodes.AddRange(nodes);

        public void Clear() => _nodes.Clear();

        internal GridLevelNode Find(BaseView template) => Flatten(_nodes).FirstOrDefault(n => n.LevelTemplate == template);

        internal GridLevelNode Find(string relation) => Flatten(_nodes).FirstOrDefault(n => n.RelationName == relation);

        private static IEnumerable<GridLevelNode> Flatten(IEnumerable<GridLevelNode> nodes)
            => nodes.SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));

        public IEnumerator<GridLevelNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView previousView, BaseView view)
        {
            PreviousView = previousView;
            View = view;
        }

        public BaseView PreviousView { get; }
        public BaseView View { get; }
    }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    /// <summary>The views a grid control owns (the designer adds them here).</summary>
    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        private readonly GridControl _grid;
        private readonly List<BaseView> _views = new List<BaseView>();

        internal ViewRepositoryCollection(GridControl grid)
        {
            _grid = grid;
        }

        public int Count => _views.Count;
        public BaseView this[int index] => _views[index];

        public void Add(BaseView view)
        {
            if (_views.Contains(view))
                return;
            _views.Add(view);
            view.SetGridControl(_grid);
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }

        public void Remove(BaseView view) => _views.Remove(view);

        public bool Contains(BaseView view) => _views.Contains(view);

        public IEnumerator<BaseView> GetEnumerator() => _views.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Shows its MainView (and the detail views of expanded master rows); mouse, keyboard and
    /// scrolling go to the view under the pointer or the focused view.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int AutoFilterRowHandle = int.MinValue + 2;
        public const int NewItemRowHandle = int.MinValue + 1;

        private object _dataSource;
        private BaseView _mainView;
        private BaseView _focusedView;
        private readonly List<BaseView> _views = new List<BaseView>();
        private readonly InfoCollection _available = new InfoCollection();
        private readonly VScrollBar _vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private int _updateCount;

        public GridControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            LookAndFeel = new UserLookAndFeel(this);
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelNode();
            _vScroll.Scroll += (s, e) => { if (MainView != null) { MainView.ScrollOffset = _vScroll.Value; Invalidate(); } };
            Controls.Add(_vScroll);
            RegisterAvailableViewsCore(_available);
        }

        public event EventHandler DataSourceChanged;
        public event ViewOperationEventHandler ViewRegistered;
        public event ViewOperationEventHandler ViewRemoved;
        public event ViewFocusEventHandler FocusedViewChanged;

        public UserLookAndFeel LookAndFeel { get; }
        public ViewRepositoryCollection ViewCollection { get; }
        public GridLevelNode LevelTree { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// This flag is only stored, and no navigator is ever drawn in this stub, unlike
        /// DevExpress, where true shows the embedded data navigator at the bottom of the grid.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        /// <summary>
        /// DataMember is only stored: SetDataSource never reads it and always binds a DataSet to
        /// its first table, unlike DevExpress, where DataMember names the table or relation the
        /// grid binds to.
        /// </summary>
        public string DataMember { get; set; }

        /// <summary>The main view and the detail views created for it.</summary>
        public IList<BaseView> Views => _views.AsReadOnly();

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (ReferenceEquals(_dataSource, value))
                    return;
                _dataSource = value;
                MainView?.SetDataSource(value);
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public BaseView MainView
        {
            get
            {
                if (_mainView == null && !DesignMode)
                    MainView = CreateDefaultView();
                return _mainView;
            }
            set
            {
                if (_mainView == value)
                    return;
                if (_mainView != null)
                    _views.Remove(_mainView);
                _mainView = value;
                if (value != null)
                {
                    ViewCollection.Add(value);
                    if (!_views.Contains(value))
                        _views.Insert(0, value);
                    value.SetDataSource(_dataSource);
                }
                _focusedView = value;
                Invalidate();
            }
        }

        public BaseView FocusedView
        {
            get => _focusedView ?? MainView;
            set
            {
                if (_focusedView == value)
                    return;
                BaseView previous = _focusedView;
                _focusedView = value;
                FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(previous, value));
                Invalidate();
            }
        }

        public BaseView DefaultView => MainView;

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");

        public BaseView CreateView(string viewName)
        {
            BaseInfoRegistrator info = _available.FirstOrDefault(i => i.ViewName == viewName)
                                   ?? throw new ArgumentException("No view is registered as " + viewName);
            BaseView view = info.CreateView(this);
            view.SetGridControl(this);
            return view;
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
            collection.Add(new LayoutViewInfoRegistrator());
        }

        internal void RegisterDetailView(BaseView view)
        {
            _views.Add(view);
            ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        }

        internal void RemoveDetailView(BaseView view)
        {
            if (!_views.Remove(view))
                return;
            if (_focusedView == view)
                FocusedView = MainView;
            ViewRemoved?.Invoke(this, new ViewOperationEventArgs(view));
        }

        public void RefreshDataSource()
        {
            foreach (BaseView view in _views.ToList())
                view.RefreshData();
        }

        public void ForceInitialize() => _ = MainView;

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                RefreshDataSource();
        }

        internal bool IsUpdateLocked => _updateCount > 0;

        public void BeginInit() { }

        public void EndInit()
        {
            _ = MainView;
            Invalidate();
        }

        /// <summary>The client area the main view draws in (without the scroll bar).</summary>
        internal Rectangle ViewBounds => new Rectangle(0, 0, ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0), ClientSize.Height);

        internal void UpdateScrollBar(int contentHeight, int viewHeight, int offset)
        {
            bool visible = contentHeight > viewHeight && viewHeight > 0;
            if (_vScroll.Visible != visible)
            {
                _vScroll.Visible = visible;
                Invalidate();
            }
            if (!visible)
                return;
            _vScroll.Maximum = contentHeight;
            _vScroll.LargeChange = Math.Max(1, viewHeight);
            _vScroll.SmallChange = 20;
            _vScroll.Value = Math.Max(0, Math.Min(offset, contentHeight - viewHeight + 1));
        }

        internal bool VScrollVisible => _vScroll.Visible;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            MainView?.Draw(e.Graphics, ViewBounds);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            MainView?.LayoutChanged();
        }

        private BaseView ViewAt(Point p) => MainView?.ViewAt(p) ?? MainView;

        private BaseView _mouseView;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _mouseView = ViewAt(e.Location);
            if (_mouseView != null)
            {
                FocusedView = _mouseView;
                _mouseView.HandleMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            (_mouseView ?? ViewAt(e.Location))?.HandleMouseUp(e);
            _mouseView = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ViewAt(e.Location)?.HandleMouseMove(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ViewAt(e.Location)?.HandleDoubleClick(e);
        }

        protected sealed override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            OnMouseWheelCore(e);
        }

        protected virtual void OnMouseWheelCore(MouseEventArgs ev) => MainView?.ScrollBy(-ev.Delta / 120 * 3);

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || key == Keys.PageUp || key == Keys.PageDown || key == Keys.Home || key == Keys.End || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            FocusedView?.HandleKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            FocusedView?.HandleKeyUp(e);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, DateAlt, Excel, Custom }

    public enum ExcelFilterDateTimeValuesTabFilterType { Default, Date, Time, DateTime }

    public enum AutoFilterCondition { Default, Like, Equals, Contains }

    public enum FixedStyle { None, Left, Right }

    public class OptionsColumnFilter
    {
        public FilterPopupMode FilterPopupMode { get; set; }
        public ExcelFilterDateTimeValuesTabFilterType PopupExcelFilterDateTimeValuesTabFilterType { get; set; }
        [DefaultValue(true)] public bool AllowAutoFilter { get; set; } = true;
        [DefaultValue(true)] public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; }
        [DefaultValue(AutoFilterCondition.Default)] public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>The filter of one column: a value the rows must equal (or contain, for text).</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }

        public ColumnFilterInfo(object value, bool contains)
        {
            Value = value;
            Contains = contains;
        }

        public object Value { get; }
        internal bool Contains { get; }
        internal GridColumn Column { get; set; }

        public bool IsEmpty => Value == null;

        public string FilterString => IsEmpty || Column == null ? string.Empty
            : Contains ? "Contains([" + Column.FieldName + "], '" + Convert.ToString(Value, CultureInfo.InvariantCulture).Replace("'", "''") + "')"
            : "[" + Column.FieldName + "] = '" + Convert.ToString(Value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
    }

    /// <summary>A column of a view: the field it shows, its caption, format, editor, sorting, grouping and filter.</summary>
    public class GridColumn : Component
    {
        private bool _visible;
        private int _visibleIndex = -1;
        private ColumnSortOrder _sortOrder;
        private int _groupIndex = -1;
        private ColumnFilterInfo _filter = new ColumnFilterInfo();
        private string _caption;

        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => View?.Invalidate();
            AppearanceHeader.Changed += (s, e) => View?.Invalidate();
        }

        public ColumnView View { get; internal set; }
        public string FieldName { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int Width { get => _width; set { _width = Math.Max(MinWidth, value); View?.LayoutChanged(); } }
        private int _width = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>The editor the column's cells use: its ColumnEdit, or a text editor.</summary>
        public RepositoryItem RealColumnEdit => ColumnEdit ?? (_defaultEdit ?? (_defaultEdit = ColumnType == typeof(bool) ? (RepositoryItem)new RepositoryItemCheckEdit()
            : ColumnType == typeof(DateTime) || ColumnType == typeof(DateTime?) ? new RepositoryItemDateEdit() : new RepositoryItemTextEdit()));
        private RepositoryItem _defaultEdit;
        public UnboundColumnType UnboundType { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public string FieldNameSortGroup { get; set; } = string.Empty;
        public string CustomizationCaption { get; set; }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;

        public string Caption { get => _caption ?? string.Empty; set { _caption = value; View?.Invalidate(); } }

        public string GetCaption() => !string.IsNullOrEmpty(_caption) ? _caption : Regex.Replace(FieldName ?? string.Empty, "(?<=[a-z])(?=[A-Z])", " ");

        public bool Visible
        {
            get => _visible;
            set
            {
                if (value == _visible)
                    return;
                VisibleIndex = value ? (View?.VisibleColumns.Count ?? 0) : -1;
            }
        }

        public int VisibleIndex
        {
            get => _visible ? _visibleIndex : -1;
            set
            {
                _visible = value >= 0;
                _visibleIndex = value;
                View?.OnColumnVisibilityChanged(this);
            }
        }

        internal void SetVisibleIndexDirect(int index)
        {
            _visibleIndex = index;
            _visible = index >= 0;
        }

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                if (_sortOrder == value)
                    return;
                _sortOrder = value;
                View?.OnColumnSortChanged(this);
            }
        }

        internal void SetSortOrderDirect(ColumnSortOrder order) => _sortOrder = order;

        public int SortIndex
        {
            get => View?.SortInfo.IndexOf(this) ?? -1;
            set
            {
                if (View == null)
                    return;
                View.SortInfo.Remove(this);
                if (value >= 0)
                    View.SortInfo.Insert(Math.Min(value, View.SortInfo.Count), new GridColumnSortInfo(this, _sortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : _sortOrder));
            }
        }

        public int GroupIndex
        {
            get => _groupIndex;
            set
            {
                if (_groupIndex == value)
                    return;
                _groupIndex = value;
                if (value >= 0 && _sortOrder == ColumnSortOrder.None)
                    _sortOrder = ColumnSortOrder.Ascending;
                View?.RefreshData();
            }
        }

        public ColumnFilterInfo FilterInfo
        {
            get => _filter;
            set
            {
                _filter = value ?? new ColumnFilterInfo();
                _filter.Column = this;
                View?.OnFilterChanged();
            }
        }

        /// <summary>The type of the column's values (the field's type, or the unbound type).</summary>
        public Type ColumnType
        {
            get
            {
                switch (UnboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                return View?.PropertyOf(FieldName)?.PropertyType ?? typeof(object);
            }
        }

        public bool ReadOnly => OptionsColumn.ReadOnly || (View?.PropertyOf(FieldName)?.IsReadOnly ?? false);

        /// <summary>The width that shows the caption and every value of the column.</summary>
        public int GetBestWidth()
        {
            if (View == null)
                return Width;
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Font font = View.RowFont;
                int width = TextRenderer.MeasureText(g, GetCaption(), View.HeaderFont).Width + 24;
                for (int row = 0; row < View.DataRowCount; row++)
                    width = Math.Max(width, TextRenderer.MeasureText(g, View.GetRowCellDisplayText(row, this), font).Width + 10);
                return MaxWidth > 0 ? Math.Min(MaxWidth, width) : width;
            }
        }

        public void BestFit() => Width = GetBestWidth();

        public void ClearFilter() => FilterInfo = new ColumnFilterInfo();

        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly ColumnView _view;
        private readonly List<GridColumn> _columns = new List<GridColumn>();

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count => _columns.Count;
        public GridColumn this[int index] => _columns[index];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => _columns.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn ColumnByName(string name) => _columns.FirstOrDefault(c => c.Name == name);

        public int IndexOf(GridColumn column) => _columns.IndexOf(column);

        public bool Contains(GridColumn column) => _columns.Contains(column);

        public void Add(GridColumn column)
        {
            if (_columns.Contains(column))
                return;
            _columns.Add(column);
            column.View = _view;
            column.FilterInfo.Column = column;
            _view.OnColumnsChanged();
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            GridColumn column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn column = AddVisible(fieldName);
            column.Caption = caption;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }

        public void Remove(GridColumn column)
        {
            if (!_columns.Remove(column))
                return;
            _view.SortInfo.Remove(column);
            column.View = null;
            _view.OnColumnsChanged();
        }

        public void Clear()
        {
            foreach (GridColumn column in _columns)
                column.View = null;
            _columns.Clear();
            _view.SortInfo.Clear();
            _view.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    /// <summary>The sorted columns of a view, first sort first.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        private readonly ColumnView _view;
        private readonly List<GridColumnSortInfo> _items = new List<GridColumnSortInfo>();

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count => _items.Count;
        public GridColumnSortInfo this[int index] => _items[index];

        public int IndexOf(GridColumn column) => _items.FindIndex(i => i.Column == column);

        public void Add(GridColumnSortInfo info) => Insert(_items.Count, info);

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos)
                Add(info);
        }

        internal void Insert(int index, GridColumnSortInfo info)
        {
            _items.RemoveAll(i => i.Column == info.Column);
            _items.Insert(Math.Min(index, _items.Count), info);
            info.Column.SetSortOrderDirect(info.SortOrder);
            _view.RefreshData();
        }

        internal void Remove(GridColumn column)
        {
            if (_items.RemoveAll(i => i.Column == column) > 0)
            {
                column.SetSortOrderDirect(ColumnSortOrder.None);
                _view.RefreshData();
            }
        }

        public void Clear()
        {
            foreach (GridColumnSortInfo info in _items)
                info.Column.SetSortOrderDirect(ColumnSortOrder.None);
            _items.Clear();
            _view.RefreshData();
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            Clear();
            AddRange(infos);
        }

        public IEnumerator<GridColumnSortInfo> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A summary of each group (for example the smallest value of a field in it).</summary>
    public class GridGroupSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
        }

        public SummaryItemType SummaryType { get; }
        public string FieldName { get; }
    }

    public class GridGroupSummaryItemCollection : IEnumerable<GridGroupSummaryItem>
    {
        private readonly ColumnView _view;
        private readonly List<GridGroupSummaryItem> _items = new List<GridGroupSummaryItem>();

        internal GridGroupSummaryItemCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count => _items.Count;

        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName)
        {
            var item = new GridGroupSummaryItem(summaryType, fieldName);
            _items.Add(item);
            _view.RefreshData();
            return item;
        }

        public void Clear()
        {
            _items.Clear();
            _view.RefreshData();
        }

        public IEnumerator<GridGroupSummaryItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Orders the groups by a summary value instead of the group value.</summary>
    public class GroupSummarySortInfo
    {
        public GroupSummarySortInfo(GridGroupSummaryItem summaryItem, ColumnSortOrder sortOrder)
        {
            SummaryItem = summaryItem;
            SortOrder = sortOrder;
        }

        public GridGroupSummaryItem SummaryItem { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GroupSummarySortInfoCollection : IEnumerable<GroupSummarySortInfo>
    {
        private readonly ColumnView _view;
        private readonly List<GroupSummarySortInfo> _items = new List<GroupSummarySortInfo>();

        internal GroupSummarySortInfoCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count => _items.Count;

        public GroupSummarySortInfo Add(GridGroupSummaryItem item, ColumnSortOrder sortOrder)
        {
            var info = new GroupSummarySortInfo(item, sortOrder);
            _items.Add(info);
            _view.RefreshData();
            return info;
        }

        public void Clear()
        {
            _items.Clear();
            _view.RefreshData();
        }

        public IEnumerator<GroupSummarySortInfo> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row)
        {
            FocusedRowHandle = focusedRowHandle;
            Row = row;
        }

        public int FocusedRowHandle { get; }
        public object Row { get; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn;
            FocusedColumn = focusedColumn;
        }

        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex, bool isForGroupRow)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
            IsForGroupRow = isForGroupRow;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public bool IsForGroupRow { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1, int listSourceRowIndex2, ColumnSortOrder sortOrder)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow)
        {
            RowHandle = rowHandle;
            Allow = allow;
        }

        public int RowHandle { get; }
        public bool Allow { get; set; }
    }

    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class RowCellAlignmentEventArgs : EventArgs
    {
        public RowCellAlignmentEventArgs(int rowHandle, GridColumn column, HorzAlignment alignment)
        {
            RowHandle = rowHandle;
            Column = column;
            HorzAlignment = alignment;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public HorzAlignment HorzAlignment { get; set; }
    }

    public delegate void RowCellAlignmentEventHandler(object sender, RowCellAlignmentEventArgs e);

    /// <summary>What a handler draws on: the graphics, the bounds and whether it drew it all (Handled).</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        private readonly Action _defaultDraw;
        private bool _defaultDrawn;

        public CustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw = null)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            _defaultDraw = defaultDraw;
        }

        public Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }

        /// <summary>Draws the element as the view would, then leaves the rest to the handler.</summary>
        public void DefaultDraw()
        {
            if (_defaultDrawn || _defaultDraw == null)
                return;
            _defaultDrawn = true;
            _defaultDraw();
        }

        internal bool DefaultDrawn => _defaultDrawn;
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class CustomDrawObjectEventArgs : CustomDrawEventArgs
    {
        public CustomDrawObjectEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw = null)
            : base(cache, bounds, appearance, defaultDraw)
        {
        }

        public Rectangle RealBounds => Bounds;
        public object Info { get; internal set; }
    }

    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        internal RowCellCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw,
            int rowHandle, GridColumn column, object cellValue, string displayText, Views.Grid.ViewInfo.GridCellInfo cell)
            : base(cache, bounds, appearance, defaultDraw)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Cell = cell;
            Info = cell;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public Views.Grid.ViewInfo.GridCellInfo Cell { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        internal RowObjectCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw, int rowHandle, object info)
            : base(cache, bounds, appearance, defaultDraw)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>
    /// A view of a grid control: holds its grid, name, appearance and update state. Mouse,
    /// keyboard and drawing reach it from the grid control.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;
        private int _updateCount;

        protected BaseView() { }

        protected BaseView(GridControl grid)
        {
            SetGridControl(grid);
        }

        public event EventHandler DataSourceChanged;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Layout;

        public GridControl GridControl { get => _grid; set => SetGridControl(value); }
        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowButtonMode { get; set; }
        public string ViewCaption { get; set; }

        /// <summary>The name this kind of view is registered under.</summary>
        protected virtual string ViewName => "BaseView";

        internal string RegisteredName => ViewName;

        public BaseView ParentView { get; internal set; }

        /// <summary>For a detail view: the master row it shows the details of.</summary>
        public int SourceRowHandle { get; internal set; } = GridControl.InvalidRowHandle;

        internal object SourceRow { get; set; }

        public bool IsDetailView => ParentView != null;

        internal void SetGridControl(GridControl grid)
        {
            if (_grid == grid)
                return;
            GridControl previous = _grid;
            _grid = grid;
            OnGridControlChanged(previous);
        }

        protected virtual void OnGridControlChanged(GridControl prevControl) { }

        public abstract int RowCount { get; }
        public abstract int DataRowCount { get; }

        public virtual object GetRow(int rowHandle) => null;

        public abstract void RefreshData();

        internal abstract void SetDataSource(object dataSource);

        protected void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);

        public bool IsUpdateLocked => _updateCount > 0 || (GridControl?.IsUpdateLocked ?? false);

        public virtual void BeginUpdate() => _updateCount++;

        public virtual void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                LayoutChanged();
        }

        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() { EndUpdate(); RefreshData(); }

        public virtual void LayoutChanged()
        {
            Layout?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        public void Invalidate()
        {
            if (!IsUpdateLocked)
                GridControl?.Invalidate();
        }

        public void Refresh()
        {
            RefreshData();
            GridControl?.Refresh();
        }

        public bool IsFocusedView => GridControl?.FocusedView == this;

        public void Focus()
        {
            if (GridControl == null)
                return;
            GridControl.FocusedView = this;
            GridControl.Focus();
        }

        /// <summary>The top of the drawn content (pixels scrolled away).</summary>
        internal int ScrollOffset { get; set; }

        internal virtual void ScrollBy(int rows) { }

        internal abstract void Draw(Graphics g, Rectangle bounds);

        /// <summary>The view (this or one of its detail views) drawn at a point of the grid control.</summary>
        internal virtual BaseView ViewAt(Point p) => this;

        internal virtual void HandleMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal virtual void HandleMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal virtual void HandleMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);

        internal virtual void HandleDoubleClick(MouseEventArgs e) => DoubleClick?.Invoke(this, new DXMouseEventArgs(e));

        internal virtual void HandleKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal virtual void HandleKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);

        protected void RaiseClick(MouseEventArgs e) => Click?.Invoke(this, new DXMouseEventArgs(e));

        public virtual void BeginInit() => _updateCount++;

        public virtual void EndInit()
        {
            if (_updateCount > 0)
                _updateCount--;
            RefreshData();
        }

        protected virtual ToolTipControlInfo GetToolTipObjectInfo(Point point) => null;
    }

    /// <summary>The data side of a view (see the file header).</summary>
    public abstract class ColumnView : BaseView
    {
        private IList _list = new object[0];
        private PropertyDescriptorCollection _properties = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        private readonly List<int> _rows = new List<int>();
        private readonly List<GroupRow> _groups = new List<GroupRow>();
        private readonly List<GroupRow> _rootGroups = new List<GroupRow>();
        private readonly List<int> _visible = new List<int>();
        private readonly HashSet<int> _selected = new HashSet<int>();
        private readonly Dictionary<GroupRow, bool> _collapsedValues = new Dictionary<GroupRow, bool>();
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn _focusedColumn;
        private string _findText = string.Empty;
        private bool _activeFilterEnabled = true;
        private object _dataSource;
        private bool _refreshing;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            GroupSummary = new GridGroupSummaryItemCollection(this);
            GroupSummarySortInfo = new GroupSummarySortInfoCollection(this);
        }

        protected ColumnView(GridControl grid) : this()
        {
            SetGridControl(grid);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler ColumnPositionChanged;

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public GroupSummarySortInfoCollection GroupSummarySortInfo { get; }

        public object DataSource => _dataSource;

        /// <summary>The visible columns, in their visible order.</summary>
        public IList<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList().AsReadOnly();

        public IList<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();

        public int GroupCount
        {
            get => GroupedColumns.Count;
            set
            {
                List<GridColumn> sorted = SortInfo.Select(s => s.Column).ToList();
                foreach (GridColumn column in Columns)
                {
                    int index = sorted.IndexOf(column);
                    column.GroupIndex = index >= 0 && index < value ? index : -1;
                }
            }
        }

        public virtual bool IsMultiSelect => false;

        internal sealed class GroupRow
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public int FirstRow;
            public int RowCount;
            public bool Expanded;
            public GroupRow Parent;
            public readonly List<GroupRow> Children = new List<GroupRow>();
        }

        internal override void SetDataSource(object dataSource)
        {
            _dataSource = dataSource;
            object source = dataSource;
            if (source is IListSource listSource)
                source = listSource.GetList();
            if (source is DataSet set && set.Tables.Count > 0)
                source = set.Tables[0].DefaultView;
            _list = source as IList ?? (source is IEnumerable items && !(source is string) ? items.Cast<object>().ToList() : new object[0]);
            _properties = _list is ITypedList typed ? typed.GetItemProperties(null) : ItemProperties(_list);
            if (_list is IBindingList binding)
            {
                binding.ListChanged -= OnListChanged;
                binding.ListChanged += OnListChanged;
            }
            if (Columns.Count == 0 && _properties.Count > 0)
                PopulateColumns();
            _selected.Clear();
            _focusedRowHandle = GridControl.InvalidRowHandle;
            RefreshData();
            RaiseDataSourceChanged();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (!_refreshing && GridControl != null && !GridControl.IsDisposed)
            {
                if (GridControl.InvokeRequired)
                    GridControl.BeginInvoke(new Action(RefreshData));
                else
                    RefreshData();
            }
        }

        private static PropertyDescriptorCollection ItemProperties(IList list)
        {
            Type itemType = null;
            Type listType = list.GetType();
            if (listType.IsArray)
                itemType = listType.GetElementType();
            else
                itemType = listType.GetInterfaces().Concat(new[] { listType })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>))
                    .Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
            if ((itemType == null || itemType == typeof(object)) && list.Count > 0 && list[0] != null)
                itemType = list[0].GetType();
            if (itemType == null || itemType == typeof(object) || itemType == typeof(string) || itemType.IsPrimitive)
                return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(itemType);
            if (itemType.IsInterface)
                properties = new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                    .Concat(itemType.GetInterfaces().SelectMany(i => TypeDescriptor.GetProperties(i).Cast<PropertyDescriptor>())).ToArray());
            return properties;
        }

        internal PropertyDescriptor PropertyOf(string fieldName)
            => string.IsNullOrEmpty(fieldName) ? null : _properties.Find(fieldName, false) ?? _properties.Find(fieldName, true);

        /// <summary>Creates a visible column for each field of the data source.</summary>
        public virtual void PopulateColumns()
        {
            BeginUpdate();
            Columns.Clear();
            foreach (PropertyDescriptor property in _properties)
            {
                if (!property.IsBrowsable)
                    continue;
                var column = new GridColumn { FieldName = property.Name, Name = "col" + property.Name };
                string display = property.DisplayName;
                if (!string.IsNullOrEmpty(display) && display != property.Name)
                    column.Caption = display;
                Columns.Add(column);
                column.Visible = true;
            }
            OnPopulateColumns();
            EndUpdate();
            RefreshData();
        }

        public void PopulateColumns(object dataSource)
        {
            SetDataSource(dataSource);
            PopulateColumns();
        }

        protected virtual void OnPopulateColumns() { }

        internal void OnColumnsChanged()
        {
            if (!IsUpdateLocked)
                RefreshData();
        }

        internal void OnColumnVisibilityChanged(GridColumn column)
        {
            // Keeps the visible indexes dense: the column takes its place and the others follow.
            List<GridColumn> visible = Columns.Where(c => c.Visible && c != column).OrderBy(c => c.VisibleIndex).ToList();
            if (column.Visible)
                visible.Insert(Math.Min(Math.Max(0, column.VisibleIndex), visible.Count), column);
            for (int i = 0; i < visible.Count; i++)
                visible[i].SetVisibleIndexDirect(i);
            // Not raised while the view is initializing or updating (designer code between
            // BeginInit and EndInit), only for changes made afterwards.
            if (!IsUpdateLocked)
                ColumnPositionChanged?.Invoke(column, EventArgs.Empty);
            LayoutChanged();
        }

        internal void OnColumnSortChanged(GridColumn column)
        {
            if (column.SortOrder == ColumnSortOrder.None)
                SortInfo.Remove(column);
            else
            {
                int index = SortInfo.IndexOf(column);
                SortInfo.Insert(index < 0 ? SortInfo.Count : index, new GridColumnSortInfo(column, column.SortOrder));
            }
        }

        internal void OnFilterChanged()
        {
            RefreshData();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        // ----- values -----

        /// <summary>The index in the data source of a data row.</summary>
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : -1;

        public int GetRowHandle(int dataSourceIndex) => _rows.IndexOf(dataSourceIndex) is int i && i >= 0 ? i : GridControl.InvalidRowHandle;

        public override object GetRow(int rowHandle)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            return index >= 0 && index < _list.Count ? _list[index] : null;
        }

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        internal IList List => _list;

        internal object GetListValue(int listIndex, GridColumn column)
        {
            object row = listIndex >= 0 && listIndex < _list.Count ? _list[listIndex] : null;
            if (row == null || column == null)
                return null;
            if (column.UnboundType != UnboundColumnType.Bound || PropertyOf(column.FieldName) == null && CustomUnboundColumnData != null)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            PropertyDescriptor property = PropertyOf(column.FieldName);
            if (property != null)
                return property.GetValue(row);
            // A field of the row's own type when the list's item type does not have it.
            PropertyInfo info = row.GetType().GetProperty(column.FieldName ?? string.Empty);
            return info?.GetValue(row);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetListValue(listSourceRowIndex, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });

        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetListValue(listSourceRowIndex, column);

        public virtual object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (IsGroupRow(rowHandle))
                return GroupOf(rowHandle)?.Column == column ? GroupOf(rowHandle).Value : null;
            if (rowHandle == GridControl.AutoFilterRowHandle)
                return column?.FilterInfo.Value;
            return GetListValue(GetDataSourceRowIndex(rowHandle), column);
        }

        public virtual object GetRowCellValue(int rowHandle, string fieldName)
            => GetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName, View = null });

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public object GetFocusedValue() => GetRowCellValue(FocusedRowHandle, FocusedColumn);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null)
                return;
            if (rowHandle == GridControl.AutoFilterRowHandle)
            {
                column.FilterInfo = value == null || value as string == string.Empty ? new ColumnFilterInfo()
                    : new ColumnFilterInfo(value, column.OptionsFilter.AutoFilterCondition != AutoFilterCondition.Equals && !(value is bool));
                return;
            }
            int index = GetDataSourceRowIndex(rowHandle);
            if (index < 0)
                return;
            // This stub raises CellValueChanging for changes made in code as well, unlike
            // DevExpress, where it is raised only while a user edits a cell and SetRowCellValue
            // raises just CellValueChanged.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            object row = _list[index];
            PropertyDescriptor property = PropertyOf(column.FieldName);
            if (column.UnboundType != UnboundColumnType.Bound || property == null)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, index, row, value, false));
            else
            {
                _refreshing = true;
                try
                {
                    property.SetValue(row, Utils.MVVM.ValueConverter.To(value, property.PropertyType));
                }
                finally
                {
                    _refreshing = false;
                }
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            Invalidate();
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns[fieldName], value);

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        /// <summary>The text a cell shows: the value formatted by the column, then CustomColumnDisplayText.</summary>
        public virtual string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return DisplayText(column, value, GetDataSourceRowIndex(rowHandle), IsGroupRow(rowHandle));
        }

        public virtual string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName]);

        internal string DisplayText(GridColumn column, object value, int listIndex, bool forGroupRow)
        {
            if (column == null)
                return string.Empty;
            string text;
            if (column.ColumnEdit is RepositoryItemCheckEdit check && value is bool isChecked)
                text = (isChecked ? check.DisplayValueChecked : check.DisplayValueUnchecked) ?? value.ToString();
            else if (column.DisplayFormat.Format != null || (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString)))
                text = column.DisplayFormat.GetDisplayText(value);
            else if (column.ColumnEdit != null && (column.ColumnEdit.DisplayFormat.FormatType != FormatType.None || column.ColumnEdit.DisplayFormat.Format != null))
                text = column.ColumnEdit.DisplayFormat.GetDisplayText(value);
            else
                text = value is DateTime date ? date.ToString("g", CultureInfo.CurrentCulture) : value is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : value?.ToString() ?? string.Empty;
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex, forGroupRow);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        public string GetFocusedDisplayText() => GetRowCellDisplayText(FocusedRowHandle, FocusedColumn ?? VisibleColumns.FirstOrDefault());

        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);

        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        // ----- rows, filtering, sorting and grouping -----

        public override int DataRowCount => _rows.Count;

        public override int RowCount => _groups.Count == 0 ? _rows.Count : _visible.Count;

        public bool IsValidRowHandle(int rowHandle) => IsDataRow(rowHandle) || IsGroupRow(rowHandle);

        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count;

        public bool IsGroupRow(int rowHandle) => rowHandle < 0 && -rowHandle - 1 < _groups.Count && rowHandle > GridControl.AutoFilterRowHandle;

        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        internal GroupRow GroupOf(int rowHandle) => IsGroupRow(rowHandle) ? _groups[-rowHandle - 1] : null;

        /// <summary>The rows in the order they are shown (group rows and the data rows of expanded groups).</summary>
        internal IReadOnlyList<int> VisibleRowHandles => _groups.Count == 0 ? (IReadOnlyList<int>)Enumerable.Range(0, _rows.Count).ToList() : _visible;

        public int GetVisibleRowHandle(int visibleIndex)
        {
            IReadOnlyList<int> rows = VisibleRowHandles;
            return visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex] : GridControl.InvalidRowHandle;
        }

        public int GetVisibleIndex(int rowHandle)
        {
            if (_groups.Count == 0)
                return IsDataRow(rowHandle) ? rowHandle : -1;
            return _visible.IndexOf(rowHandle);
        }

        public int GetNextVisibleRow(int visibleIndex) => visibleIndex + 1 < RowCount ? visibleIndex + 1 : GridControl.InvalidRowHandle;

        public int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
                return GroupOf(rowHandle).Parent?.Handle ?? GridControl.InvalidRowHandle;
            GroupRow group = _groups.Where(g => g.Children.Count == 0 && rowHandle >= g.FirstRow && rowHandle < g.FirstRow + g.RowCount).FirstOrDefault();
            return group?.Handle ?? GridControl.InvalidRowHandle;
        }

        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle)
        {
            GroupRow group = GroupOf(groupRowHandle);
            return group != null && group.RowCount > 0 ? group.FirstRow : GridControl.InvalidRowHandle;
        }

        public int GetChildRowCount(int groupRowHandle)
        {
            GroupRow group = GroupOf(groupRowHandle);
            return group == null ? 0 : group.Children.Count > 0 ? group.Children.Count : group.RowCount;
        }

        public object GetGroupRowValue(int rowHandle) => GroupOf(rowHandle)?.Value;

        public object GetGroupRowValue(int rowHandle, GridColumn column)
        {
            for (GroupRow group = GroupOf(rowHandle); group != null; group = group.Parent)
                if (group.Column == column)
                    return group.Value;
            return null;
        }

        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        /// <summary>The text of a group row: GroupFormat with the caption, value text and row count.</summary>
        public string GetGroupRowDisplayText(int rowHandle)
        {
            GroupRow group = GroupOf(rowHandle);
            if (group == null)
                return string.Empty;
            string value = DisplayText(group.Column, group.Value, group.RowCount > 0 ? _rows[group.FirstRow] : -1, true);
            // The group text gets only the row count, and GroupSummary items are never shown,
            // unlike DevExpress, which writes the text of each group summary into the group row.
            return string.Format(CultureInfo.CurrentCulture, GroupFormat.Replace("[#image]", string.Empty), group.Column.GetCaption(), value, "(Count=" + group.RowCount + ")");
        }

        public bool GetRowExpanded(int rowHandle) => GroupOf(rowHandle)?.Expanded ?? false;

        public void SetRowExpanded(int rowHandle, bool expanded) => SetRowExpanded(rowHandle, expanded, false);

        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive)
        {
            GroupRow group = GroupOf(rowHandle);
            if (group == null)
                return;
            SetExpanded(group, expanded, recursive);
            BuildVisible();
            LayoutChanged();
        }

        private void SetExpanded(GroupRow group, bool expanded, bool recursive)
        {
            if (group.Expanded != expanded && !expanded && !AllowCollapse(group.Handle))
                return;
            group.Expanded = expanded;
            if (recursive)
                foreach (GroupRow child in group.Children)
                    SetExpanded(child, expanded, true);
        }

        internal virtual bool AllowCollapse(int groupRowHandle) => true;

        public void ExpandGroupRow(int rowHandle) => ExpandGroupRow(rowHandle, false);

        /// <summary>Expands a group row (rowHandle -1 with recursive: every group).</summary>
        public void ExpandGroupRow(int rowHandle, bool recursive)
        {
            if (!IsGroupRow(rowHandle) && recursive)
            {
                ExpandAllGroups();
                return;
            }
            SetRowExpanded(rowHandle, true, recursive);
        }

        public void CollapseGroupRow(int rowHandle) => SetRowExpanded(rowHandle, false, false);

        public void ExpandAllGroups()
        {
            foreach (GroupRow group in _groups)
                group.Expanded = true;
            BuildVisible();
            LayoutChanged();
        }

        public void CollapseAllGroups()
        {
            foreach (GroupRow group in _groups)
                SetExpanded(group, false, false);
            BuildVisible();
            LayoutChanged();
        }

        public void ClearGrouping()
        {
            foreach (GridColumn column in Columns)
                if (column.GroupIndex >= 0)
                    column.GroupIndex = -1;
        }

        public void ClearSorting() => SortInfo.Clear();

        // ----- filtering -----

        public string FindFilterText
        {
            get => _findText;
            set
            {
                value = value ?? string.Empty;
                if (_findText == value)
                    return;
                _findText = value;
                // As a column filter, the finished search is told through ColumnFilterChanged.
                OnFilterChanged();
                OnFindFilterTextChanged();
            }
        }

        internal virtual void OnFindFilterTextChanged() { }

        public void ApplyFindFilter(string text) => FindFilterText = text;

        public bool ActiveFilterEnabled
        {
            get => _activeFilterEnabled;
            set
            {
                _activeFilterEnabled = value;
                RefreshData();
            }
        }

        /// <summary>The column filters as one criteria text; setting it reads back the filters it names.</summary>
        public string ActiveFilterString
        {
            get => string.Join(" And ", Columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => c.FilterInfo.FilterString));
            set
            {
                foreach (GridColumn column in Columns)
                    column.FilterInfo = new ColumnFilterInfo();
                // Only Contains([Field], 'text') and [Field] = 'text' terms are read back here,
                // and any other criteria (comparisons, Or, Not, ranges) are dropped without
                // notice, unlike DevExpress, which parses its full criteria language into the
                // filter.
                foreach (Match m in Regex.Matches(value ?? string.Empty, @"Contains\(\[(?<f>[^\]]+)\],\s*'(?<v>(?:[^']|'')*)'\)|\[(?<f>[^\]]+)\]\s*=\s*'(?<v>(?:[^']|'')*)'"))
                {
                    GridColumn column = Columns.ColumnByFieldName(m.Groups["f"].Value);
                    if (column != null)
                        column.FilterInfo = new ColumnFilterInfo(m.Groups["v"].Value.Replace("''", "'"), m.Value.StartsWith("Contains"));
                }
                OnFilterChanged();
            }
        }

        public ViewFilter ActiveFilter => new ViewFilter(this);

        public void ClearColumnsFilter()
        {
            foreach (GridColumn column in Columns)
                column.FilterInfo = new ColumnFilterInfo();
            OnFilterChanged();
        }

        public void ClearFindFilter() => FindFilterText = string.Empty;

        private bool PassesFilter(int listIndex)
        {
            if (_activeFilterEnabled)
                foreach (GridColumn column in Columns)
                {
                    ColumnFilterInfo filter = column.FilterInfo;
                    if (filter.IsEmpty)
                        continue;
                    object value = GetListValue(listIndex, column);
                    string text = column.FilterMode == ColumnFilterMode.DisplayText || filter.Contains ? DisplayText(column, value, listIndex, false) : null;
                    if (filter.Contains)
                    {
                        if (text.IndexOf(Convert.ToString(filter.Value, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase) < 0)
                            return false;
                    }
                    else if (text != null ? text != Convert.ToString(filter.Value, CultureInfo.CurrentCulture) : !ValuesEqual(value, filter.Value))
                        return false;
                }
            if (_findText.Length == 0)
                return true;
            string[] words = _findText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<GridColumn> columns = VisibleColumns.ToList();
            return words.All(word => columns.Any(c => DisplayText(c, GetListValue(listIndex, c), listIndex, false).IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        private static bool ValuesEqual(object value, object filter)
        {
            if (Equals(value, filter))
                return true;
            if (value == null || filter == null)
                return false;
            try
            {
                return Equals(value, Utils.MVVM.ValueConverter.To(filter, value.GetType()));
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        // ----- building the rows -----

        /// <summary>Reads the data source again: filters, sorts and groups its rows.</summary>
        public override void RefreshData()
        {
            if (_refreshing)
                return;
            _refreshing = true;
            try
            {
                object focusedRow = GetRow(_focusedRowHandle);
                List<object> selectedRows = _selected.Where(IsDataRow).Select(GetRow).ToList();
                int oldCount = _rows.Count;
                _rows.Clear();
                for (int i = 0; i < _list.Count; i++)
                    if (PassesFilter(i))
                        _rows.Add(i);
                var sorts = GroupedColumns.Select(c => (c, c.SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : c.SortOrder))
                    .Concat(SortInfo.Where(s => s.Column.GroupIndex < 0).Select(s => (s.Column, s.SortOrder))).ToList();
                if (sorts.Count > 0)
                    StableSort(_rows, (a, b) => CompareRows(a, b, sorts));
                BuildGroups();
                _selected.Clear();
                foreach (object row in selectedRows)
                {
                    int handle = HandleOf(row);
                    if (handle >= 0)
                        _selected.Add(handle);
                }
                int focused = focusedRow != null ? HandleOf(focusedRow) : _focusedRowHandle;
                if (!IsValidRowHandle(focused) && focused != GridControl.AutoFilterRowHandle)
                    focused = RowCount > 0 ? GetVisibleRowHandle(0) : GridControl.InvalidRowHandle;
                if (focused != _focusedRowHandle || GetRow(focused) != focusedRow)
                    SetFocusedRow(focused, true);
                if (oldCount != _rows.Count)
                    RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                _refreshing = false;
            }
            OnDataRefreshed();
            LayoutChanged();
        }

        internal virtual void OnDataRefreshed() { }

        private int HandleOf(object row)
        {
            for (int i = 0; i < _rows.Count; i++)
                if (Equals(_list[_rows[i]], row))
                    return i;
            return GridControl.InvalidRowHandle;
        }

        public int FindRow(object row) => HandleOf(row);

        public int LocateByValue(string fieldName, object value)
        {
            GridColumn column = Columns[fieldName] ?? new GridColumn { FieldName = fieldName };
            for (int i = 0; i < _rows.Count; i++)
                if (ValuesEqual(GetListValue(_rows[i], column), value))
                    return i;
            return GridControl.InvalidRowHandle;
        }

        private static void StableSort(List<int> items, Comparison<int> comparison)
        {
            var indexed = items.Select((v, i) => (v, i)).ToList();
            indexed.Sort((x, y) => { int r = comparison(x.v, y.v); return r != 0 ? r : x.i.CompareTo(y.i); });
            items.Clear();
            items.AddRange(indexed.Select(x => x.v));
        }

        private int CompareRows(int a, int b, List<(GridColumn Column, ColumnSortOrder Order)> sorts)
        {
            foreach (var (column, order) in sorts)
            {
                int result = CompareValues(column, a, b, order);
                if (result != 0)
                    return order == ColumnSortOrder.Descending ? -result : result;
            }
            return 0;
        }

        private int CompareValues(GridColumn column, int a, int b, ColumnSortOrder order)
        {
            GridColumn sortColumn = !string.IsNullOrEmpty(column.FieldNameSortGroup) ? Columns[column.FieldNameSortGroup] ?? column : column;
            object va = GetListValue(a, sortColumn), vb = GetListValue(b, sortColumn);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(column, va, vb, a, b, order);
                CustomColumnSort(this, e);
                if (e.Handled)
                    return order == ColumnSortOrder.Descending ? -e.Result : e.Result;
            }
            if (column.SortMode == ColumnSortMode.DisplayText)
                return string.Compare(DisplayText(column, va, a, false), DisplayText(column, vb, b, false), StringComparison.CurrentCulture);
            return CompareObjects(va, vb);
        }

        internal static int CompareObjects(object a, object b)
        {
            if (a == null || a is DBNull)
                return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull)
                return 1;
            if (a is string sa && b is string sb)
                return string.Compare(sa, sb, StringComparison.CurrentCulture);
            if (a is IComparable ca && a.GetType() == b.GetType())
                return ca.CompareTo(b);
            if (a is IConvertible && b is IConvertible && IsNumber(a) && IsNumber(b))
                return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object value) => value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal || value is uint || value is ulong || value is ushort || value is sbyte;

        protected virtual bool AutoExpandAllGroups => false;

        private void BuildGroups()
        {
            var collapsed = new HashSet<string>(_groups.Where(g => !g.Expanded).Select(GroupKey));
            var expanded = new HashSet<string>(_groups.Where(g => g.Expanded).Select(GroupKey));
            _groups.Clear();
            _rootGroups.Clear();
            IList<GridColumn> grouped = GroupedColumns;
            if (grouped.Count > 0)
            {
                void Build(List<GroupRow> target, GroupRow parent, int level, int first, int count)
                {
                    GridColumn column = grouped[level];
                    int start = first;
                    while (start < first + count)
                    {
                        object value = GetListValue(_rows[start], column);
                        int end = start + 1;
                        while (end < first + count && CompareObjects(GetListValue(_rows[end], column), value) == 0)
                            end++;
                        var group = new GroupRow { Level = level, Column = column, Value = value, FirstRow = start, RowCount = end - start, Parent = parent };
                        _groups.Add(group);
                        group.Handle = -_groups.Count;
                        string key = GroupKey(group);
                        group.Expanded = expanded.Contains(key) || (!collapsed.Contains(key) && AutoExpandAllGroups);
                        target.Add(group);
                        if (level + 1 < grouped.Count)
                            Build(group.Children, group, level + 1, start, end - start);
                        start = end;
                    }
                }
                Build(_rootGroups, null, 0, 0, _rows.Count);
                SortGroupsBySummary();
            }
            BuildVisible();
        }

        private static string GroupKey(GroupRow group)
            => (group.Parent != null ? GroupKey(group.Parent) + "|" : string.Empty) + group.Column?.FieldName + "=" + Convert.ToString(group.Value, CultureInfo.InvariantCulture);

        /// <summary>Orders sibling groups by their summary value when GroupSummarySortInfo says so.</summary>
        private void SortGroupsBySummary()
        {
            GroupSummarySortInfo info = GroupSummarySortInfo.FirstOrDefault();
            if (info == null)
                return;
            GridColumn column = Columns[info.SummaryItem.FieldName] ?? new GridColumn { FieldName = info.SummaryItem.FieldName };
            object Summary(GroupRow g)
            {
                IEnumerable<object> values = Enumerable.Range(g.FirstRow, g.RowCount).Select(r => GetListValue(_rows[r], column));
                switch (info.SummaryItem.SummaryType)
                {
                    case SummaryItemType.Min: return values.OrderBy(v => v, Comparer<object>.Create(CompareObjects)).FirstOrDefault();
                    case SummaryItemType.Max: return values.OrderByDescending(v => v, Comparer<object>.Create(CompareObjects)).FirstOrDefault();
                    case SummaryItemType.Count: return g.RowCount;
                    // Sum, Average, Custom and None all land in this sum, so sorting groups by an
                    // Average summary orders them by the total, unlike DevExpress, where Average
                    // is the mean of the group's values.
                    default: return values.Where(v => v != null).Sum(v => Convert.ToDouble(v, CultureInfo.InvariantCulture));
                }
            }
            void Sort(List<GroupRow> groups)
            {
                groups.Sort((a, b) => (info.SortOrder == ColumnSortOrder.Descending ? -1 : 1) * CompareObjects(Summary(a), Summary(b)));
                foreach (GroupRow group in groups)
                    Sort(group.Children);
            }
            Sort(_rootGroups);
        }

        private void BuildVisible()
        {
            _visible.Clear();
            void Add(IEnumerable<GroupRow> groups)
            {
                foreach (GroupRow group in groups)
                {
                    _visible.Add(group.Handle);
                    if (!group.Expanded)
                        continue;
                    if (group.Children.Count > 0)
                        Add(group.Children);
                    else
                        for (int row = group.FirstRow; row < group.FirstRow + group.RowCount; row++)
                            _visible.Add(row);
                }
            }
            Add(_rootGroups);
        }

        // ----- focus and selection -----

        public virtual int FocusedRowHandle
        {
            get => _focusedRowHandle;
            set => SetFocusedRow(value, false);
        }

        private void SetFocusedRow(int value, bool force)
        {
            if (value != GridControl.InvalidRowHandle && !IsValidRowHandle(value) && value != GridControl.AutoFilterRowHandle)
                value = RowCount > 0 ? GetVisibleRowHandle(Math.Max(0, Math.Min(value, RowCount - 1))) : GridControl.InvalidRowHandle;
            if (value == _focusedRowHandle && !force)
                return;
            int previous = _focusedRowHandle;
            _focusedRowHandle = value;
            if (!IsMultiSelect)
            {
                _selected.Clear();
                if (value != GridControl.InvalidRowHandle)
                    _selected.Add(value);
            }
            MakeRowVisible(value);
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, value));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(value, GetRow(value)));
            if (!IsMultiSelect)
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, value));
            Invalidate();
        }

        public virtual GridColumn FocusedColumn
        {
            get => _focusedColumn;
            set
            {
                if (_focusedColumn == value)
                    return;
                GridColumn previous = _focusedColumn;
                _focusedColumn = value;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, value));
                Invalidate();
            }
        }

        public virtual void MakeRowVisible(int rowHandle) { }

        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);

        public void MoveFirst() => FocusedRowHandle = GetVisibleRowHandle(0);
        public void MoveLast() => FocusedRowHandle = GetVisibleRowHandle(RowCount - 1);
        public void MoveNext() => FocusedRowHandle = GetVisibleRowHandle(Math.Min(RowCount - 1, GetVisibleIndex(FocusedRowHandle) + 1));
        public void MovePrev() => FocusedRowHandle = GetVisibleRowHandle(Math.Max(0, GetVisibleIndex(FocusedRowHandle) - 1));

        public int SelectedRowsCount => _selected.Count;

        public int[] GetSelectedRows() => _selected.OrderBy(h => GetVisibleIndex(h)).ToArray();

        public bool IsRowSelected(int rowHandle) => _selected.Contains(rowHandle);

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle) || !_selected.Add(rowHandle))
                return;
            OnSelectionChanged(CollectionChangeAction.Add, rowHandle);
        }

        public void UnselectRow(int rowHandle)
        {
            if (!_selected.Remove(rowHandle))
                return;
            OnSelectionChanged(CollectionChangeAction.Remove, rowHandle);
        }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            int a = GetVisibleIndex(startRowHandle), b = GetVisibleIndex(endRowHandle);
            if (a < 0 || b < 0)
                return;
            for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++)
                _selected.Add(GetVisibleRowHandle(i));
            OnSelectionChanged(CollectionChangeAction.Refresh, endRowHandle);
        }

        public void SelectRows(int startRowHandle, int endRowHandle) => SelectRange(startRowHandle, endRowHandle);

        public void SelectAll()
        {
            if (!IsMultiSelect)
                return;
            foreach (int handle in VisibleRowHandles)
                _selected.Add(handle);
            OnSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        public void ClearSelection()
        {
            if (_selected.Count == 0)
                return;
            _selected.Clear();
            OnSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        private int _selectionLock;
        private bool _selectionPending;

        public void BeginSelection() => _selectionLock++;

        public void EndSelection()
        {
            if (_selectionLock > 0 && --_selectionLock == 0 && _selectionPending)
            {
                _selectionPending = false;
                OnSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
            }
        }

        private void OnSelectionChanged(CollectionChangeAction action, int row)
        {
            if (_selectionLock > 0)
            {
                _selectionPending = true;
                return;
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, row));
            Invalidate();
        }

        /// <summary>The selected rows as tab-separated text (captions first) on the clipboard.</summary>
        public void CopyToClipboard()
        {
            List<GridColumn> columns = VisibleColumns.ToList();
            var lines = new List<string> { string.Join("\t", columns.Select(c => c.GetCaption())) };
            foreach (int row in GetSelectedRows().Where(IsDataRow))
                lines.Add(string.Join("\t", columns.Select(c => GetRowCellDisplayText(row, c))));
            if (lines.Count > 1)
                Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }

        internal Font RowFont => GridControl?.Font ?? Control.DefaultFont;

        internal virtual Font HeaderFont => RowFont;
    }

    /// <summary>The column filters of a view.</summary>
    public class ViewFilter
    {
        private readonly ColumnView _view;

        internal ViewFilter(ColumnView view)
        {
            _view = view;
        }

        public bool IsEmpty => _view.Columns.All(c => c.FilterInfo.IsEmpty);

        public void Clear() => _view.ClearColumnsFilter();

        public override string ToString() => _view.ActiveFilterString;
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Holds Grid in its first panel; the second panel (a split view of the grid) stays collapsed.
    /// </summary>
    public class GridSplitContainer : DevExpress.XtraEditors.SplitContainerControl
    {
        public GridSplitContainer()
        {
            Panel2Collapsed = true;
        }

        public GridControl Grid { get; set; }
    }
}
