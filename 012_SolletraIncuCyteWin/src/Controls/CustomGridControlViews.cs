/*
 * Extends the DevExpress grid with a custom grid view, a carousel layout view and the registrators
 * that let the grid control build them by view name. CustomGridControl registers both registrators
 * and asks for "CustomGridView" as its default view; that registrator then creates the view, its
 * view info and its painter. CustomGridView wires its own event handlers in the constructor and
 * turns find-panel buttons, Do* calls and timer ticks into parameterless events for the host to
 * handle. Selection is cached in one field that is refreshed on focus and filter changes. Sorting,
 * grouping and cell styling go to an optional GrouperSorter, and many properties pass straight
 * through to the find panel, which exists only after CreateFindPanel has run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Registrator;

namespace Solletra.IncuCyte.Win.Controls
{
    public class CustomGridView : GridView
    {
        /// <summary>
        /// Created in InitializeStyleManager, and only when the hosting grid is a
        /// CustomGridControl; otherwise it keeps its previous value.
        /// </summary>
        CustomGridStyleManager _gridStyleManager;

        /// <summary>
        /// Passes a null grid to the other constructor, so the style manager is only built later,
        /// when OnGridControlChanged runs as the view is attached to a grid.
        /// </summary>
        public CustomGridView() : this(null)
        {
        }

        public CustomGridView(CustomGridControl grid) : base(grid)
        {
            this.PopupMenuShowing += CustomGridView_PopupMenuShowing;
            this.CustomDrawColumnHeader += CustomGridView_CustomDrawColumnHeader;
            this.CustomDrawFilterPanel += CustomGridView_CustomDrawFilterPanel;
            this.CustomDrawEmptyForeground += CustomGridView_CustomDrawEmptyForeground;
            MouseDown += CustomGridView_MouseDown;
            KeyDown += CustomGridView_KeyDown;
            RowCellClick += CustomGridView_RowCellClick;
            RowClick += CustomGridView_RowClick;
            CustomColumnSort += CustomGridView_CustomColumnSort;
            CustomDrawGroupRow += CustomGridView_CustomDrawGroupRow;
            RowCellStyle += CustomGridView_RowCellStyle;

            // Applies the bold, centred, non-wrapping header font only when no header font has
            // been flagged as in use, so a font that is already set is kept.
            if (!this.Appearance.HeaderPanel.Options.UseFont)
            {
                this.Appearance.HeaderPanel.Font = Solletra.Win.SolletraWinConstants.StandardBoldFont;
                this.Appearance.HeaderPanel.Options.UseFont = true;
                this.Appearance.HeaderPanel.Options.UseTextOptions = true;
                this.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            }
            // The find panel is forced visible so that CreateFindPanel runs and FindControl exists
            // for the pass-through properties further down.
            OptionsView.ShowGroupPanel = false;
            OptionsFind.AlwaysVisible = true;

            DataSourceChanged += CustomGridView_DataSourceChanged;
            FocusedRowChanged += CustomGridView_FocusedRowChanged;
            ColumnFilterChanged += CustomGridView_ColumnFilterChanged;
            FilterEditorCreated += CustomGridView_FilterEditorCreated;
            EmptyTextString = "No items exist in this view";
            // This goes through the property setter, so it also switches column headers on
            // (ShowColumnHeaders = !false).
            ShowEmptyText = false;

            // The timer starts disabled and only ticks once AutoRefreshEnabled is set; AutoReset
            // makes it fire again every interval rather than once.
            _refreshTimer.Enabled = false;
            _refreshTimer.AutoReset = true;
            _refreshTimer.Interval = 10000; //10 seconds is the default.
            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the handler
            // marshals its work onto the UI thread.
            _refreshTimer.Elapsed += CustomGridView_AutoRefreshTimerElapsed;

        }

        #region Event handlers
        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw a NullReferenceException.
        /// </summary>
        public event System.Action RefreshDataRequested = delegate { };
        public event System.Action DoActionRequested = delegate { };
        public event System.Action DoGroupingRequested = delegate { };
        public event System.Action SelectAllRequested = delegate { };
        public event System.Action DeselectAllRequested = delegate { };
        public event System.Action DoDeleteRequested = delegate { };
        #endregion

        internal void DoDeselectAll()
        {
            DeselectAllRequested();
        }

        internal void DoSelectAll()
        {
            SelectAllRequested();
        }

        internal void DoRefresh()
        {
            RefreshDataRequested();
        }

        /// <summary>
        /// IsGrouped is updated before the event is raised, so subscribers read the new grouping
        /// state.
        /// </summary>
        internal void DoGrouping(bool group)
        {
            IsGrouped = group;
            DoGroupingRequested();
        }

        internal void DoAction()
        {
            DoActionRequested();
        }

        internal void DoDelete()
        {
            DoDeleteRequested();
        }

        /// <summary>
        /// Rebuilds the style manager every time the view is attached to a different grid control.
        /// </summary>
        protected override void OnGridControlChanged(GridControl prevControl)
        {
            base.OnGridControlChanged(prevControl);
            InitializeStyleManager();
        }

        public virtual void InitializeStyleManager()
        {
            if (!(GridControl is CustomGridControl grid)) { return; }

            _gridStyleManager = new CustomGridStyleManager(grid);
        }

        public bool ShowEmptyText
        {
            get { return _showEmptyText; }
            // Setting true hides the column headers, so the empty-grid message has the whole area
            // to itself; DataSourceChanged later shows the headers again without changing this
            // flag.
            set
            {
                _showEmptyText = value;
                OptionsView.ShowColumnHeaders = !_showEmptyText;
            }
        }
        private bool _showEmptyText;
        
        public string EmptyTextString { get; set; }

        public Font _emptyStringFont;
        /// <summary>
        /// Built on first read as a 10-point bold font in the row font's family and unit, then
        /// cached; changing the row font afterwards does not update it.
        /// </summary>
        public Font EmptyStringFont
        {
            get
            {
                if (_emptyStringFont == null)
                {
                    Font f = this.Appearance.Row.Font;
                    _emptyStringFont = new Font(f.FontFamily, 10.0f, FontStyle.Bold, f.Unit);
                }
                return _emptyStringFont;
            }
        }

        public bool ShowFindOptions
        {
            get
            {
                return OptionsFind.AlwaysVisible;
            }
            set
            {
                OptionsFind.AlwaysVisible = value;
            }
        }

        public bool AutoRefreshEnabled
        {
            get
            {
                return _refreshTimer.Enabled;
            }
            set
            {
                // Setting true starts the periodic Elapsed ticks, and setting false stops them.
                _refreshTimer.Enabled = value;
            }
        }

        private System.Timers.Timer _refreshTimer = new System.Timers.Timer();

        public double AutoRefreshInterval
        {
            get
            {
                return _refreshTimer.Interval;
            }
            set
            {
                // The interval is in milliseconds, so 10000 gives one refresh request every ten
                // seconds; System.Timers.Timer rejects values of zero or below.
                _refreshTimer.Interval = value;
            }
        }

        /// <summary>
        /// Auto refresh is only called on the UI thread if it's capable of being raised.
        /// This routine is designed to be cancellable by simply allowing the timer to expire and try again in 10 seconds.
        /// </summary>
        private void CustomGridView_AutoRefreshTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // BeginInvoke needs a live window handle, so a tick is skipped when the control is
            // missing, disposed or not yet created, and the next tick tries again.
            var g = GridControl as CustomGridControl;
            if (g != null &&
                 !g.IsDisposed &&
                 g.IsHandleCreated)
            {
                // We don't know what underlying objects the GridView holds, so we can't safely check if an
                // item is still relevant. When refreshing we clear the selected item. The UI needs to retrieve
                // access to the updated object and re-select it.
                //Give the Control to the U.I. thread, to maintain thread safety requirements.
                try
                {
                    // BeginInvoke queues the work on the UI thread without waiting for it.
                    // Clearing SelectedItem first passes null to the setter: FindRowHandleForItem
                    // returns null, so multi-select clears the whole selection and single-select
                    // unselects the focused row.
                    g.BeginInvoke(new System.Action(() =>
                    {
                        SelectedItem = null;
                        RefreshDataRequested();
                    }));
                }
                catch (Exception error)
                {
                    // A failed marshal is only logged by message; the timer keeps running and
                    // retries on its next tick.
                    Solletra.SnTrace.WriteLine(error.Message);
                }
            }
        }

        private void CustomGridView_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            // Draws only when the empty text is switched on and the view has zero rows; otherwise
            // the normal empty area is left alone.
            if (!ShowEmptyText) { return; }
            if ((sender as GridView).RowCount != 0) { return; }
            var stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Centres the message both ways inside the empty-area bounds, in the system
            // ControlDark colour.
            e.Graphics.DrawString(EmptyTextString, EmptyStringFont, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), stringFormat);
        }

        /// <summary>
        /// Editable bool columns are only locked out of the column chooser and keep their default
        /// editor. Every other editable column gets a new text editor capped at 25 characters, and
        /// read-only columns are made non-editable.
        /// </summary>
        public void ManageGridEditableColumns()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn item in Columns)
            {
                if (!item.ReadOnly)
                {
                    //cannot check or uncheck cells so you don't want the user
                    //to be able to edit a bool field
                    if (item.ColumnType.Equals(typeof(bool)))
                    {
                        item.OptionsColumn.AllowShowHide = false;
                        continue;
                    }
                    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                    repository.MaxLength = 25;
                    item.ColumnEdit = repository;
                }
                else
                {
                    item.OptionsColumn.AllowEdit = false;
                }
            }
        }

        private void CustomGridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Together with RowCellClick, this decides whether Ctrl+C copies a single cell: the
            // flag is true after RowClick and false after RowCellClick.
            _isRowSelected = true;
        }

        private void CustomGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            _isRowSelected = false;
        }

        private void CustomGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Copies just the focused cell's display text when the last click was not a whole-row
            // click. Marking the key handled stops the grid's own copy; an empty cell text falls
            // through to the default behaviour.
            if (e.Control && e.KeyCode == Keys.C && !_isRowSelected)
            {
                string s = this.GetFocusedDisplayText();
                if (!string.IsNullOrEmpty(s))
                {
                    Clipboard.SetText(s);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Also reset to false whenever the data source changes.
        /// </summary>
        private bool _isRowSelected;
        private void CustomGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Refreshes the cached selection and raises SelectedItemChanged only if a row is
            // selected afterwards.
            GridChanged();
        }

        private void CustomGridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            GridChanged();

            var g = (GridView)sender;
            // Resets every column's AutoFilterCondition to its default through
            // TypeDescriptor.ResetValue, so the auto-filter condition returns to its default each
            // time the column filter changes.
            if ((string.IsNullOrEmpty(g.ActiveFilterString)) || ((!string.IsNullOrEmpty(g.ActiveFilterString))))
            {
                g.Columns.ToList().ForEach(delegate (DevExpress.XtraGrid.Columns.GridColumn x)
                {
                    //We reset the property because I want to clear the filter each time 
                    //the data is refreshed or a new instance of the view is loaded 
                    //the design is such that the actual filter will still hold
                    //the last value typed in unless it's redundant like this.
                    System.ComponentModel.TypeDescriptor.GetProperties(x.OptionsFilter)["AutoFilterCondition"].ResetValue(x.OptionsFilter);
                });
            }
        }

        // Returns the row # for a data item (that could be hidden due to filtering or sorting). If you want to locate
        //  data items that are expanded and not hidden by filters or sorting, use the FindRow method.
        // If an item is not found null is returned.        
        public int? FindRowHandleForItem(object item)
        {
            if (item != null)
            {
                // Scans data row handles 0 to DataRowCount-1 and compares with Equals, so the
                // first match wins among duplicates. An item in the third data row returns 2; a
                // null item or no match returns null. Each call is a linear scan.
                int n = DataRowCount;
                for (int i = 0; i < n; i++)
                {
                    if (item.Equals(GetRow(i)))
                    {
                        return i;
                    }
                }
            }
            return null;
        }

        private void GridChanged()
        {
            // SelectedItemChanged is raised only for a non-null selection, so clearing the
            // selection raises nothing.
            UpdateSelectedItem();
            if (_selectedObject != null)
            {
                SelectedItemChanged(_selectedObject);
            }
        }

        private void UpdateSelectedItem()
        {
            // Only the first entry of GetSelectedRows is cached, so in multi-select the reported
            // item is the first selected row; an empty selection caches null.
            var l = GetSelectedRows();
            if (l.Any())
            {
                object o = GetRow(l[0]);
                if (_selectedObject != o)
                {
                    _selectedObject = o;
                }
            }
            else
            {
                _selectedObject = null;
            }
        }

        private object _selectedObject;

        public event GridViewSelectedItemsChangedEventHandler SelectedItemChanged = delegate { };
        /// <summary>
        /// The getter re-reads the grid's selection on every access, so it never returns a stale
        /// cached value.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                UpdateSelectedItem();
                return _selectedObject;
            }
            set
            {
                int? i = FindRowHandleForItem(value);
                // In multi-select a found row is added with SelectRow without clearing the rows
                // already selected, and a missing item clears the whole selection. In
                // single-select a found row gets focus, and a missing item unselects the
                // previously focused row while leaving focus where it was.
                if (IsMultiSelect)
                {
                    if (i.HasValue)
                    {
                        SelectRow(i.Value);
                    }
                    else
                    {
                        ClearSelection();
                    }
                }
                else
                {
                    int lastRow = FocusedRowHandle;
                    if (i.HasValue)
                    {
                        FocusedRowHandle = i.Value;
                    }
                    else
                    {
                        UnselectRow(lastRow);
                    }
                }
            }
        }

        private void CustomGridView_DataSourceChanged(object sender, EventArgs e)
        {
            // Runs over the columns of the new source: numeric columns are aligned Near, and
            // DateTime and nullable DateTime columns use the "g" general short date-time pattern.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in Columns)
            {
                if (SnMath.IsNumeric(col.ColumnType))
                {
                    col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                }
                if (col.ColumnType == typeof(DateTime?) ||
                     col.ColumnType == typeof(DateTime))
                {
                    col.DisplayFormat.FormatString = "g";
                }

                // Bool columns are shown through CustomBoolToStringFormatter, and their filters
                // work on display text so filter lists show the formatted strings rather than raw
                // true/false.
                if (col.ColumnType == typeof(bool))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    col.DisplayFormat.FormatString = "yn";
                    col.DisplayFormat.Format = new CustomBoolToStringFormatter();
                    col.FilterMode = ColumnFilterMode.DisplayText;
                }
            }

            // A new source resets the row-click flag and shows the headers again, even when
            // ShowEmptyText is still true.
            _isRowSelected = false;
            OptionsView.ShowColumnHeaders = true;
            
        }

        private void CustomGridView_MouseDown(object sender, MouseEventArgs e)
        {
            var v = sender as GridView;
            var hInfo = v.CalcHitInfo(e.Location);
            // Clicking a cell turns off focused-cell highlighting and any other hit turns it back
            // on; the focus rectangle switches to cell focus on cell clicks and is not switched
            // back here.
            v.OptionsSelection.EnableAppearanceFocusedCell = hInfo.HitTest != GridHitTest.RowCell;

            if (hInfo.HitTest == GridHitTest.RowCell)
            {
                v.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            }
        }

        /// <summary>
        /// This has to be overridden because we want the specific grid types to be able to call
        /// the same named settings.
        /// </summary>
        protected override string ViewName => "CustomGridView";

        protected override DevExpress.XtraGrid.Controls.FindControl CreateFindPanel(object findPanelProperties)
        {
            // Stores the panel in FindControl, which every pass-through property below depends on,
            // and hooks its refresh and text-changed notifications.
            FindControl = new SnGridFindControl(this,findPanelProperties);
            FindControl.RefreshDataRequested += FindControl_RefreshDataRequested;
            FindControl.FindTextChanged += FindControl_FindTextChanged;
            return FindControl;
        }

        private void FindControl_FindTextChanged(string findString)
        {
            var grid = this.GridControl ;
            if (grid != null)
            {
                // Pushes the same find text into every view of the grid control, so all of its
                // views filter on the same search string.
                foreach (ColumnView view in grid.Views)
                {
                    view.FindFilterText = findString;
                }
            }
        }

        private void FindControl_RefreshDataRequested()
        {
            // Re-raises the find panel's refresh button as this view's RefreshDataRequested.
            RefreshDataRequested();
        }

        private SnGridFindControl FindControl { get; set; }

        public DevExpress.Utils.Menu.DXMenuItem GetItemByStringId(DevExpress.Utils.Menu.DXPopupMenu menu, DevExpress.XtraGrid.Localization.GridStringId id)
        {
            if (menu != null)
            {
                foreach (DevExpress.Utils.Menu.DXMenuItem item in menu.Items)
                {
                    // Matches by caption against the active localizer's text for the id, so the
                    // lookup works whatever language the menu is in. Returns the first match, or
                    // null when the menu is null or nothing matches.
                    if (item.Caption == DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(id))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        private void CustomGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Column-header menus keep all their items except the two listed below, which are
            // hidden when present.
            if (e.MenuType == GridMenuType.Column)
            {
                //These are the text strings that should be removable from the column header's context menu.
                //These sould only be applied when the default Customization form is not used.
                DevExpress.XtraGrid.Localization.GridStringId[] ids =
                {
                    DevExpress.XtraGrid.Localization.GridStringId.MenuColumnMultiColumnSortRemove,
                    DevExpress.XtraGrid.Localization.GridStringId.MenuColumnColumnCustomization,
                };
                foreach (var t in ids)
                {
                    var item = GetItemByStringId(e.Menu, t);
                    if (item != null) { item.Visible = false; }
                }

            }
            else
            {
                // A menu opened on a row cell is replaced with a single "Copy Row" entry, and the
                // selected rows are copied to the clipboard as the menu opens. Other menu types
                // are left unchanged.
                if (e.HitInfo.HitTest == GridHitTest.RowCell)
                {
                    e.Menu.Items.Clear();
                    e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Copy Row"));
                    Clipboard.SetDataObject(GetSelectedValues());
                }
            }
        }

        private string GetSelectedValues()
        {
            // Builds tab-separated text: for each selected row, a line of captions and then a line
            // of values. Rows are joined by CRLF, with none after the last.
            if (SelectedRowsCount == 0) { return ""; }
            string s = "";

            //This looks weird, but the items are listed in reverse order when you select them all, then click somewhere in the grid.
            for (int i = SelectedRowsCount - 1; i >= 0; i--)
            {
                int row = GetSelectedRows()[i];
                for (int c = 0; c < VisibleColumns.Count; c++)
                {
                    s += VisibleColumns[c].Caption;
                    if (c != VisibleColumns.Count - 1)
                    {
                        s += "\t";
                    }
                }
                s += "\r\n";

                for (int c = 0; c < VisibleColumns.Count; c++)
                {
                    s += GetRowCellDisplayText(row, VisibleColumns[c]);
                    if (c != VisibleColumns.Count - 1)
                    {
                        s += "\t";
                    }
                }
                if (i != 0) { s += "\r\n"; }
            }
            return s;
        }

        private void CustomGridView_CustomDrawFilterPanel(object sender, CustomDrawObjectEventArgs e)
        {
            // Filter panel text is drawn in red so an active filter stands out.
            e.Appearance.ForeColor = Color.Red;
        }

        private void CustomGridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null)
            {
                // Headers of columns that carry a filter are drawn with red text, matching the red
                // filter panel.
                if (!string.IsNullOrEmpty(e.Column.FilterInfo.FilterString))
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        public void ClearContext()
        {
            (this as GridView).GridControl.DataSource = null;
            ClearColumnsFilter();
        }

        public void CopyGridToClipboard()
        {
            GridViewExtensions.CopyGridToClipboard(this);
        }

        public System.Data.DataRow GetCurrentDataRow()
        {
            try
            {
                // Returns the DataRow behind the focused row, or null when the row is not backed
                // by one. Any exception is logged and null is returned.
                var rowHandle = FocusedRowHandle;
                return GetDataRow(rowHandle);
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                return null;
            }
        }

        public void HideColumnsWhereAllRowsContainValue(object value)
        {
            // A column is hidden when every row from 0 to RowCount-1 holds a value equal to the
            // argument under object.Equals, so passing null hides columns that are entirely null.
            // With zero rows no differing value is found, so every column is hidden.
            var enumerator = Columns.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var column = enumerator.Current as DevExpress.XtraGrid.Columns.GridColumn;
                // Throws when any entry in Columns is not a GridColumn.
                if (column is null) { throw new UnexpectedCaseException("Expected grid to contain all grid columns"); }
                bool hasOneValueFound = false;
                for (int i = 0; i < RowCount; i++)
                {
                    if (!object.Equals(GetRowCellValue(i, column), value))
                    {
                        hasOneValueFound = true;
                        break;
                    }
                }
                column.Visible = hasOneValueFound;
            }
        }

        /// <summary>
        /// Both values are read from the view's current scroll info, so they reflect the layout as
        /// last calculated.
        /// </summary>
        public bool HasHScroll => ScrollInfo.HScrollVisible;
        public bool HasVScroll => ScrollInfo.VScrollVisible;

        public int GetBestFitGridRowHeight(Graphics g)
        {
            int bestFitRowHeight = 0;
            if (ViewInfo != null)
            {
                // One row's height times RowCount, plus the header panel and a 5-pixel margin. For
                // example, 20-pixel rows × 10 rows + a 22-pixel header + 5 gives 227; with no
                // ViewInfo only the header plus 5 is returned.
                var rowViewInfo = ViewInfo.CalcTotalRowHeight(g, 0, 0, 0, 0);
                bestFitRowHeight += rowViewInfo * RowCount;
            }
            return bestFitRowHeight + ColumnPanelRowHeight + 5; // the last number is for scrollbars
        }

        public int GetBestFitGridWidthForVisibleColumns()
        {
            int bestFitRowHeight = 0;
            // Sums the widths of the visible columns and adds 20 for the scrollbar; columns 100
            // and 150 wide give 270.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in VisibleColumns)
            {
                bestFitRowHeight += col.Width;
            }
            return bestFitRowHeight + 20; // the last number is for scrollbars
        }

        public void HideAllColumns()
        {
            // Every column is hidden, but each can still be shown again through the column chooser
            // unless it has been locked out.
            foreach (object oCol in Columns)
            {
                var col = oCol as DevExpress.XtraGrid.Columns.GridColumn;
                col.Visible = false;
            }
        }

        public void RemoveInvisibleColumnsFromColumnChooser()
        {
            //Should be called when a Customization form is not being used.
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in Columns)
            {
                // Locks currently hidden columns out of the column chooser so they cannot be shown
                // again through it.
                if (!c.Visible)
                {
                    c.OptionsColumn.AllowShowHide = false;
                }
            }
        }

        private void CustomGridView_FilterEditorCreated(object sender, FilterControlEventArgs e)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in Columns)
            {
                // Fields for columns that are both hidden and locked out of the chooser are
                // removed from the filter editor, so users cannot build filters on them.
                if (!col.Visible && !col.OptionsColumn.AllowShowHide)
                {
                    var filterColumn = e.FilterControl.FilterColumns[col.FieldName];
                    e.FilterControl.FilterColumns.Remove(filterColumn);
                }
            }
        }

        public void ApplyCustomSortingAndOrGrouping()
        {
            // Does nothing without a GrouperSorter. Otherwise it sorts, rebinds the data source so
            // the grid reads the new order, expands group rows recursively starting from handle
            // -1, and focuses the first row when there is one.
            if (GrouperSorter is null) { return; }
            GrouperSorter.Sort();
            GridControl.RefreshDataSource();
            ExpandGroupRow(-1, true);
            if (RowCount > 0)
            {
                FocusedRowHandle = 0;
            }
        }

        public void RemoveCustomSortingAndOrGrouping()
        {
            // Grouping is cleared even when no GrouperSorter is set; only the custom sort removal
            // depends on one.
            ClearGrouping();
            if (GrouperSorter is null) { return; }
            GrouperSorter.RemoveSort();
        }

        private void CustomGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These three handlers hand cell styling, group-row drawing and column sorting to
            // GrouperSorter when it is set, and leave the grid's default behaviour otherwise.
            if (GrouperSorter is null) { return; }
            GrouperSorter.RowCellStyle(sender, e);
        }

        private void CustomGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            if (GrouperSorter is null) { return; }
            GrouperSorter.CustomDrawGroupRow(sender, e);
        }

        private void CustomGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (GrouperSorter is null) { return; }
            GrouperSorter.CustomColumnSort(sender, e);
        }

        /// <summary>
        /// Null by default; assigning it switches on the custom sorting, styling and group drawing
        /// above.
        /// </summary>
        public ICustomGridGrouperSorter GrouperSorter { get; set; }

        /// <summary>
        /// This and the pass-through properties below do nothing until CreateFindPanel has created
        /// FindControl: getters return null or false, and setter values are dropped rather than
        /// stored for later.
        /// </summary>
        public string RefreshButtonTooltip
        {
            get
            {
                return FindControl?.RefreshButtonTooltip;
            }
            set
            {
                if (FindControl != null) { FindControl.RefreshButtonTooltip = value; }
            }
        }
        public string SearchControlTooltip
        {
            get
            {
                return FindControl?.SearchControlTooltip;
            }
            set
            {
                if (FindControl != null) { FindControl.SearchControlTooltip = value; }
            }
        }

        public Image ActionButtonImage
        {
            get
            {
                return FindControl?.ActionButtonImage;
            }
            set
            {
                if (FindControl != null) { FindControl.ActionButtonImage = value; }
            }
        }

        public bool AllowActionButtonSkinning
        {
            get
            {
                // Reports true when no find panel exists yet, unlike the other boolean
                // pass-throughs, which report false.
                return FindControl?.AllowActionButtonSkinning ?? true;
            }
            set
            {
                if (FindControl != null) { FindControl.AllowActionButtonSkinning = value; }
            }
        }
        public bool AllowsGrouping
        {
            get
            {
                if (FindControl is null) { return false; }
                return FindControl.AllowsGrouping;
            }
            set
            {
                if (FindControl != null) { FindControl.AllowsGrouping = value; }
            }
        }
        public bool HasAction
        {
            get
            {
                if (FindControl is null) { return false; }
                return FindControl.HasAction;
            }
            set
            {
                if (FindControl != null) { FindControl.HasAction = value; }
            }
        }

        public bool AllowsDelete
        {
            get
            {
                if (FindControl is null) { return false; }
                return FindControl.AllowsDelete;
            }
            set
            {
                if (FindControl != null) { FindControl.AllowsDelete = value; }
            }
        }

        public bool AllowsMultiSelect
        {
            get
            {
                if (FindControl is null) { return false; }
                return FindControl.IsMultiSelectContext;
            }
            set
            {
                if (FindControl != null) { FindControl.IsMultiSelectContext = value; }
            }
        }

        public string ActionTooltip
        {
            get
            {
                return FindControl?.ActionTooltip;
            }
            set
            {
                if (FindControl != null) { FindControl.ActionTooltip = value; }
            }
        }
        public string DeleteTooltip
        {
            get
            {
                return FindControl?.DeleteTooltip;
            }
            set
            {
                if (FindControl != null) { FindControl.DeleteTooltip = value; }
            }
        }
        public string GroupingTooltip
        {
            get
            {
                return FindControl?.GroupingTooltip;
            }
            set
            {
                if (FindControl != null) { FindControl.GroupingTooltip = value; }
            }
        }

        /// <summary>
        /// Set only by DoGrouping.
        /// </summary>
        public bool IsGrouped { get; private set; }

        public bool ActionButtonEnabled
        {
            get
            {
                return FindControl != null && FindControl.ActionButtonEnabled;
            }
            set
            {
                if (FindControl != null) { FindControl.ActionButtonEnabled = value; }
            }
        }

        public void FocusFindEdit()
        {
            // Focuses the find panel and then its edit box; does nothing when the panel has not
            // been created.
            if (FindPanel != null)
            {
                FindPanel.Focus();
                FindPanel.FocusFindEdit();
            }
        }

        protected override void OnPopulateColumns()
        {
            base.OnPopulateColumns();
            // Raised after the base has created the columns, so subscribers can configure them
            // before they are used.
            ColumnsPopulated();
        }

        public event System.Action ColumnsPopulated = delegate { };
    }

    public class CustomNoToolTipsCarouselLayoutView : LayoutView
    {
        /// <summary>
        /// Must equal the registrator's ViewName below, because the grid control resolves views by
        /// this string.
        /// </summary>
        internal const string MyLayoutViewName = "CustomLayoutView";

        public CustomNoToolTipsCarouselLayoutView() { }
        public CustomNoToolTipsCarouselLayoutView(DevExpress.XtraGrid.GridControl grid)
            : base(grid)
        {
        }

        protected override string ViewName => MyLayoutViewName;

        #region Hides the Tool tips. 
        /// <summary>
        /// Have to call the overridden method to provide tool tips as desired, but in this case
        /// I wanted the header to show the tool tips for the column names, and when not needed,
        /// the tool tips might overlay the current row and might not be all.
        /// </summary>
        protected override DevExpress.Utils.ToolTipControlInfo GetToolTipObjectInfo(Point pt)
        {

            // In carousel mode, no tooltip is shown outside a card; in other modes, or inside a
            // card, the base tooltip is used.
            var viewInfo = ViewInfo.CalcHitInfo(pt);
            if (ViewInfo.ViewMode == LayoutViewMode.Carousel && !viewInfo.InCard)
            {
                return null;
            }
            else
            {
                return base.GetToolTipObjectInfo(pt);
            }
        }

        #endregion
    }

    /// <summary>
    /// Registers the carousel layout view with the grid control under "CustomLayoutView" and
    /// creates it for the control.
    /// </summary>
    public class CustomNoToolTipsCarouselLayoutViewInfoRegister : LayoutViewInfoRegistrator
    {
        public CustomNoToolTipsCarouselLayoutViewInfoRegister()
        {

        }

        public override string ViewName => "CustomLayoutView";

        public override BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new CustomNoToolTipsCarouselLayoutView(grid);
        }
    }

    public class CustomGridControl : DevExpress.XtraGrid.GridControl
    {
        public bool ReverseScrollWheel { get; set; }
        public string ExpandColumnCaption { get; set; } = string.Empty;

        /// <summary>
        /// True for any caption other than the empty string, including null.
        /// </summary>
        public bool HasCustomExpandColumn => ExpandColumnCaption != string.Empty;

        protected override BaseView CreateDefaultView()
        {
            // Resolves through the registrator added in RegisterAvailableViewsCore, so the name
            // must match CustomGridViewInfoRegistrator.ViewName.
            return CreateView("CustomGridView");
        }

        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            // The base views stay registered; the two custom views are added alongside them.
            collection.Add(new CustomGridViewInfoRegistrator());
            collection.Add(new CustomNoToolTipsCarouselLayoutViewInfoRegister());
        }

        protected override void OnMouseWheelCore(MouseEventArgs ev)
        {
            if (this.ReverseScrollWheel)
            {
                // Reverses scrolling by negating Delta, so one notch of +120 is handled as -120;
                // everything else about the event is kept.
                var e = new MouseEventArgs(ev.Button, ev.Clicks, ev.X, ev.Y, -ev.Delta);
                base.OnMouseWheelCore(e);
            }
            else
            {
                base.OnMouseWheelCore(ev);
            }
        }
    }

    /// <summary>
    /// Adds nothing to the base grid view info.
    /// </summary>
    class CustomGridViewInfo : GridViewInfo
    {
        public CustomGridViewInfo(GridView view) : base(view) { }
    }

    /// <summary>
    /// Maps the name "CustomGridView" to the custom view, its view info and its painter, which the
    /// grid control uses when it builds the default view.
    /// </summary>
    public class CustomGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName => "CustomGridView";

        public override BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new CustomGridView(grid as CustomGridControl);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new CustomGridViewInfo(view as GridView);
        }

        public override BaseViewPainter CreatePainter(BaseView view)
        {
            return new CustomGridPainter(view as CustomGridView);
        }
    }

    /// <summary>
    /// Draws exactly as the base grid painter does.
    /// </summary>
    public class CustomGridPainter : DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter
    {
        public CustomGridPainter(GridView view) : base(view)
        {
        }
    }
}
