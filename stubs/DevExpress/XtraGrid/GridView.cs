// Stand-in for DevExpress.XtraGrid grid and card views: GridView draws a find panel, column
// headers (click to sort), an auto filter row, its rows (group rows, data rows with their row
// indicator, embedded detail views of expanded master rows) and a filter panel, raising the
// custom-draw and style events for each part; it focuses and selects rows with the mouse and
// keyboard, edits cells in place (check boxes toggle, other values in a text editor), shows a
// column menu and a column chooser. LayoutView shows each row as a card. Registrators, view
// infos and painters let derived grids create their own views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.Utils.Menu
{
    /// <summary>An entry of a popup menu; Click runs when it is chosen.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public DXMenuItem(string caption, EventHandler click) : this(caption)
        {
            Click += click;
        }

        public event EventHandler Click;

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    /// <summary>A menu of items, shown in a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXMenuItem
    {
        public DXPopupMenu() { }

        public DXPopupMenu(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        public void ShowPopup(Control control, Point location)
        {
            var strip = new ContextMenuStrip();
            Fill(strip.Items);
            if (strip.Items.Count > 0)
            {
                Opening(strip);
                strip.Show(control, location);
            }
        }

        private static ToolStripDropDown _open;

        /// <summary>As on Windows, a popup menu that opens closes the one that is open.</summary>
        internal static void Opening(ToolStripDropDown strip)
        {
            if (_open != null && !_open.IsDisposed)
                _open.Close();
            _open = strip;
        }

        /// <summary>Puts the visible items into a tool strip's items.</summary>
        internal void Fill(ToolStripItemCollection strip)
        {
            strip.Clear();
            foreach (DXMenuItem item in Items.Where(i => i.Visible))
            {
                if (item.BeginGroup && strip.Count > 0)
                    strip.Add(new ToolStripSeparator());
                DXMenuItem chosen = item;
                strip.Add(new ToolStripMenuItem(item.Caption, item.Image, (s, e) => chosen.PerformClick()) { Enabled = item.Enabled });
            }
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnMultiColumnSortRemove,
        MenuColumnColumnCustomization, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnFindFilterShow,
    }

    /// <summary>The texts of the grid's menus.</summary>
    public class GridLocalizer
    {
        private static readonly Dictionary<GridStringId, string> Texts = new Dictionary<GridStringId, string>
        {
            [GridStringId.MenuColumnSortAscending] = "Sort Ascending",
            [GridStringId.MenuColumnSortDescending] = "Sort Descending",
            [GridStringId.MenuColumnClearSorting] = "Clear Sorting",
            [GridStringId.MenuColumnMultiColumnSortRemove] = "Clear All Sorting",
            [GridStringId.MenuColumnColumnCustomization] = "Column Chooser",
            [GridStringId.MenuColumnBestFit] = "Best Fit",
            [GridStringId.MenuColumnBestFitAllColumns] = "Best Fit (all columns)",
            [GridStringId.MenuColumnFindFilterShow] = "Show Find Panel",
        };

        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        public virtual string GetLocalizedString(GridStringId id) => Texts[id];
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The menu a grid view shows for its column headers or rows.</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(Views.Grid.GridView view)
        {
            View = view;
        }

        public Views.Grid.GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>The geometry of a view, computed when it is drawn.</summary>
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
        public Rectangle Bounds { get; internal set; }
    }

    public class ScrollInfo
    {
        internal ScrollInfo(Func<bool> vScroll, Func<bool> hScroll)
        {
            _v = vScroll;
            _h = hScroll;
        }

        private readonly Func<bool> _v, _h;

        public bool VScrollVisible => _v();
        /// <summary>
        /// Always false in this stub, because the view never scrolls sideways. In DevExpress this
        /// reports whether the view's horizontal scroll bar is shown.
        /// </summary>
        public bool HScrollVisible => _h();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Draws a view (the view draws its parts; a painter may be swapped by a registrator).</summary>
    public class BaseViewPainter
    {
        public BaseViewPainter(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridPainter : BaseViewPainter
    {
        public GridPainter(GridView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.Drawing;

    /// <summary>A kind of view a grid can create by name, with its view info and painter.</summary>
    public abstract class BaseInfoRegistrator
    {
        public abstract string ViewName { get; }

        public abstract BaseView CreateView(GridControl grid);

        public virtual BaseViewInfo CreateViewInfo(BaseView view) => new BaseViewInfo(view);

        public virtual BaseViewPainter CreatePainter(BaseView view) => new BaseViewPainter(view);
    }

    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";

        public override BaseView CreateView(GridControl grid) => new GridView(grid);

        public override BaseViewInfo CreateViewInfo(BaseView view) => new GridViewInfo((GridView)view);

        public override BaseViewPainter CreatePainter(BaseView view) => new GridPainter((GridView)view);
    }

    public class LayoutViewInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "LayoutView";

        public override BaseView CreateView(GridControl grid) => new LayoutView(grid);
    }

    public class InfoCollection : List<BaseInfoRegistrator>
    {
        public new void Add(BaseInfoRegistrator info)
        {
            RemoveAll(i => i.ViewName == info.ViewName);
            base.Add(info);
        }
    }
}

namespace DevExpress.XtraGrid.Controls
{
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;

    /// <summary>
    /// The find panel over a view: a text editor whose text filters the view's rows, with find,
    /// clear and close buttons, laid out by a layout control.
    /// </summary>
    public class FindControl : UserControl
    {
        protected LayoutControl layoutControl1;
        protected LayoutControlGroup lcGroupMain;
        protected LayoutControlItem lciFind;
        protected LayoutControlItem lciFindButton;
        protected LayoutControlItem lciClearButton;
        protected LayoutControlItem lciCloseButton;

        /// <summary>
        /// The properties argument is not read here, and the close, find and clear buttons always
        /// show, whatever OptionsFind.ShowCloseButton, ShowFindButton and ShowClearButton say. In
        /// DevExpress the find panel leaves out each button whose option is false.
        /// </summary>
        public FindControl(ColumnView view, object properties)
        {
            View = view;
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
            lcGroupMain = layoutControl1.Root;
            FindEdit = new TextEdit();
            FindButton = new SimpleButton { Text = "Find" };
            ClearButton = new SimpleButton { Text = "Clear" };
            CloseButton = new SimpleButton { Text = "\u00D7" };
            lciCloseButton = lcGroupMain.AddItem(string.Empty, CloseButton);
            lciFind = lcGroupMain.AddItem(string.Empty, FindEdit);
            lciFindButton = lcGroupMain.AddItem(string.Empty, FindButton);
            lciClearButton = lcGroupMain.AddItem(string.Empty, ClearButton);
            int x = 0;
            foreach (var (item, width) in new[] { (lciCloseButton, 30), (lciFind, 300), (lciFindButton, 64), (lciClearButton, 64) })
            {
                item.TextVisible = false;
                item.Location = new Point(x, 0);
                item.Size = new Size(width, 30);
                x += width;
            }
            Controls.Add(layoutControl1);
            Height = 34;
            // Every change to the text filters the view at once, and OptionsFind.FindDelay is
            // never read. DevExpress's find panel, in its default automatic mode, applies the
            // typed text only after FindDelay milliseconds pass without another change.
            FindEdit.EditValueChanged += (s, e) => View.FindFilterText = FindEdit.Text;
            FindButton.Click += (s, e) => View.FindFilterText = FindEdit.Text;
            ClearButton.Click += (s, e) => { FindEdit.EditValue = string.Empty; View.FindFilterText = string.Empty; };
            CloseButton.Click += (s, e) => { ClearButton.PerformClick(); (View as Views.Grid.GridView)?.HideFindPanel(); };
        }

        public ColumnView View { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TextEdit FindEdit { get; }
        public SimpleButton FindButton { get; }
        public SimpleButton ClearButton { get; }
        public SimpleButton CloseButton { get; }

        public void FocusFindEdit()
        {
            FindEdit.Focus();
            FindEdit.SelectAll();
        }

        internal void ShowText(string text)
        {
            if (FindEdit.Text != text)
                FindEdit.EditValue = text;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Customization
{
    /// <summary>The column chooser: the columns that may be shown or hidden, with a check box each.</summary>
    public class CustomizationForm : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private bool _filling;

        /// <summary>
        /// This chooser lists every column that may be shown or hidden, checked when it is visible,
        /// and a check change shows or hides that column at once. DevExpress's default column
        /// chooser lists only the hidden columns, and a column is shown by dragging it onto the
        /// column headers.
        /// </summary>
        public CustomizationForm(GridView view)
        {
            View = view;
            Text = "Customization";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(220, 300);
            Controls.Add(_list);
            _list.ItemCheck += (s, e) =>
            {
                if (_filling)
                    return;
                ((GridColumn)_list.Items[e.Index]).Visible = e.NewValue == CheckState.Checked;
            };
            Fill();
        }

        public GridView View { get; }

        internal void Fill()
        {
            _filling = true;
            _list.Items.Clear();
            foreach (GridColumn column in View.Columns.Where(c => c.OptionsColumn.AllowShowHide && c.OptionsColumn.ShowInCustomizationForm))
                _list.Items.Add(column, column.Visible);
            _filling = false;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, ColumnPanel, GroupPanel, RowIndicator, RowCell, Row, RowDetail, RowGroupButton, MasterRowButton, EmptyRow, FilterPanel, FindPanel }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public GridView View { get; internal set; }

        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroupButton || HitTest == GridHitTest.MasterRowButton;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InGroupRow => InRow && View != null && View.IsGroupRow(RowHandle);
        public bool InDataRow => InRow && View != null && View.IsDataRow(RowHandle);
        public bool InColumn => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnButton || HitTest == GridHitTest.ColumnEdge;
        public bool InColumnPanel => InColumn || HitTest == GridHitTest.ColumnPanel;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
        public bool IsValid => View != null;
    }

    public class GridCellInfo
    {
        internal GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            CellValue = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public Rectangle CellValueRect => Rectangle.Inflate(Bounds, -2, -1);
        public Rectangle CellButtonRect { get; set; }
        public object CellValue { get; }
    }

    public class GridRowInfo
    {
        internal GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public Rectangle DataBounds => Bounds;
    }

    public class GridGroupRowInfo : GridRowInfo
    {
        internal GridGroupRowInfo(int rowHandle, Rectangle bounds, GridColumn column, string groupText, bool expanded, AppearanceObject appearance)
            : base(rowHandle, bounds)
        {
            Column = column;
            GroupText = groupText;
            IsGroupRowExpanded = expanded;
            Appearance = appearance;
        }

        public GridColumn Column { get; }
        public string GroupText { get; set; }
        public bool IsGroupRowExpanded { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle ButtonBounds => new Rectangle(Bounds.X + 4, Bounds.Y + (Bounds.Height - 9) / 2, 9, 9);
    }

    /// <summary>The geometry of a grid view: its rows and cells as last drawn.</summary>
    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }

        public new GridView View => (GridView)base.View;

        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            Rectangle bounds = View.CellBounds(rowHandle, column);
            return bounds.IsEmpty ? null : new GridCellInfo(rowHandle, column, bounds, View.GetRowCellValue(rowHandle, column));
        }

        public GridCellInfo GetGridCellInfo(GridHitInfo hitInfo) => GetGridCellInfo(hitInfo.RowHandle, hitInfo.Column);

        public GridRowInfo GetGridRowInfo(int rowHandle)
        {
            Rectangle bounds = View.RowBounds(rowHandle);
            return bounds.IsEmpty ? null : new GridRowInfo(rowHandle, bounds);
        }

        /// <summary>The height of a data row.</summary>
        public int CalcTotalRowHeight(Graphics g, int rowHandle, int minHeight, int level, int rowLineCount) => Math.Max(minHeight, View.DataRowHeight);

        public GridHitInfo CalcHitInfo(Point point) => View.CalcHitInfo(point);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Grid.Customization;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum DetailMode { Default, Classic, Embedded }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    public enum NewItemRowPosition { None, Top, Bottom }

    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public enum ScrollVisibility { Never, Always, Auto }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool UseSkinIndents { get; set; }
        public DefaultBoolean ShareLookAndFeelWithChildren { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoFocusCardOnScrolling { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AlwaysVisible { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindNullPrompt { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
        public bool ShowGroupView { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; }
    }

    public class GridOptionsDetail
    {
        public DetailMode DetailMode { get; set; }
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
    }

    /// <summary>The appearances of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();

        internal IEnumerable<AppearanceObject> All => GetType().GetProperties().Select(p => (AppearanceObject)p.GetValue(this));
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            HitInfo = hitInfo;
        }

        public int RowHandle { get; }
        public GridHitInfo HitInfo { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }

        /// <summary>Takes the used values of another appearance over this one.</summary>
        public void CombineAppearance(AppearanceObject appearance)
        {
            if (appearance.Options.UseBackColor) Appearance.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) Appearance.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) Appearance.Font = appearance.Font;
        }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight)
        {
            RowHandle = rowHandle;
            RowHeight = rowHeight;
        }

        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        internal ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw, GridColumn column)
            : base(cache, bounds, appearance, defaultDraw)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
        public Point Point => HitInfo.HitPoint;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class MasterRowEmptyEventArgs : EventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex, bool isEmpty)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
            IsEmpty = isEmpty;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public bool IsEmpty { get; set; }
    }

    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public IList ChildList { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle, int relationCount)
        {
            RowHandle = rowHandle;
            RelationCount = relationCount;
        }

        public int RowHandle { get; }
        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string relationName)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
            RelationName = relationName;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class GroupLevelStyleEventArgs : EventArgs
    {
        public GroupLevelStyleEventArgs(int level, AppearanceObject appearance)
        {
            Level = level;
            LevelAppearance = appearance;
        }

        public int Level { get; }
        public AppearanceObject LevelAppearance { get; }
    }

    public delegate void GroupLevelStyleEventHandler(object sender, GroupLevelStyleEventArgs e);

    public class FilterControlEventArgs : EventArgs
    {
        public FilterControlEventArgs(FilterControl filterControl)
        {
            FilterControl = filterControl;
        }

        public FilterControl FilterControl { get; }
        public bool ShowFilterEditor { get; set; } = true;
    }

    public delegate void FilterControlEventHandler(object sender, FilterControlEventArgs e);

    /// <summary>The columns a filter editor offers.</summary>
    public class FilterControl
    {
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();
    }

    public class FilterColumn
    {
        public FilterColumn(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }
    }

    public class FilterColumnCollection : List<FilterColumn>
    {
        public FilterColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    /// <summary>One visual line of the view: a group row, a data row, a detail area or the filter row.</summary>
    internal struct RowLayout
    {
        public int Handle;
        public int Y;
        public int Height;
        public bool Detail;
    }

    /// <summary>A table view (see the file header).</summary>
    public class GridView : ColumnView
    {
        private const int IndicatorWidth = 14;
        private const int GroupIndent = 16;
        private const int MasterButtonWidth = 14;
        private readonly List<RowLayout> _layout = new List<RowLayout>();
        private readonly Dictionary<int, BaseView> _details = new Dictionary<int, BaseView>();
        private Rectangle _bounds;
        private Rectangle _headerBounds;
        private Rectangle _rowsBounds;
        private Rectangle _filterPanelBounds;
        private List<(GridColumn Column, int X, int Width)> _columnLayout = new List<(GridColumn, int, int)>();
        private int _contentHeight;
        private FindControl _findPanel;
        private bool _findPanelShown;
        private BaseEdit _editor;
        private int _editorRow;
        private GridColumn _editorColumn;
        private int _anchorRow = GridControl.InvalidRowHandle;
        private GridViewInfo _viewInfo;

        public GridView() { }

        public GridView(GridControl grid) : base(grid) { }

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowHeightEventHandler CalcRowHeight;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomDrawObjectEventHandler CustomDrawFilterPanel;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowObjectCustomDrawEventHandler CustomDrawRowIndicator;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event RowCellAlignmentEventHandler RowCellDefaultAlignment;
        public event GroupLevelStyleEventHandler GroupLevelStyle;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler HideCustomizationForm;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CancelEventHandler ShowingEditor;
        public event FilterControlEventHandler FilterEditorCreated;
        public event EventHandler TopRowChanged;

        protected override string ViewName => "GridView";

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int DetailVerticalIndent { get; set; }
        public int DetailTabHeaderRowCount { get; set; }
        public CustomizationForm CustomizationForm { get; private set; }
        public BaseEdit ActiveEditor => _editor;
        public bool IsEditing => _editor != null;
        public ScrollInfo ScrollInfo => new ScrollInfo(() => GridControl?.VScrollVisible ?? false, () => false);

        protected internal virtual GridViewInfo ViewInfo => _viewInfo ?? (_viewInfo = new GridViewInfo(this));

        public BaseViewInfo GetViewInfo() => ViewInfo;

        public override bool IsMultiSelect => OptionsSelection.MultiSelect;

        protected override bool AutoExpandAllGroups => OptionsBehavior.AutoExpandAllGroups;

        internal int DataRowHeight => RowHeight > 0 ? RowHeight : RowFont.Height + 8;

        private int HeaderHeight => ColumnPanelRowHeight > 0 ? ColumnPanelRowHeight : HeaderFont.Height + 10;

        internal override Font HeaderFont => Appearance.HeaderPanel.HasFont ? Appearance.HeaderPanel.Font : RowFont;

        public FindControl FindPanel => _findPanel;

        public bool IsFindPanelVisible => _findPanelShown || (OptionsFind.AlwaysVisible && OptionsFind.AllowFindPanel);

        protected virtual FindControl CreateFindPanel(object findPanelProperties) => new FindControl(this, findPanelProperties);

        public void ShowFindPanel()
        {
            _findPanelShown = true;
            LayoutChanged();
        }

        public void HideFindPanel()
        {
            _findPanelShown = false;
            LayoutChanged();
        }

        internal override void OnFindFilterTextChanged() => _findPanel?.ShowText(FindFilterText);

        // ----- layout -----

        private bool HasMasterRows => GridControl != null && !IsDetailView && GridControl.LevelTree.Nodes.Count > 0 && OptionsDetail.EnableMasterViewMode
                                      || IsDetailView && LevelNode?.Nodes.Count > 0 && OptionsDetail.EnableMasterViewMode
                                      || MasterRowGetRelationCount != null;

        private GridLevelNode LevelNode => GridControl?.LevelTree.Nodes.Find(PatternView ?? this);

        internal BaseView PatternView { get; set; }

        private int LeftIndent => (OptionsView.ShowIndicator ? IndicatorWidth : 0) + (HasMasterRows && OptionsView.ShowDetailButtons ? MasterButtonWidth : 0) + GroupedColumns.Count * GroupIndent;

        /// <summary>Places the find panel, headers, rows and filter panel inside the bounds.</summary>
        private void Arrange(Rectangle bounds)
        {
            // Arrange lays out only the find panel, headers, rows and filter panel. It gives no
            // space to a group panel, footer, view caption, new item row or preview text, whatever
            // OptionsView sets. DevExpress shows the group panel by default, because
            // ShowGroupPanel starts true, and shows the other parts when their options are on.
            _bounds = bounds;
            int y = bounds.Top;
            if (IsFindPanelVisible && GridControl != null && !IsDetailView)
            {
                if (_findPanel == null)
                {
                    _findPanel = CreateFindPanel(null);
                    GridControl.Controls.Add(_findPanel);
                    _findPanel.ShowText(FindFilterText);
                }
                _findPanel.SetBounds(bounds.Left, y, bounds.Width, _findPanel.Height);
                _findPanel.Visible = true;
                y += _findPanel.Height;
            }
            else if (_findPanel != null)
                _findPanel.Visible = false;
            _headerBounds = OptionsView.ShowColumnHeaders ? new Rectangle(bounds.Left, y, bounds.Width, HeaderHeight) : new Rectangle(bounds.Left, y, bounds.Width, 0);
            y = _headerBounds.Bottom;
            // In this stub ShowFilterPanelMode.ShowAlways acts like Default: the panel appears
            // only while a filter is active. In DevExpress, ShowAlways keeps the filter panel
            // visible even when there is no filter.
            bool filterPanel = OptionsView.ShowFilterPanelMode != ShowFilterPanelMode.Never && !ActiveFilter.IsEmpty;
            int filterHeight = filterPanel ? RowFont.Height + 8 : 0;
            _rowsBounds = Rectangle.FromLTRB(bounds.Left, y, bounds.Right, Math.Max(y, bounds.Bottom - filterHeight));
            _filterPanelBounds = new Rectangle(bounds.Left, _rowsBounds.Bottom, bounds.Width, filterHeight);

            // Columns: auto width stretches them over the space right of the indents.
            List<GridColumn> visible = VisibleColumns.ToList();
            int left = bounds.Left + LeftIndent;
            int available = Math.Max(0, bounds.Right - left);
            int total = visible.Sum(c => c.Width);
            _columnLayout = new List<(GridColumn, int, int)>();
            int x = left;
            for (int i = 0; i < visible.Count; i++)
            {
                int width = OptionsView.ColumnAutoWidth && total > 0
                    ? (i == visible.Count - 1 ? bounds.Right - x : (int)Math.Round((double)visible[i].Width * available / total))
                    : visible[i].Width;
                _columnLayout.Add((visible[i], x, Math.Max(0, width)));
                x += width;
            }

            // Rows: each visible row, then the detail area of an expanded master row.
            _layout.Clear();
            int rowY = 0;
            if (OptionsView.ShowAutoFilterRow)
            {
                _layout.Add(new RowLayout { Handle = GridControl.AutoFilterRowHandle, Y = rowY, Height = DataRowHeight });
                rowY += DataRowHeight;
            }
            foreach (int handle in VisibleRowHandles)
            {
                int height = IsGroupRow(handle) ? (GroupRowHeight > 0 ? GroupRowHeight : DataRowHeight) : RowHeightOf(handle);
                _layout.Add(new RowLayout { Handle = handle, Y = rowY, Height = height });
                rowY += height;
                if (_details.TryGetValue(handle, out BaseView detail))
                {
                    int detailHeight = DetailAreaHeight(detail);
                    _layout.Add(new RowLayout { Handle = handle, Y = rowY, Height = detailHeight, Detail = true });
                    rowY += detailHeight;
                }
            }
            _contentHeight = rowY;
            ScrollOffset = Math.Max(0, Math.Min(ScrollOffset, _contentHeight - _rowsBounds.Height));
            if (!IsDetailView)
                GridControl?.UpdateScrollBar(_contentHeight, _rowsBounds.Height, ScrollOffset);
            // Detail views are placed with their master's rows, so a click finds a new detail's rows before it is painted.
            foreach (RowLayout row in _layout)
                if (row.Detail && _details.TryGetValue(row.Handle, out BaseView detail) && detail is GridView grid)
                    grid.Arrange(DetailBounds(RowRect(row)));
        }

        private int RowHeightOf(int handle)
        {
            int height = DataRowHeight;
            if (CalcRowHeight != null)
            {
                var e = new RowHeightEventArgs(handle, height);
                CalcRowHeight(this, e);
                height = e.RowHeight;
            }
            return height;
        }

        private int DetailAreaHeight(BaseView detail)
        {
            var grid = detail as GridView;
            int rows = grid == null ? 4 : grid.RowCount;
            int height = (grid?.HeaderHeight ?? 0) + Math.Max(1, rows) * (grid?.DataRowHeight ?? DataRowHeight) + 4 + DetailVerticalIndent
                         + (grid?._details.Values.Sum(grid.DetailAreaHeight) ?? 0);
            return OptionsDetail.DetailMode == DetailMode.Embedded || DetailHeight <= 0 ? height : Math.Min(height, DetailHeight);
        }

        public override void LayoutChanged()
        {
            if (GridControl != null && !IsDetailView && !GridControl.ViewBounds.IsEmpty)
                Arrange(GridControl.ViewBounds);
            // A detail's rows are placed by its master, whose detail area grows or shrinks with them.
            ParentView?.LayoutChanged();
            base.LayoutChanged();
        }

        internal override void OnDataRefreshed()
        {
            // Detail views of rows that left the view go away; the others stay with their master row's
            // data object, wherever a find text or a sort moved its handle.
            foreach (KeyValuePair<int, BaseView> pair in _details.ToList())
                if (FindRow(pair.Value.SourceRow) < 0)
                    CollapseMasterRow(pair.Key);
            List<BaseView> details = _details.Values.ToList();
            _details.Clear();
            foreach (BaseView detail in details)
                _details[detail.SourceRowHandle = FindRow(detail.SourceRow)] = detail;
        }

        // The auto filter row stays under the column headers; the other rows scroll beneath it.
        private Rectangle RowRect(RowLayout row) => new Rectangle(_rowsBounds.Left, _rowsBounds.Top + row.Y - (row.Handle == GridControl.AutoFilterRowHandle ? 0 : ScrollOffset), _rowsBounds.Width, row.Height);

        private int FilterRowHeight => RowBounds(GridControl.AutoFilterRowHandle).Height;

        internal Rectangle RowBounds(int rowHandle)
        {
            foreach (RowLayout row in _layout)
                if (row.Handle == rowHandle && !row.Detail)
                    return RowRect(row);
            return Rectangle.Empty;
        }

        internal Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            Rectangle row = RowBounds(rowHandle);
            if (row.IsEmpty)
                return row;
            foreach (var (c, x, w) in _columnLayout)
                if (c == column)
                    return new Rectangle(x, row.Top, w, row.Height);
            return Rectangle.Empty;
        }

        public int TopRowIndex
        {
            get
            {
                RowLayout first = _layout.FirstOrDefault(r => !r.Detail && r.Y + r.Height > ScrollOffset + FilterRowHeight && r.Handle != GridControl.AutoFilterRowHandle);
                return GetVisibleIndex(first.Handle) is int i && i >= 0 ? i : 0;
            }
            set
            {
                int handle = GetVisibleRowHandle(Math.Max(0, value));
                RowLayout row = _layout.FirstOrDefault(r => r.Handle == handle && !r.Detail);
                ScrollOffset = row.Y - FilterRowHeight;
                LayoutChanged();
                TopRowChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void ScrollBy(int rows)
        {
            ScrollOffset = Math.Max(0, ScrollOffset + rows * DataRowHeight);
            LayoutChanged();
            TopRowChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void MakeRowVisible(int rowHandle)
        {
            RowLayout row = _layout.FirstOrDefault(r => r.Handle == rowHandle && !r.Detail);
            if (row.Height == 0 || rowHandle == GridControl.AutoFilterRowHandle)
                return;
            if (row.Y < ScrollOffset + FilterRowHeight)
                ScrollOffset = row.Y - FilterRowHeight;
            else if (row.Y + row.Height > ScrollOffset + _rowsBounds.Height)
                ScrollOffset = row.Y + row.Height - _rowsBounds.Height;
            else
                return;
            LayoutChanged();
        }

        // ----- drawing -----

        internal override void Draw(Graphics g, Rectangle bounds)
        {
            Arrange(bounds);
            using (var cache = new GraphicsCache(g))
            {
                Color back = Appearance.Empty.Options.UseBackColor ? Appearance.Empty.BackColor : SystemColors.Window;
                g.FillRectangle(cache.GetSolidBrush(back.A == 255 ? back : SystemColors.Window), bounds);
                if (OptionsView.ShowColumnHeaders)
                    DrawHeaders(cache);
                Region clip = g.Clip;
                g.SetClip(_rowsBounds, System.Drawing.Drawing2D.CombineMode.Intersect);
                foreach (RowLayout row in _layout.OrderBy(r => r.Handle == GridControl.AutoFilterRowHandle))
                {
                    Rectangle r = RowRect(row);
                    if (r.Bottom < _rowsBounds.Top || r.Top > _rowsBounds.Bottom)
                        continue;
                    if (row.Detail)
                        DrawDetail(g, row, r);
                    else if (IsGroupRow(row.Handle))
                        DrawGroupRow(cache, row.Handle, r);
                    else
                        DrawDataRow(cache, row.Handle, r);
                }
                if (RowCount == 0 && CustomDrawEmptyForeground != null)
                    CustomDrawEmptyForeground(this, new CustomDrawEventArgs(cache, _rowsBounds, Appearance.Empty));
                g.Clip = clip;
                if (_filterPanelBounds.Height > 0)
                    DrawFilterPanel(cache);
                if (IsDetailView || BorderStyle != XtraEditors.Controls.BorderStyles.NoBorder)
                    g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            if (_editor != null)
                PlaceEditor();
        }

        private static AppearanceObject Merge(params AppearanceObject[] layers)
        {
            var result = new AppearanceObject();
            foreach (AppearanceObject layer in layers)
            {
                if (layer == null)
                    continue;
                if (layer.Options.UseBackColor) result.BackColor = layer.BackColor;
                if (layer.Options.UseForeColor) result.ForeColor = layer.ForeColor;
                if (layer.Options.UseFont && layer.HasFont) result.Font = layer.Font;
                if (layer.Options.UseTextOptions)
                {
                    result.TextOptions.Assign(layer.TextOptions);
                    result.Options.UseTextOptions = true;
                }
            }
            return result;
        }

        private void DrawHeaders(GraphicsCache cache)
        {
            Graphics g = cache.Graphics;
            g.FillRectangle(SystemBrushes.Control, _headerBounds);
            foreach (var (column, x, width) in _columnLayout)
            {
                var bounds = new Rectangle(x, _headerBounds.Top, width, _headerBounds.Height);
                AppearanceObject appearance = Merge(Appearance.HeaderPanel, column.AppearanceHeader);
                Action draw = () => DrawHeader(cache, column, bounds, appearance);
                if (CustomDrawColumnHeader != null)
                {
                    var e = new ColumnHeaderCustomDrawEventArgs(cache, bounds, appearance, draw, column);
                    CustomDrawColumnHeader(this, e);
                    if (!e.Handled && !e.DefaultDrawn)
                        draw();
                }
                else
                    draw();
            }
            if (OptionsView.ShowIndicator)
                ControlPaint.DrawButton(g, new Rectangle(_headerBounds.Left, _headerBounds.Top, LeftIndent, _headerBounds.Height), ButtonState.Flat);
        }

        private void DrawHeader(GraphicsCache cache, GridColumn column, Rectangle bounds, AppearanceObject appearance)
        {
            Graphics g = cache.Graphics;
            if (appearance.Options.UseBackColor && appearance.BackColor.A > 0)
                g.FillRectangle(cache.GetSolidBrush(appearance.BackColor), bounds);
            else
                ControlPaint.DrawButton(g, bounds, ButtonState.Flat);
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            Rectangle text = Rectangle.Inflate(bounds, -4, 0);
            if (column.SortOrder != ColumnSortOrder.None)
            {
                int cx = text.Right - 6, cy = bounds.Top + bounds.Height / 2;
                Point[] glyph = column.SortOrder == ColumnSortOrder.Ascending
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                g.FillPolygon(SystemBrushes.ControlDarkDark, glyph);
                text.Width -= 12;
            }
            if (column.OptionsColumn.ShowCaption)
                DrawText(g, column.GetCaption(), appearance, text, appearance.Options.UseTextOptions ? appearance.TextOptions.HAlignment : HorzAlignment.Near);
        }

        private void DrawText(Graphics g, string text, AppearanceObject appearance, Rectangle bounds, HorzAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (appearance.TextOptions.WordWrap == WordWrap.Wrap)
                flags |= TextFormatFlags.WordBreak;
            flags |= alignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : alignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            Font font = appearance.Options.UseFont && appearance.HasFont ? appearance.Font : RowFont;
            Color fore = appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : SystemColors.ControlText;
            TextRenderer.DrawText(g, text, font, bounds, fore, flags);
        }

        private AppearanceObject RowAppearance(int handle)
        {
            bool focused = handle == FocusedRowHandle && (IsFocusedView || !IsDetailView);
            bool selected = IsRowSelected(handle);
            int visibleIndex = GetVisibleIndex(handle);
            AppearanceObject parity = OptionsView.EnableAppearanceEvenRow && visibleIndex % 2 == 0 ? Appearance.EvenRow
                                    : OptionsView.EnableAppearanceOddRow && visibleIndex % 2 == 1 ? Appearance.OddRow : null;
            AppearanceObject state = focused && OptionsSelection.EnableAppearanceFocusedRow ? Appearance.FocusedRow
                                   : selected && (IsMultiSelect || !focused) ? Appearance.SelectedRow : null;
            AppearanceObject result = Merge(Appearance.Row, parity, state);
            if (state != null && !state.Options.UseBackColor && (focused && OptionsSelection.EnableAppearanceFocusedRow || selected))
            {
                result.BackColor = focused ? SystemColors.Highlight : Color.FromArgb(205, 225, 245);
                if (focused && !state.Options.UseForeColor)
                    result.ForeColor = SystemColors.HighlightText;
            }
            if (RowStyle != null)
            {
                var e = new RowStyleEventArgs(handle, result);
                RowStyle(this, e);
            }
            return result;
        }

        private void DrawDataRow(GraphicsCache cache, int handle, Rectangle bounds)
        {
            Graphics g = cache.Graphics;
            bool filterRow = handle == GridControl.AutoFilterRowHandle;
            AppearanceObject rowAppearance = filterRow ? Merge(Appearance.Row) : RowAppearance(handle);
            int level = GroupedColumns.Count;
            if (OptionsView.ShowIndicator)
            {
                var indicator = new Rectangle(bounds.Left, bounds.Top, IndicatorWidth, bounds.Height);
                ControlPaint.DrawButton(g, indicator, ButtonState.Flat);
                if (handle == FocusedRowHandle)
                    g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(indicator.Left + 4, indicator.Top + bounds.Height / 2 - 4), new Point(indicator.Left + 4, indicator.Top + bounds.Height / 2 + 4), new Point(indicator.Left + 9, indicator.Top + bounds.Height / 2) });
            }
            if (HasMasterRows && OptionsView.ShowDetailButtons && !filterRow && !IsMasterRowEmpty(handle))
            {
                int bx = bounds.Left + (OptionsView.ShowIndicator ? IndicatorWidth : 0) + level * GroupIndent + 2;
                DrawExpandButton(g, new Rectangle(bx, bounds.Top + (bounds.Height - 9) / 2, 9, 9), GetMasterRowExpanded(handle));
            }
            foreach (var (column, x, width) in _columnLayout)
            {
                var cell = new Rectangle(x, bounds.Top, width, bounds.Height);
                object value = GetRowCellValue(handle, column);
                string text = filterRow ? Convert.ToString(value) : GetRowCellDisplayText(handle, column);
                AppearanceObject appearance = Merge(rowAppearance, column.AppearanceCell);
                if (handle == FocusedRowHandle && column == FocusedColumn && OptionsSelection.EnableAppearanceFocusedCell && Appearance.FocusedCell.Options.UseBackColor)
                    appearance = Merge(appearance, Appearance.FocusedCell);
                if (!filterRow && RowCellStyle != null)
                    RowCellStyle(this, new RowCellStyleEventArgs(handle, column, appearance));
                HorzAlignment alignment = appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment != HorzAlignment.Default ? appearance.TextOptions.HAlignment
                    : value is bool || column.ColumnEdit is RepositoryItemCheckEdit ? HorzAlignment.Center
                    : IsNumeric(value) ? HorzAlignment.Far : HorzAlignment.Near;
                if (RowCellDefaultAlignment != null)
                {
                    var a = new RowCellAlignmentEventArgs(handle, column, alignment);
                    RowCellDefaultAlignment(this, a);
                    alignment = a.HorzAlignment;
                }
                var info = new GridCellInfo(handle, column, cell, value);
                Action draw = () => DrawCell(g, cell, appearance, value, text, column, alignment);
                if (CustomDrawCell != null && !filterRow)
                {
                    var e = new RowCellCustomDrawEventArgs(cache, cell, appearance, draw, handle, column, value, text, info);
                    CustomDrawCell(this, e);
                    if (!e.Handled && !e.DefaultDrawn)
                    {
                        text = e.DisplayText;
                        DrawCell(g, cell, e.Appearance, value, text, column, alignment);
                    }
                }
                else
                    draw();
            }
            if (OptionsView.ShowHorizontalLines != DefaultBoolean.False)
                g.DrawLine(SystemPens.ControlLight, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            if (handle == FocusedRowHandle && FocusRectStyle != DrawFocusRectStyle.None && GridControl != null && GridControl.Focused && IsFocusedView)
            {
                Rectangle focus = FocusRectStyle == DrawFocusRectStyle.CellFocus && FocusedColumn != null ? CellBounds(handle, FocusedColumn)
                    : Rectangle.FromLTRB(bounds.Left + LeftIndent, bounds.Top, bounds.Right, bounds.Bottom);
                if (!focus.IsEmpty)
                    ControlPaint.DrawFocusRectangle(g, focus);
            }
        }

        private static bool IsNumeric(object value) => value is int || value is long || value is double || value is float || value is decimal || value is short;

        private void DrawCell(Graphics g, Rectangle cell, AppearanceObject appearance, object value, string text, GridColumn column, HorzAlignment alignment)
        {
            if (appearance.Options.UseBackColor && appearance.BackColor.A > 0)
                using (var brush = new SolidBrush(appearance.BackColor))
                    g.FillRectangle(brush, cell);
            if (OptionsView.ShowVerticalLines != DefaultBoolean.False)
                g.DrawLine(SystemPens.ControlLight, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom);
            var checkEdit = column.ColumnEdit as RepositoryItemCheckEdit;
            if (value is bool || checkEdit != null && value != null)
            {
                bool check = IsChecked(value, checkEdit);
                var box = new Rectangle(cell.Left + (cell.Width - 13) / 2, cell.Top + (cell.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, check ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                return;
            }
            if (value is Image image && image.Width > 0)
            {
                float scale = Math.Min(1f, Math.Min((float)cell.Width / image.Width, (float)cell.Height / image.Height));
                var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                g.DrawImage(image, new Rectangle(cell.Left + (cell.Width - size.Width) / 2, cell.Top + (cell.Height - size.Height) / 2, size.Width, size.Height));
                return;
            }
            DrawText(g, text, appearance, Rectangle.Inflate(cell, -3, 0), alignment);
        }

        private static void DrawExpandButton(Graphics g, Rectangle box, bool expanded)
        {
            g.FillRectangle(SystemBrushes.Window, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + box.Height / 2, box.Right - 2, box.Top + box.Height / 2);
            if (!expanded)
                g.DrawLine(SystemPens.ControlText, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
        }

        private void DrawGroupRow(GraphicsCache cache, int handle, Rectangle bounds)
        {
            GroupRow group = GroupOf(handle);
            AppearanceObject appearance = Merge(Appearance.GroupRow, handle == FocusedRowHandle ? Appearance.FocusedRow : null);
            if (GroupLevelStyle != null)
                GroupLevelStyle(this, new GroupLevelStyleEventArgs(group.Level, appearance));
            int indent = (OptionsView.ShowIndicator ? IndicatorWidth : 0) + group.Level * GroupIndent;
            var rowBounds = Rectangle.FromLTRB(bounds.Left + indent, bounds.Top, bounds.Right, bounds.Bottom);
            var info = new GridGroupRowInfo(handle, rowBounds, group.Column, GetGroupRowDisplayText(handle), group.Expanded, appearance);
            Action draw = () =>
            {
                Graphics g = cache.Graphics;
                g.FillRectangle(cache.GetSolidBrush(appearance.Options.UseBackColor && appearance.BackColor.A > 0 ? appearance.BackColor : SystemColors.ControlLight), rowBounds);
                if (OptionsView.ShowGroupExpandCollapseButtons)
                    DrawExpandButton(g, info.ButtonBounds, group.Expanded);
                DrawText(g, info.GroupText, appearance, Rectangle.FromLTRB(rowBounds.Left + 18, rowBounds.Top, rowBounds.Right, rowBounds.Bottom), HorzAlignment.Near);
            };
            if (CustomDrawGroupRow != null)
            {
                var e = new RowObjectCustomDrawEventArgs(cache, rowBounds, appearance, draw, handle, info);
                CustomDrawGroupRow(this, e);
                if (!e.Handled && !e.DefaultDrawn)
                    draw();
            }
            else
                draw();
        }

        /// <summary>
        /// A detail area holds only the one detail view. No tab headers for the row's relations are
        /// drawn, whatever OptionsDetail.ShowDetailTabs says. DevExpress's default detail mode
        /// shows a tab for each relation above the detail.
        /// </summary>
        private void DrawDetail(Graphics g, RowLayout row, Rectangle bounds)
        {
            if (!_details.TryGetValue(row.Handle, out BaseView detail))
                return;
            detail.Draw(g, DetailBounds(bounds));
        }

        private Rectangle DetailBounds(Rectangle row) => Rectangle.FromLTRB(row.Left + LeftIndent + 4, row.Top + 2 + DetailVerticalIndent, row.Right - 2, row.Bottom - 2);

        private void DrawFilterPanel(GraphicsCache cache)
        {
            AppearanceObject appearance = Merge(Appearance.FilterPanel);
            Action draw = () =>
            {
                cache.Graphics.FillRectangle(SystemBrushes.Control, _filterPanelBounds);
                DrawText(cache.Graphics, ActiveFilterString, appearance, Rectangle.Inflate(_filterPanelBounds, -6, 0), HorzAlignment.Near);
            };
            if (CustomDrawFilterPanel != null)
            {
                var e = new CustomDrawObjectEventArgs(cache, _filterPanelBounds, appearance, draw);
                CustomDrawFilterPanel(this, e);
                if (!e.Handled)
                    draw();
            }
            else
                draw();
        }

        // ----- hit testing and input -----

        public GridHitInfo CalcHitInfo(Point point) => CalcHitInfo(point.X, point.Y);

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            var hit = new GridHitInfo { View = this, HitPoint = new Point(x, y) };
            var p = new Point(x, y);
            if (!_bounds.Contains(p))
                return hit;
            if (_headerBounds.Contains(p))
            {
                hit.HitTest = GridHitTest.ColumnPanel;
                foreach (var (column, cx, width) in _columnLayout)
                    if (x >= cx && x < cx + width)
                    {
                        hit.Column = column;
                        hit.HitTest = x >= cx + width - 3 ? GridHitTest.ColumnEdge : GridHitTest.Column;
                    }
                return hit;
            }
            if (_filterPanelBounds.Contains(p))
            {
                hit.HitTest = GridHitTest.FilterPanel;
                return hit;
            }
            if (!_rowsBounds.Contains(p))
                return hit;
            foreach (RowLayout row in _layout)
            {
                Rectangle r = RowRect(row);
                if (!r.Contains(p))
                    continue;
                hit.RowHandle = row.Handle;
                if (row.Detail)
                {
                    hit.HitTest = GridHitTest.RowDetail;
                    return hit;
                }
                if (IsGroupRow(row.Handle))
                {
                    hit.HitTest = GridHitTest.Row;
                    GroupRow group = GroupOf(row.Handle);
                    int bx = r.Left + (OptionsView.ShowIndicator ? IndicatorWidth : 0) + group.Level * GroupIndent;
                    if (x >= bx && x < bx + 18)
                        hit.HitTest = GridHitTest.RowGroupButton;
                    hit.Column = group.Column;
                    return hit;
                }
                if (OptionsView.ShowIndicator && x < r.Left + IndicatorWidth)
                {
                    hit.HitTest = GridHitTest.RowIndicator;
                    return hit;
                }
                hit.HitTest = GridHitTest.Row;
                if (HasMasterRows && OptionsView.ShowDetailButtons && x < r.Left + LeftIndent)
                    hit.HitTest = GridHitTest.MasterRowButton;
                foreach (var (column, cx, width) in _columnLayout)
                    if (x >= cx && x < cx + width)
                    {
                        hit.Column = column;
                        hit.HitTest = GridHitTest.RowCell;
                    }
                return hit;
            }
            hit.HitTest = GridHitTest.EmptyRow;
            return hit;
        }

        internal override BaseView ViewAt(Point p)
        {
            foreach (RowLayout row in _layout)
                if (row.Detail && RowRect(row).Contains(p) && !RowBounds(GridControl.AutoFilterRowHandle).Contains(p) && _details.TryGetValue(row.Handle, out BaseView detail))
                    return detail.ViewAt(p);
            return this;
        }

        internal override void HandleMouseDown(MouseEventArgs e)
        {
            CloseEditor();
            // The handlers get DX arguments; one that marks them handled takes the click over.
            var dx = DXMouseEventArgs.GetMouseArgs(e);
            base.HandleMouseDown(dx);
            if (dx.Handled)
                return;
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InColumn && hit.Column != null)
            {
                // A left click on a header sorts by that column at once, and Shift keeps the other
                // columns' sorting. Ctrl is not read, so Ctrl+click sorts like a plain click,
                // while in DevExpress Ctrl+click clears that column's sorting. Dragging a header
                // edge or a header neither resizes nor moves columns here, whatever
                // OptionsCustomization allows.
                if (e.Button == MouseButtons.Left && OptionsCustomization.AllowSort && hit.Column.OptionsColumn.AllowSort != DefaultBoolean.False && hit.HitTest != GridHitTest.ColumnEdge)
                {
                    ColumnSortOrder next = hit.Column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                    if ((ModifierKeys & Keys.Shift) == 0)
                        foreach (GridColumnSortInfo info in SortInfo.ToList())
                            if (info.Column != hit.Column && info.Column.GroupIndex < 0)
                                info.Column.SortOrder = ColumnSortOrder.None;
                    hit.Column.SortOrder = next;
                }
                else if (e.Button == MouseButtons.Right && OptionsMenu.EnableColumnMenu)
                    ShowMenu(GridMenuType.Column, hit);
                return;
            }
            if (!hit.InRow)
            {
                if (e.Button == MouseButtons.Right)
                    ShowMenu(GridMenuType.User, hit);
                return;
            }
            int handle = hit.RowHandle;
            if (hit.HitTest == GridHitTest.RowGroupButton)
            {
                SetRowExpanded(handle, !GetRowExpanded(handle));
                return;
            }
            if (hit.HitTest == GridHitTest.MasterRowButton && IsDataRow(handle))
            {
                // The button's row becomes the focused one, as a click on the row makes it.
                FocusAndSelect(handle);
                SetMasterRowExpanded(handle, !GetMasterRowExpanded(handle));
                return;
            }
            if (handle == GridControl.AutoFilterRowHandle)
            {
                if (hit.Column != null)
                    ShowEditorAt(handle, hit.Column);
                return;
            }
            if (e.Button == MouseButtons.Left || !IsRowSelected(handle))
                FocusAndSelect(handle);
            if (hit.Column != null)
                FocusedColumn = hit.Column;
            // The clicks come after the work that focus handlers posted with BeginInvoke, as on Windows,
            // where posted messages run before the button's release that raises them.
            if (GridControl != null && GridControl.IsHandleCreated)
                GridControl.BeginInvoke((Action)(() => RaiseRowClicks(e, hit)));
            else
                RaiseRowClicks(e, hit);
        }

        private void RaiseRowClicks(MouseEventArgs e, GridHitInfo hit)
        {
            int handle = hit.RowHandle;
            if (hit.InRowCell)
            {
                var cellClick = new RowCellClickEventArgs(e, handle, hit.Column, GetRowCellValue(handle, hit.Column));
                RowCellClick?.Invoke(this, cellClick);
            }
            // The row's own menu opens before the row click, so a menu that a RowClick handler opens replaces it.
            if (e.Button == MouseButtons.Right)
                ShowMenu(GridMenuType.Row, hit);
            var rowClick = new RowClickEventArgs(e, handle, hit);
            RowClick?.Invoke(this, rowClick);
            RaiseClick(e);
            if (e.Button == MouseButtons.Right)
                return;
            // A single click opens an editor only under EditorShowMode.MouseDown or Click. Under
            // Default, MouseUp and MouseDownFocused, a click opens no editor, and the cell needs a
            // double click, F2 or Enter. In DevExpress, Default opens the editor on mouse down
            // when multi-select is off and on mouse up when it is on.
            if (hit.InRowCell && e.Button == MouseButtons.Left && !rowClick.Handled && CanEdit(hit.Column))
            {
                if (GetRowCellValue(handle, hit.Column) is bool || hit.Column.ColumnEdit is RepositoryItemCheckEdit)
                    ToggleCheck(handle, hit.Column);
                else if (OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown || OptionsBehavior.EditorShowMode == EditorShowMode.Click)
                    ShowEditorAt(handle, hit.Column);
            }
        }

        internal override void HandleDoubleClick(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InRow && IsGroupRow(hit.RowHandle) && hit.HitTest != GridHitTest.RowGroupButton)
                SetRowExpanded(hit.RowHandle, !GetRowExpanded(hit.RowHandle));
            base.HandleDoubleClick(e);
            if (hit.InRowCell && CanEdit(hit.Column) && !(GetRowCellValue(hit.RowHandle, hit.Column) is bool))
                ShowEditorAt(hit.RowHandle, hit.Column);
        }

        private void FocusAndSelect(int handle)
        {
            Keys keys = ModifierKeys;
            if (IsMultiSelect && (keys & Keys.Control) != 0)
            {
                BeginSelection();
                if (IsRowSelected(handle))
                    UnselectRow(handle);
                else
                    SelectRow(handle);
                FocusedRowHandle = handle;
                EndSelection();
                _anchorRow = handle;
                return;
            }
            if (IsMultiSelect && (keys & Keys.Shift) != 0 && IsValidRowHandle(_anchorRow))
            {
                BeginSelection();
                ClearSelection();
                SelectRange(_anchorRow, handle);
                FocusedRowHandle = handle;
                EndSelection();
                return;
            }
            if (IsMultiSelect)
            {
                BeginSelection();
                ClearSelection();
                SelectRow(handle);
                EndSelection();
            }
            FocusedRowHandle = handle;
            _anchorRow = handle;
        }

        private static Keys ModifierKeys => Control.ModifierKeys;

        internal override void HandleKeyDown(KeyEventArgs e)
        {
            base.HandleKeyDown(e);
            if (e.Handled || _editor != null)
                return;
            int index = GetVisibleIndex(FocusedRowHandle);
            int page = Math.Max(1, _rowsBounds.Height / Math.Max(1, DataRowHeight) - 1);
            int target = index;
            // Only vertical moves, paging, Ctrl+Home/End and the shortcuts below are handled. Left
            // and Right on a data row, and Home or End without Ctrl, do nothing, and typed letters
            // start no incremental search. In DevExpress, Left and Right move the focused cell and
            // Home and End go to the first and last cell.
            switch (e.KeyCode)
            {
                case Keys.Up: target = index - 1; break;
                case Keys.Down: target = index + 1; break;
                case Keys.PageUp: target = index - page; break;
                case Keys.PageDown: target = index + page; break;
                case Keys.Home when e.Control: target = 0; break;
                case Keys.End when e.Control: target = RowCount - 1; break;
                case Keys.Left when IsGroupRow(FocusedRowHandle): SetRowExpanded(FocusedRowHandle, false); return;
                case Keys.Right when IsGroupRow(FocusedRowHandle): SetRowExpanded(FocusedRowHandle, true); return;
                case Keys.A when e.Control: SelectAll(); return;
                case Keys.C when e.Control: CopyToClipboard(); return;
                case Keys.F when e.Control && OptionsFind.AllowFindPanel: ShowFindPanel(); _findPanel?.FocusFindEdit(); return;
                case Keys.F2:
                case Keys.Enter:
                    if (FocusedColumn != null && CanEdit(FocusedColumn)) ShowEditorAt(FocusedRowHandle, FocusedColumn);
                    return;
                case Keys.Space when FocusedColumn != null && GetRowCellValue(FocusedRowHandle, FocusedColumn) is bool && CanEdit(FocusedColumn):
                    ToggleCheck(FocusedRowHandle, FocusedColumn);
                    return;
                default: return;
            }
            if (RowCount == 0)
                return;
            int handle = GetVisibleRowHandle(Math.Max(0, Math.Min(RowCount - 1, target)));
            FocusAndSelect(handle);
            e.Handled = true;
        }

        private void ShowMenu(GridMenuType type, GridHitInfo hit)
        {
            var menu = new GridViewMenu(this);
            // The column menu offers only the sort items, the column chooser and the two best-fit
            // items. MenuColumnFindFilterShow is never added. DevExpress's column menu also has
            // items for grouping, the group panel, hiding the column, the filter editor and the
            // find panel.
            if (type == GridMenuType.Column && hit.Column != null)
            {
                GridColumn column = hit.Column;
                string T(GridStringId id) => GridLocalizer.Active.GetLocalizedString(id);
                if (OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False)
                {
                    menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnSortAscending), (s, e) => column.SortOrder = ColumnSortOrder.Ascending));
                    menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnSortDescending), (s, e) => column.SortOrder = ColumnSortOrder.Descending));
                    menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnClearSorting), (s, e) => column.SortOrder = ColumnSortOrder.None));
                    menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnMultiColumnSortRemove), (s, e) => ClearSorting()));
                }
                menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnColumnCustomization), (s, e) => ShowCustomization()) { BeginGroup = true });
                menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnBestFit), (s, e) => column.BestFit()));
                menu.Items.Add(new DXMenuItem(T(GridStringId.MenuColumnBestFitAllColumns), (s, e) => BestFitColumns()));
            }
            var args = new PopupMenuShowingEventArgs(type, menu, hit);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && GridControl != null)
                args.Menu.ShowPopup(GridControl, hit.HitPoint);
        }

        // ----- column chooser -----

        public void ShowCustomization()
        {
            if (CustomizationForm == null || CustomizationForm.IsDisposed)
            {
                CustomizationForm = new CustomizationForm(this);
                CustomizationForm.FormClosed += (s, e) => { CustomizationForm = null; HideCustomizationForm?.Invoke(this, EventArgs.Empty); };
                ShowCustomizationForm?.Invoke(this, EventArgs.Empty);
            }
            CustomizationForm.Fill();
            CustomizationForm.Show(GridControl?.FindForm());
        }

        public void HideCustomization() => CustomizationForm?.Close();

        public void ColumnsCustomization() => ShowCustomization();

        public void BestFitColumns()
        {
            foreach (GridColumn column in VisibleColumns)
                column.Width = column.GetBestWidth();
        }

        /// <summary>
        /// No filter editor window opens in this stub, and the column argument is not read.
        /// FilterEditorCreated is raised with a control that lists every column's field name, and
        /// the ShowFilterEditor flag the handler may set is ignored. DevExpress opens its filter
        /// editor dialog for the column.
        /// </summary>
        public void ShowFilterEditor(GridColumn column)
        {
            var control = new FilterControl();
            foreach (GridColumn c in Columns)
                control.FilterColumns.Add(new FilterColumn(c.FieldName));
            FilterEditorCreated?.Invoke(this, new FilterControlEventArgs(control));
        }

        // ----- editing -----

        private bool CanEdit(GridColumn column)
            => column != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.ReadOnly;

        /// <summary>Whether a value is the checked value of a check column (ValueChecked, compared as text when its type differs).</summary>
        private static bool IsChecked(object value, RepositoryItemCheckEdit edit)
        {
            object on = edit?.ValueChecked ?? true;
            return Equals(value, on) || value != null && on != null && value.GetType() != on.GetType() && string.Equals(value.ToString(), on.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        private void ToggleCheck(int handle, GridColumn column)
        {
            var edit = column.ColumnEdit as RepositoryItemCheckEdit;
            bool isChecked = IsChecked(GetRowCellValue(handle, column), edit);
            SetRowCellValue(handle, column, isChecked ? edit?.ValueUnchecked ?? false : edit?.ValueChecked ?? true);
        }

        public void ShowEditor()
        {
            if (FocusedColumn != null && CanEdit(FocusedColumn))
                ShowEditorAt(FocusedRowHandle, FocusedColumn);
        }

        private void ShowEditorAt(int handle, GridColumn column)
        {
            CloseEditor();
            if (GridControl == null || (!IsDataRow(handle) && handle != GridControl.AutoFilterRowHandle))
                return;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel)
                return;
            object value = GetRowCellValue(handle, column);
            // Only combo box, check and memo items get editors of their own kind. Every other
            // repository item, and a column with none, gets a plain text editor that holds the
            // value as text. DevExpress creates the editor that the column's repository item
            // describes.
            BaseEdit editor = column.ColumnEdit is RepositoryItemComboBox combo ? CreateCombo(combo)
                            : column.ColumnEdit is RepositoryItemCheckEdit ? (BaseEdit)new CheckEdit()
                            : column.ColumnEdit is RepositoryItemMemoEdit ? new MemoEdit() : new TextEdit();
            editor.EditValue = value is bool || value == null || editor is ComboBoxEdit ? value : Convert.ToString(value);
            _editor = editor;
            _editorRow = handle;
            _editorColumn = column;
            GridControl.Controls.Add(editor);
            PlaceEditor();
            editor.Leave += (s, e) => CloseEditor();
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); e.Handled = true; }
            };
            editor.Focus();
            editor.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        private static BaseEdit CreateCombo(RepositoryItemComboBox item)
        {
            var edit = new ComboBoxEdit();
            foreach (object entry in item.Items)
                edit.Properties.Items.Add(entry);
            return edit;
        }

        private void PlaceEditor()
        {
            Rectangle cell = CellBounds(_editorRow, _editorColumn);
            if (cell.IsEmpty)
                HideEditor();
            else
                _editor.Bounds = cell;
        }

        private bool _posting;

        /// <summary>
        /// A post already running (an unbound column's handler that posts again while its value is
        /// read or set) does nothing more.
        /// </summary>
        public bool PostEditor()
        {
            if (_editor == null || _posting)
                return true;
            _posting = true;
            try
            {
                return PostEditorValue();
            }
            finally
            {
                _posting = false;
            }
        }

        private bool PostEditorValue()
        {
            object value = _editor.EditValue;
            if (_editorRow != GridControl.AutoFilterRowHandle)
            {
                Type type = _editorColumn.ColumnType;
                try
                {
                    value = Utils.MVVM.ValueConverter.To(value, type == typeof(object) ? typeof(string) : type);
                }
                catch (InvalidCastException)
                {
                    return false;
                }
            }
            if (!Equals(value, GetRowCellValue(_editorRow, _editorColumn)))
                SetRowCellValue(_editorRow, _editorColumn, value);
            return true;
        }

        /// <summary>
        /// The editor is hidden even when the post fails. A typed value that does not convert to
        /// the column's type is dropped, the cell keeps its old value and no error is shown. By
        /// default DevExpress keeps the editor open and shows an invalid-value error.
        /// </summary>
        public void CloseEditor()
        {
            if (_editor == null)
                return;
            PostEditor();
            HideEditor();
        }

        public void HideEditor()
        {
            BaseEdit editor = _editor;
            if (editor == null)
                return;
            _editor = null;
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            GridControl?.Focus();
        }

        /// <summary>
        /// In this stub this only posts the active editor. In DevExpress, UpdateCurrentRow
        /// validates the focused row and saves its values to the data source.
        /// </summary>
        public bool UpdateCurrentRow() => PostEditor();

        public void RefreshRow(int rowHandle) => Invalidate();

        public void RefreshRowCell(int rowHandle, GridColumn column) => Invalidate();

        public void InvalidateRow(int rowHandle) => Invalidate();

        // ----- master-detail -----

        private int RelationCount(int rowHandle)
        {
            GridLevelNode node = IsDetailView ? LevelNode : GridControl?.LevelTree;
            var e = new MasterRowGetRelationCountEventArgs(rowHandle, node?.Nodes.Count ?? 0);
            MasterRowGetRelationCount?.Invoke(this, e);
            return e.RelationCount;
        }

        public bool IsMasterRowEmpty(int rowHandle) => IsMasterRowEmptyEx(rowHandle, 0);

        public bool IsMasterRowEmptyEx(int rowHandle, int relationIndex)
        {
            if (!IsDataRow(rowHandle) || RelationCount(rowHandle) <= relationIndex)
                return true;
            var e = new MasterRowEmptyEventArgs(rowHandle, relationIndex, ChildList(rowHandle, relationIndex) is IList list ? list.Count == 0 : true);
            MasterRowEmpty?.Invoke(this, e);
            return e.IsEmpty;
        }

        private IList ChildList(int rowHandle, int relationIndex)
        {
            var e = new MasterRowGetChildListEventArgs(rowHandle, relationIndex);
            MasterRowGetChildList?.Invoke(this, e);
            if (e.ChildList != null)
                return e.ChildList;
            string relation = RelationName(rowHandle, relationIndex);
            object row = GetRow(rowHandle);
            if (row is System.Data.DataRowView view && relation != null)
                return view.CreateChildView(relation);
            return row?.GetType().GetProperty(relation ?? string.Empty)?.GetValue(row) as IList;
        }

        private string RelationName(int rowHandle, int relationIndex)
        {
            GridLevelNode node = IsDetailView ? LevelNode : GridControl?.LevelTree;
            string name = node != null && relationIndex < node.Nodes.Count ? node.Nodes[relationIndex].RelationName : null;
            var e = new MasterRowGetRelationNameEventArgs(rowHandle, relationIndex, name);
            MasterRowGetRelationName?.Invoke(this, e);
            return e.RelationName;
        }

        public bool GetMasterRowExpanded(int rowHandle) => _details.ContainsKey(rowHandle);

        public void SetMasterRowExpanded(int rowHandle, bool expanded) => SetMasterRowExpanded(rowHandle, 0, expanded);

        public void SetMasterRowExpanded(int rowHandle, int relationIndex, bool expanded)
        {
            if (expanded)
                ExpandMasterRow(rowHandle, relationIndex);
            else
                CollapseMasterRow(rowHandle);
        }

        public void ExpandMasterRow(int rowHandle) => ExpandMasterRow(rowHandle, 0);

        /// <summary>Shows the row's child list in a detail view made from the relation's level template.</summary>
        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
            // A row holds one detail view at most. Asking to expand a row that is already expanded
            // does nothing, even for another relation index. In DevExpress, expanding a master row
            // with a different relation shows that relation's detail.
            if (_details.ContainsKey(rowHandle) || IsMasterRowEmptyEx(rowHandle, relationIndex) || GridControl == null)
                return;
            string relation = RelationName(rowHandle, relationIndex);
            GridLevelNode parentNode = IsDetailView ? LevelNode : GridControl.LevelTree;
            GridLevelNode node = (relation != null ? GridControl.LevelTree.Nodes.Find(relation) : null)
                                 ?? (parentNode != null && relationIndex < parentNode.Nodes.Count ? parentNode.Nodes[relationIndex] : null);
            BaseView detail = CloneView(node?.LevelTemplate as ColumnView);
            detail.ParentView = this;
            detail.SourceRowHandle = rowHandle;
            detail.SourceRow = GetRow(rowHandle);
            detail.SetGridControl(GridControl);
            _details[rowHandle] = detail;
            GridControl.RegisterDetailView(detail);
            detail.SetDataSource(ChildList(rowHandle, relationIndex));
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
            LayoutChanged();
        }

        public void CollapseMasterRow(int rowHandle)
        {
            if (!_details.TryGetValue(rowHandle, out BaseView detail))
                return;
            _details.Remove(rowHandle);
            if (detail is GridView grid)
                foreach (int child in grid._details.Keys.ToList())
                    grid.CollapseMasterRow(child);
            GridControl?.RemoveDetailView(detail);
            // The relation index passed to MasterRowCollapsed is always 0 here. DevExpress reports
            // the relation of the detail that was closed.
            MasterRowCollapsed?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
            LayoutChanged();
        }

        public void CollapseAllDetails()
        {
            foreach (int handle in _details.Keys.ToList())
                CollapseMasterRow(handle);
        }

        /// <summary>
        /// The relation index is ignored: any index gives the row's one detail view, or null when
        /// the row is collapsed. DevExpress keeps a detail per relation and gives null for a
        /// relation whose detail isn't open.
        /// </summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) => _details.TryGetValue(rowHandle, out BaseView detail) ? detail : null;

        public BaseView GetVisibleDetailView(int rowHandle) => GetDetailView(rowHandle, 0);

        /// <summary>A new view of the template's kind with its columns and options.</summary>
        private ColumnView CloneView(ColumnView template)
        {
            if (template == null)
                return new GridView { PatternView = null };
            var clone = (ColumnView)Activator.CreateInstance(template.GetType());
            if (clone is GridView grid)
                grid.PatternView = template;
            clone.Name = template.Name;
            foreach (GridColumn column in template.Columns)
            {
                var copy = new GridColumn
                {
                    FieldName = column.FieldName, Name = column.Name, Caption = column.Caption, Width = column.Width, MinWidth = column.MinWidth,
                    ColumnEdit = column.ColumnEdit, UnboundType = column.UnboundType, SortMode = column.SortMode, Tag = column.Tag,
                };
                copy.DisplayFormat.Assign(column.DisplayFormat);
                copy.AppearanceCell.Assign(column.AppearanceCell);
                copy.AppearanceHeader.Assign(column.AppearanceHeader);
                CopyValues(column.OptionsColumn, copy.OptionsColumn);
                clone.Columns.Add(copy);
                copy.VisibleIndex = column.VisibleIndex;
            }
            foreach (var property in template.GetType().GetProperties().Where(p => p.Name.StartsWith("Options") || p.Name == "Appearance"))
            {
                object from = property.GetValue(template), to = property.GetValue(clone);
                if (from is GridViewAppearances a && to is GridViewAppearances b)
                    foreach (var pair in a.All.Zip(b.All, (x, y) => (x, y)))
                        pair.y.Assign(pair.x);
                else if (from != null && to != null)
                    CopyValues(from, to);
            }
            if (template is GridView t && clone is GridView c)
            {
                c.RowHeight = t.RowHeight;
                c.ColumnPanelRowHeight = t.ColumnPanelRowHeight;
                c.FocusRectStyle = t.FocusRectStyle;
            }
            return clone;
        }

        private static void CopyValues(object from, object to)
        {
            foreach (var property in from.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                property.SetValue(to, property.GetValue(from));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseEditor();
                CustomizationForm?.Dispose();
                _findPanel?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public bool InCard => RowHandle != GridControl.InvalidRowHandle;
        public LayoutViewField Field { get; internal set; }
    }

    public class LayoutViewInfo : BaseViewInfo
    {
        public LayoutViewInfo(LayoutView view) : base(view) { }

        public LayoutViewMode ViewMode => ((LayoutView)View).OptionsView.ViewMode;

        public LayoutViewHitInfo CalcHitInfo(Point point) => ((LayoutView)View).CalcHitInfo(point);
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout.ViewInfo;

    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public enum SortFilterButtonShowMode { Default, Nowhere, Button, SmartTag }

    public enum FocusRectStyle { Default, None, DottedCellFocus, DottedCardFocus }

    public class LayoutViewOptionsView
    {
        public LayoutViewMode ViewMode { get; set; } = LayoutViewMode.MultiRow;
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowCardLines { get; set; } = true;
        public bool ShowCardBorderIfCaptionHidden { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public bool ShowFilterPanelMode { get; set; }
        public bool ShowCardFieldBorders { get; set; }
        public FocusRectStyle FocusRectStyle { get; set; }
    }

    public class LayoutViewOptionsCarouselMode
    {
        public int Radius { get; set; }
        public float PitchAngle { get; set; }
        public float RollAngle { get; set; }
    }

    public class LayoutViewOptionsHeaderPanel
    {
        public bool ShowCarouselModeButton { get; set; } = true;
        public bool ShowColumnModeButton { get; set; } = true;
        public bool ShowCustomizeButton { get; set; } = true;
        public bool ShowMultiColumnModeButton { get; set; } = true;
        public bool ShowMultiRowModeButton { get; set; } = true;
        public bool ShowPanButton { get; set; } = true;
        public bool ShowRowModeButton { get; set; } = true;
        public bool ShowSingleModeButton { get; set; } = true;
    }

    public class LayoutViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowGroupView { get; set; } = true;
    }

    public class LayoutViewAppearances
    {
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
        public AppearanceObject SelectionFrame { get; } = new AppearanceObject();
    }

    public class LayoutViewField
    {
        public bool TextVisible { get; set; } = true;
        public string Text { get; set; }
    }

    public class LayoutViewOptionsField
    {
        public SortFilterButtonShowMode SortFilterButtonShowMode { get; set; }
    }

    /// <summary>A column of a card view, shown as a field of each card.</summary>
    public class LayoutViewColumn : GridColumn
    {
        public LayoutViewField LayoutViewField { get; } = new LayoutViewField();
        public LayoutViewOptionsField OptionsField { get; } = new LayoutViewOptionsField();
    }

    public class LayoutViewColumnCollection : IEnumerable<LayoutViewColumn>
    {
        private readonly LayoutView _view;

        internal LayoutViewColumnCollection(LayoutView view)
        {
            _view = view;
        }

        public int Count => _view.BaseColumns.Count;
        public LayoutViewColumn this[int index] => (LayoutViewColumn)_view.BaseColumns[index];
        public LayoutViewColumn this[string fieldName] => (LayoutViewColumn)_view.BaseColumns[fieldName];

        public void Add(LayoutViewColumn column) => _view.BaseColumns.Add(column);

        public void AddRange(LayoutViewColumn[] columns) => _view.BaseColumns.AddRange(columns);

        public IEnumerator<LayoutViewColumn> GetEnumerator() => _view.BaseColumns.Cast<LayoutViewColumn>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Shows each row as a card of field captions and values, side by side; in carousel mode the
    /// focused card is in the middle. Clicking a card focuses it.
    /// </summary>
    public class LayoutView : ColumnView
    {
        private readonly List<(int Handle, Rectangle Bounds)> _cards = new List<(int, Rectangle)>();
        private LayoutViewInfo _viewInfo;

        public LayoutView()
        {
            Columns = new LayoutViewColumnCollection(this);
        }

        public LayoutView(GridControl grid) : this()
        {
            SetGridControl(grid);
        }

        public new LayoutViewColumnCollection Columns { get; }
        internal GridColumnCollection BaseColumns => base.Columns;

        protected override string ViewName => "LayoutView";

        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public LayoutViewOptionsHeaderPanel OptionsHeaderPanel { get; } = new LayoutViewOptionsHeaderPanel();
        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public Size CardMinSize { get; set; } = new Size(120, 80);
        public int CardVertInterval { get; set; } = 4;
        public int CardHorzInterval { get; set; } = 4;

        protected internal virtual LayoutViewInfo ViewInfo => _viewInfo ?? (_viewInfo = new LayoutViewInfo(this));

        public override bool IsMultiSelect => OptionsSelection.MultiSelect;

        public override void PopulateColumns()
        {
            BeginUpdate();
            base.Columns.Clear();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(List.Count > 0 && List[0] != null ? List[0].GetType() : typeof(object)))
            {
                var column = new LayoutViewColumn { FieldName = property.Name, Name = "col" + property.Name };
                base.Columns.Add(column);
                column.Visible = true;
            }
            EndUpdate();
            RefreshData();
        }

        /// <summary>
        /// Cards always form a flat grid of equal cells. MultiColumn fills rows left to right, as
        /// MultiRow does. Carousel, Row and SingleRecord show one line of cards centred on the
        /// focused card, and Column shows one line starting at the first row. In DevExpress, Column
        /// and MultiColumn stack cards top to bottom, SingleRecord shows one card and Carousel
        /// arranges cards around a ring.
        /// </summary>
        private void Arrange(Rectangle bounds)
        {
            _cards.Clear();
            if (RowCount == 0)
                return;
            var size = new Size(Math.Max(CardMinSize.Width, 60), Math.Min(bounds.Height - 8, Math.Max(CardMinSize.Height, 40)));
            int focused = Math.Max(0, GetVisibleIndex(FocusedRowHandle));
            int perRow = Math.Max(1, (bounds.Width - 8) / (size.Width + CardHorzInterval));
            int first = OptionsView.ViewMode == LayoutViewMode.Carousel || OptionsView.ViewMode == LayoutViewMode.Row || OptionsView.ViewMode == LayoutViewMode.SingleRecord
                ? Math.Max(0, Math.Min(focused - perRow / 2, RowCount - perRow)) : 0;
            int y = bounds.Top + 4, x = bounds.Left + 4;
            for (int i = first; i < RowCount; i++)
            {
                if (x + size.Width > bounds.Right && x > bounds.Left + 4)
                {
                    if (OptionsView.ViewMode != LayoutViewMode.MultiRow && OptionsView.ViewMode != LayoutViewMode.MultiColumn)
                        break;
                    x = bounds.Left + 4;
                    y += size.Height + CardVertInterval;
                }
                if (y > bounds.Bottom)
                    break;
                _cards.Add((GetVisibleRowHandle(i), new Rectangle(x, y, size.Width, size.Height)));
                x += size.Width + CardHorzInterval;
            }
        }

        internal override void Draw(Graphics g, Rectangle bounds)
        {
            Arrange(bounds);
            g.FillRectangle(Appearance.ViewBackground.Options.UseBackColor ? new SolidBrush(Appearance.ViewBackground.BackColor) : SystemBrushes.Window, bounds);
            Font font = RowFont;
            foreach (var (handle, card) in _cards)
            {
                bool focused = handle == FocusedRowHandle;
                g.FillRectangle(SystemBrushes.Window, card);
                g.DrawRectangle(focused ? SystemPens.Highlight : SystemPens.ControlDark, card.X, card.Y, card.Width - 1, card.Height - 1);
                int y = card.Top + 4;
                if (OptionsView.ShowCardCaption)
                {
                    TextRenderer.DrawText(g, "Card " + (GetVisibleIndex(handle) + 1), font, new Rectangle(card.Left + 4, y, card.Width - 8, font.Height), SystemColors.ControlText);
                    y += font.Height + 2;
                }
                foreach (GridColumn column in VisibleColumns)
                {
                    var layoutColumn = column as LayoutViewColumn;
                    object value = GetRowCellValue(handle, column);
                    string text = GetRowCellDisplayText(handle, column);
                    if (layoutColumn?.LayoutViewField.TextVisible ?? true)
                        text = column.GetCaption() + ": " + text;
                    if (value is Image image)
                    {
                        int h = Math.Max(10, card.Bottom - y - 4);
                        g.DrawImage(image, new Rectangle(card.Left + 4, y, card.Width - 8, h));
                        y += h;
                        continue;
                    }
                    TextRenderer.DrawText(g, text, font, new Rectangle(card.Left + 4, y, card.Width - 8, card.Bottom - y - 2), focused ? SystemColors.HighlightText == SystemColors.Window ? SystemColors.ControlText : SystemColors.ControlText : SystemColors.ControlText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                    y += font.Height + 2;
                }
            }
        }

        public LayoutViewHitInfo CalcHitInfo(Point point)
        {
            var hit = new LayoutViewHitInfo();
            foreach (var (handle, card) in _cards)
                if (card.Contains(point))
                    hit.RowHandle = handle;
            return hit;
        }

        internal override void HandleMouseDown(MouseEventArgs e)
        {
            base.HandleMouseDown(e);
            LayoutViewHitInfo hit = CalcHitInfo(e.Location);
            if (!hit.InCard)
                return;
            if (IsMultiSelect && (Control.ModifierKeys & Keys.Control) != 0)
            {
                if (IsRowSelected(hit.RowHandle)) UnselectRow(hit.RowHandle); else SelectRow(hit.RowHandle);
            }
            else if (IsMultiSelect)
            {
                ClearSelection();
                SelectRow(hit.RowHandle);
            }
            FocusedRowHandle = hit.RowHandle;
            RaiseClick(e);
        }

        internal override void HandleKeyDown(KeyEventArgs e)
        {
            base.HandleKeyDown(e);
            int index = GetVisibleIndex(FocusedRowHandle);
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
                FocusedRowHandle = GetVisibleRowHandle(Math.Max(0, index - 1));
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
                FocusedRowHandle = GetVisibleRowHandle(Math.Min(RowCount - 1, index + 1));
        }

        internal override void ScrollBy(int rows)
        {
            if (RowCount > 0)
                FocusedRowHandle = GetVisibleRowHandle(Math.Max(0, Math.Min(RowCount - 1, GetVisibleIndex(FocusedRowHandle) + Math.Sign(rows))));
        }

        /// <summary>
        /// In this stub this only repaints. In MultiRow and MultiColumn modes the cards always
        /// start at the first row, so a card past the last shown one stays out of view. DevExpress
        /// scrolls the view to bring the card into view.
        /// </summary>
        public override void MakeRowVisible(int rowHandle) => Invalidate();
    }
}
