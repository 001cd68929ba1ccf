/*
 * Shows a master grid whose rows expand into detail grids, with every grid driven by a view model
 * obtained through a DevExpress MVVM context. The constructor gets the view model and registers
 * this control as a service. It then binds grid data, column definitions and context-menu
 * definitions, so each change in the view model rebuilds columns or menus here. Master-row events
 * ask the view model for each row's detail items, and draw and style handlers color boolean-like
 * columns and highlight the row that matches the selected main or detail item. Focus moving
 * between the main view and detail views becomes SelectedMainItem or SelectedDetailItem updates,
 * and a short timer hands focus back to a detail view after mouse-wheel scrolling.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.IncuCyte.Win.Controls.Main;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ColumnDefinition = Solletra.IncuCyte.Client.Mvvm.ViewModels.Common.ColumnDefinition;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    /// <summary>
    /// The control is both the find control's content context and the
    /// IUpdateCustomGridWithDetailGrid service, and it reports no-op or fixed values for the
    /// find-control features it does not use.
    /// </summary>
    [ViewType("Common.CustomGridWithDetailGrid")]
    public class CustomGridWithDetailGridView : CustomGridWithDetailGridViewBase, ISnGridFindControlContentContext, IUpdateCustomGridWithDetailGrid
    {
        /// <summary>
        /// Detail-template columns built from definitions flagged as error columns.
        /// DetailGridView_CustomDrawCell matches them by Name, and DetailGridView_RowCellStyle
        /// matches them by reference.
        /// </summary>
        private readonly List<GridColumn> _detailErrorColumns = new List<GridColumn>();
        /// <summary>
        /// Main-view columns built from error-flagged definitions. The main draw handler paints
        /// them red or green, and the main style handler leaves them alone.
        /// </summary>
        private readonly List<GridColumn> _mainErrorColumns = new List<GridColumn>();

        /// <summary>
        /// Detail-template columns that use the shared check editor. DetailGridView_RowCellStyle
        /// skips them so the focused-row colors are not applied.
        /// </summary>
        private readonly List<GridColumn> _detailCheckboxColumns = new List<GridColumn>();
        /// <summary>
        /// Main-view checkbox columns. The main draw handler colors them like the other boolean
        /// columns.
        /// </summary>
        private readonly List<GridColumn> _mainCheckboxColumns = new List<GridColumn>();

        /// <summary>
        /// Detail-template yes/no columns. Their bool values are drawn as "Yes" or "No" text.
        /// </summary>
        private readonly List<GridColumn> _detailYesNoColumns = new List<GridColumn>();
        /// <summary>
        /// Main-view yes/no columns. They are colored with the non-error rule: green for true,
        /// black for false.
        /// </summary>
        private readonly List<GridColumn> _mainYesNoColumns = new List<GridColumn>();
        
        /// <summary>
        /// The detail view that should get focus back or be laid out again. It is set when the
        /// mouse wheel pulls focus from a detail view, or when the main view gains focus without a
        /// data row. The timer tick and the focus handlers clear it.
        /// </summary>
        private GridView _previousDetailView;
        /// <summary>
        /// Non-null only between a wheel event on a focused detail view and the next tick. While it
        /// is set, FocusedViewChanged restarts it instead of processing focus, and
        /// FocusedRowChanged leaves the remembered view alone.
        /// </summary>
        private Timer _scrollTimer;
        /// <summary>
        /// Index of the table-layout row that holds the search group. In InitializeComponent it is
        /// the first row, which is 50 pixels high and absolute.
        /// </summary>
        private readonly int _searchRowIndex = 0;

        /// <summary>
        /// Every view registered with the grid control, without duplicates. It is used to show,
        /// hide or close column choosers and to lay detail views out again after a detail selection
        /// changes.
        /// </summary>
        private List<GridView> _detailViews = new List<GridView>();
        /// <summary>
        /// Height of the search row, in pixels, while search is enabled. It matches the designer's
        /// first row definition.
        /// </summary>
        private readonly double _searchRowHeight = 50;
        /// <summary>
        /// The customization form of the first detail view that opened one. While it is set, any
        /// other detail view's form is closed as soon as it is shown.
        /// </summary>
        private CustomizationForm _detailColumnChooser;

        private System.ComponentModel.IContainer components;
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Template view for the "Detail" relation in the level tree. The grid creates per-row
        /// detail views from it, and those arrive through ViewRegistered.
        /// </summary>
        private CustomMainGridView _detailGridView;
        /// <summary>
        /// Designer column on the detail template. ClearDetailViewColumns removes it along with all
        /// other detail columns once definitions arrive.
        /// </summary>
        private GridColumn _addMoreColumn;
        private CustomMainGridView _mainGridView;
        /// <summary>
        /// Always shown first. CustomDrawExpanderColumn paints it, and a single left click on
        /// visible index 0 toggles the row's detail.
        /// </summary>
        private GridColumn _expanderColumn;
        /// <summary>
        /// The grid that hosts the main view and all detail views. The find control's search box
        /// uses it as its client.
        /// </summary>
        public GridControl _mainGridControl;
        private SnLayoutControl _mainLayoutControl;
        private LayoutControlGroup _rootControlGroup;
        private LayoutControlGroup _searchControlGroup;
        private LayoutControlItem _gridLayoutControlItem;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private PopupMenu _contextMenuMainGrid;
        private BarManager _barManagerMainGrid;
        private PopupMenu _contextMenuDetailGrid;
        private BarManager _barManagerDetailGrid;
        /// <summary>
        /// Unbound boolean column. Its values are read from and written to the view model's
        /// MainItemsSelectedFromColumn collection instead of the row objects.
        /// </summary>
        private GridColumn _selectColumn;
        /// <summary>
        /// Check editor shared by the select column and by every column built from a checkbox
        /// definition.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private SnGridFindControlContent _findControl;
        private LayoutControlItem _findControlLayoutItem;

        /// <summary>
        /// Uses _mvvmContext and other designer fields, which only InitializeComponent creates, so
        /// those must exist before this body runs. The view model has to be fetched before the
        /// service registrations, because the second registration uses its key.
        /// </summary>
        public CustomGridWithDetailGridView()
        {
            ViewModel = _mvvmContext.GetViewModel<CustomGridWithDetailGridViewModel>();
            _mvvmContext.RegisterService(this);
            // Registers this control a second time, under a key the view model supplies, as the
            // IUpdateCustomGridWithDetailGrid implementation.
            _mvvmContext.RegisterService(ViewModel.CustomGridUpdateServiceKey, this);
            InitializeStyles();
            var fluentApi = _mvvmContext.OfType<CustomGridWithDetailGridViewModel>();
            InitializeBindings(fluentApi);
            IntializeEventing();
            // The find control takes this class's interface members as its settings, and its
            // search box filters the main grid control.
            _findControl.LoadContext(this);
            _findControl.SearchControl.Properties.Client = _mainGridControl;
            LoadColumnsMuteable = new Muteable();
        }

        /// <summary>
        /// Bindings copy view-model values straight onto controls. Triggers call methods here that
        /// rebuild columns and menus or repaint whenever the bound property changes.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<CustomGridWithDetailGridViewModel> fluentApi)
        {
            fluentApi.SetBinding(_mainGridControl, g => g.DataSource, vm => vm.DisplayMainGridData);
            fluentApi.SetBinding(_expanderColumn, c => c.Caption, vm => vm.ExpanderColumnName);

            // Maps the boolean to a layout visibility, for example true gives Always and false
            // gives Never. Row sizing is handled separately by the trigger below.
            fluentApi.SetBinding(_searchControlGroup, s => s.Visibility, vm => vm.IsSearchEnabled,
               arg => arg ? LayoutVisibility.Always : LayoutVisibility.Never);

            // IsSearchEnabled has two triggers. One resizes the table row that holds the search
            // group, and the other repaints the control.
            fluentApi.SetTrigger(vm => vm.IsSearchEnabled, arg => { UpdateSearchLayoutControl(arg); });
            fluentApi.SetTrigger(vm => vm.IsRefreshEnabled, arg => { RefreshLayout(); });
            fluentApi.SetTrigger(vm => vm.IsSearchEnabled, arg => { RefreshLayout(); });

            fluentApi.SetBinding(_selectColumn, s => s.Visible, vm => vm.SelectColumnEnabled);

            // New detail data only repaints the grid, because detail lists are fetched per master
            // row on demand in MasterRowGetChildList and MasterRowEmpty.
            fluentApi.SetTrigger(vm => vm.DetailGridData, arg => { RefreshGrid(); });
            fluentApi.SetTrigger(vm => vm.DetailGridColumnDefinitions, arg => { UpdateDetailViewColumns(arg); });
            fluentApi.SetTrigger(vm => vm.MainGridColumnDefinitions, arg => { UpdateMainViewColumns(arg); });

            fluentApi.SetTrigger(vm => vm.DetailContextMenuDefinitions, arg => { UpdateDetailContextMenu(arg); });
            fluentApi.SetTrigger(vm => vm.MainContextMenuDefinitions, arg => { UpdateMainContextMenu(arg); });
        }

        /// <summary>
        /// Wires the main view and the grid control. Handlers for per-row detail views are attached
        /// later in ViewRegistered, because those views are created only when rows expand.
        /// </summary>
        private void IntializeEventing()
        {
            _mainGridControl.ViewRegistered += _mainGridControl_ViewRegistered;
            _mainGridControl.ViewRemoved += _mainGridControl_ViewRemoved;
            _mainGridControl.FocusedViewChanged += _mainGridControl_FocusedViewChanged;
            _mainGridControl.MouseWheel += _mainGridControl_MouseWheel;

            _mainGridView.RowClick += _mainGridView_RowClick;
            _mainGridView.RowCellClick += _mainGridView_RowCellClick;
            _mainGridView.CustomDrawCell += _mainGridView_CustomDrawCell;
            _mainGridView.CustomDrawColumnHeader += _mainGridView_CustomDrawColumnHeader;
            // The four master-row handlers let the view model decide per row whether a detail
            // exists and which list fills it. No relation data is bound up front.
            _mainGridView.MasterRowEmpty += _mainGridView_MasterRowEmpty;
            _mainGridView.MasterRowGetChildList += _mainGridView_MasterRowGetChildList;
            _mainGridView.MasterRowGetRelationName += _mainGridView_MasterRowGetRelationName;
            _mainGridView.MasterRowGetRelationCount += _mainGridView_MasterRowGetRelationCount;

            _mainGridView.FocusedRowChanged += _mainGridView_FocusedRowChanged;
            _mainGridView.CustomDrawFilterPanel += _mainGridView_CustomDrawFilterPanel;
            _mainGridView.RowCellStyle += _mainGridView_RowCellStyle;
            _mainGridView.ColumnFilterChanged += _mainGridView_ColumnFilterChanged;
            _mainGridView.ColumnPositionChanged += _mainGridView_ColumnPositionChanged;
            _mainGridView.CustomUnboundColumnData += _mainGridView_CustomUnboundColumnData;
        }

        private void InitializeStyles()
        {
            _detailGridView.Appearance.Row.Assign(SolletraWinConstants.Grid.Row.Appearance);
            _detailGridView.Appearance.HeaderPanel.Assign(SolletraWinConstants.Grid.HeaderPanel.Appearance);
            _detailGridView.Appearance.HorzLine.BackColor = SolletraWinConstants.Grid.LineColor;
            _detailGridView.Appearance.VertLine.BackColor = SolletraWinConstants.Grid.LineColor;

            _mainGridView.Appearance.Row.Assign(SolletraWinConstants.Grid.Row.Appearance);
            _mainGridView.Appearance.HeaderPanel.Assign(SolletraWinConstants.Grid.HeaderPanel.Appearance);
            _mainGridView.Appearance.HorzLine.BackColor = SolletraWinConstants.Grid.LineColor;
            _mainGridView.Appearance.VertLine.BackColor = SolletraWinConstants.Grid.LineColor;
            // A DetailHeight of int.MaxValue puts no practical cap on a detail view's height, so
            // its rows are not limited to a small scrolled area.
            _detailGridView.DetailHeight = int.MaxValue;
        }

        /// <summary>
        /// Hides the column chooser of every registered view and of the main view. Views without an
        /// open form are skipped by the null checks.
        /// </summary>
        public void HideColumnChooser()
        {
            _detailViews.ForEach((n) => n?.CustomizationForm?.Hide());
            _mainGridView?.CustomizationForm?.Hide();
        }

        /// <summary>
        /// Closes rather than hides the same forms, so their state is not kept for
        /// ReShowColumnChooser.
        /// </summary>
        public void CloseColumnChooser()
        {
            _detailViews.ForEach((n) => n?.CustomizationForm?.Close());
            _mainGridView?.CustomizationForm?.Close();
        }

        /// <summary>
        /// Shows the forms again on every registered view and the main view, wherever a form still
        /// exists.
        /// </summary>
        public void ReShowColumnChooser()
        {
            _detailViews.ForEach((n) => n?.CustomizationForm?.Show());
            _mainGridView?.CustomizationForm?.Show();
        }

        /// <summary>
        /// Fixed answers for the find control. Multi-select, grouping, delete and the action button
        /// report off, and only the refresh and search tooltips carry text.
        /// </summary>
        public bool IsMultiSelectContext => false;
        public bool HasAction => false;
        public string ActionTooltip => string.Empty;
        public string DeleteTooltip => string.Empty;
        public Image CopyButtonImage => null;
        public string CopyButtonTooltip => string.Empty;
        public bool AllowActionButtonSkinning => true;
        public bool AllowsGrouping => false;
        public bool AllowsDelete => false;
        public string GroupingTooltip => string.Empty;
        public Image ActionButtonImage => null;
        public string RefreshButtonTooltip => @"Refresh archives";
        public Image SearchControlTooltipImage => null;
        public string SearchControlTooltip => @"Search Archives";

        /// <summary>
        /// Sets the search row to 50 pixels when search is enabled and 1 pixel when it is not.
        /// Nothing is changed before the table has any row definitions.
        /// </summary>
        private void UpdateSearchLayoutControl(bool enabled)
        {
            if (_rootControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count > 0)
                _rootControlGroup.OptionsTableLayoutGroup.RowDefinitions[_searchRowIndex].Height = (enabled ? _searchRowHeight : 1);
        }

        private void RefreshGrid()
        {
            _mainGridControl.Invalidate();
        }

        private void RefreshLayout()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Rebuilds the detail menu from scratch. Each item's Id is the definition's Index, so the
        /// click handler hands that index back to the view model. For example, definitions with
        /// Index 3 and 7 become _detailMenuItem0 and _detailMenuItem1, and clicking the second
        /// calls DetailGridContextMenuClick(7).
        /// </summary>
        private void UpdateDetailContextMenu(List<ContextMenuDefinition> defs)
        {
            // Removes old items from both the bar manager and the popup's links before new ones
            // are added, so items do not pile up across definition changes.
            _barManagerDetailGrid.Items.Clear();
            _contextMenuDetailGrid.LinksPersistInfo.Clear();

            var items = new List<BarButtonItem>();
            var persistInfos = new List<LinkPersistInfo>();

            int index = 0;
            foreach (var def in defs)
            {
                // Detail items get a caption but no Glyph, unlike the main-menu items below.
                var item = new BarButtonItem()
                {
                    Id = def.Index,
                    Caption = def.Caption,
                    Name = $"_detailMenuItem{index}"

                };
                item.ItemClick += DetailItem_ItemClick;
                items.Add(item);
                persistInfos.Add(new LinkPersistInfo(item));
                index++;
            }
            _barManagerDetailGrid.Items.AddRange(items.ToArray());
            _contextMenuDetailGrid.LinksPersistInfo.AddRange(persistInfos.ToArray());
            _barManagerDetailGrid.SetMenuAppearances();
        }

        private void DetailItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewModel.DetailGridContextMenuClick(e.Item.Id);
        }

        /// <summary>
        /// Works the same way as the detail menu but also copies each definition's Glyph. The popup
        /// links are added before the bar-manager items here.
        /// </summary>
        private void UpdateMainContextMenu(List<ContextMenuDefinition> defs)
        {
            _barManagerMainGrid.Items.Clear();
            _contextMenuMainGrid.LinksPersistInfo.Clear();

            var items = new List<BarButtonItem>();
            var persistInfos = new List<LinkPersistInfo>();

            int index = 0;
            foreach (var def in defs)
            {
                var item = new BarButtonItem()
                {
                    Id = def.Index,
                    Caption = def.Caption,
                    Name = $"_mainMenuItem{index}",
                    Glyph = def.Glyph
                };
                item.ItemClick += MainItem_ItemClick;
                items.Add(item);
                persistInfos.Add(new LinkPersistInfo(item));
                index++;
            }
            _contextMenuMainGrid.LinksPersistInfo.AddRange(persistInfos.ToArray());

            _barManagerMainGrid.Items.AddRange(items.ToArray());
            _barManagerMainGrid.SetMenuAppearances();
        }

        private void MainItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewModel.MainGridContextMenuClick(e.Item.Id);
        }

        /// <summary>
        /// Replaces every main-view column except the expander and select columns. It records which
        /// new columns are checkbox, yes/no or error columns, then applies detail visibility from
        /// the view model and centers every header text.
        /// </summary>
        private void UpdateMainViewColumns(List<ColumnDefinition> cols)
        {
            var columns = new List<GridColumn>();
            ClearMainViewColumns();
            foreach (var col in cols)
            {
                var gridCol = CreateColumn(col);

                if (col.CheckboxColumn)
                {
                    _mainCheckboxColumns.Add(gridCol);
                }
                if (col.YesNoColumn)
                {
                    _mainYesNoColumns.Add(gridCol);
                }
                if (col.ErrorColumn)
                {
                    _mainErrorColumns.Add(gridCol);
                }
                columns.Add(gridCol);
            }
            columns.ForEach((n) => _mainGridView.Columns.Add(n));
            // Expander visibility and master-view mode follow HasDetailGrid as it stands when the
            // columns arrive.
            UpdateDetailGridVisibility(ViewModel.HasDetailGrid);

            // Runs over all columns, including the expander and select columns kept from the
            // designer.
            for (int i = 0; i < _mainGridView.Columns.Count; i++)
            {
                var column = _mainGridView.Columns[i];
                column.AppearanceHeader.Options.UseTextOptions = true;
                column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            }
        }

        private void UpdateDetailGridVisibility(bool visible)
        {
            _expanderColumn.Visible = visible;
            _mainGridView.OptionsDetail.EnableMasterViewMode = visible;
        }

        /// <summary>
        /// Rebuilds the detail template's columns from the definitions. Per-row detail views
        /// created from the template afterwards use these columns.
        /// </summary>
        private void UpdateDetailViewColumns(List<ColumnDefinition> cols)
        {
            var columns = new List<GridColumn>();
            ClearDetailViewColumns();
            foreach (var col in cols)
            {
                var gridCol = CreateColumn(col);

                if (col.CheckboxColumn)
                {
                    _detailCheckboxColumns.Add(gridCol);
                }
                if (col.YesNoColumn)
                {
                    _detailYesNoColumns.Add(gridCol);
                }
                if (col.ErrorColumn)
                {
                    _detailErrorColumns.Add(gridCol);
                }
                columns.Add(gridCol);
            }
            columns.ForEach((n) => _detailGridView.Columns.Add(n));
            UpdateDetailGridVisibility(ViewModel.HasDetailGrid);
            // Each time detail columns arrive, the main view's select column is made editable, so
            // its checkboxes can be toggled.
            _selectColumn.OptionsColumn.AllowEdit = true;

            for (int i = 0; i < _detailGridView.Columns.Count; i++)
            {
                var column = _detailGridView.Columns[i];
                column.AppearanceHeader.Options.UseTextOptions = true;
                column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            }
        }

        /// <summary>
        /// Only the error and checkbox lists are emptied here, before the columns are removed.
        /// </summary>
        private void ClearMainViewColumns()
        {
            _mainErrorColumns.Clear();
            _mainCheckboxColumns.Clear();
            // Walks backwards so that removing a column does not shift the indexes still to be
            // visited. The expander and select columns are kept.
            for (int i = _mainGridView.Columns.Count - 1; i >= 0; i--)
            {
                var column = _mainGridView.Columns[i];
                if (column != _expanderColumn && column != _selectColumn)
                {
                    _mainGridView.Columns.Remove(column);
                }
            }
            // Puts the expander back at visible index 0, which is where RowCellClick expects it
            // when toggling expansion.
            _expanderColumn.VisibleIndex = 0;
        }

        /// <summary>
        /// Clears every detail-template column, the designer's _addMoreColumn included. The error
        /// and checkbox lists are emptied at the same time.
        /// </summary>
        private void ClearDetailViewColumns()
        {
            _detailErrorColumns.Clear();
            _detailCheckboxColumns.Clear();
            _detailGridView.Columns.Clear();
        }

        /// <summary>
        /// Builds one column from a definition. The column's Name is "_column" plus the
        /// definition's Name, and detail draw handling matches columns by that Name, so two
        /// definitions with the same Name are treated alike.
        /// </summary>
        private GridColumn CreateColumn(ColumnDefinition def)
        {
            var column = new GridColumn();
            column.AppearanceHeader.BackColor = Color.FromArgb(247, 247, 247);
            column.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F,
                FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            column.AppearanceHeader.Options.UseBackColor = true;
            column.AppearanceHeader.Options.UseFont = true;
            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            column.Caption = def.Name;
            column.FieldName = def.FieldName;
            column.Name = "_column" + def.Name;
            column.VisibleIndex = def.Index;
            column.Visible = def.Visible;
            // A width of -1 means use the default. For example, Width -1 gives a 50-pixel column,
            // and Width 120 gives 120 pixels.
            column.Width = def.Width == -1 ? 50 : def.Width;
            column.OptionsColumn.AllowEdit = def.Editable;
            if (def.DateColumn)
                column.SetGridViewColumnForDates();

            if (def.CheckboxColumn)
            {
                column.ColumnEdit = repositoryItemCheckEdit1;
            }
            // This runs after the checkbox branch, so a definition flagged as both checkbox and
            // error or yes/no ends up with the text editor. The "yn" format goes through
            // CustomBoolToStringFormatter. Filtering uses the display text, so the auto-filter row
            // matches what is shown rather than the raw bool.
            if (def.ErrorColumn || def.YesNoColumn)
            {
                column.ColumnEdit = new RepositoryItemTextEdit();
                column.ColumnEdit.AllowHtmlDraw = DefaultBoolean.True;
                column.DisplayFormat.FormatType = FormatType.Custom;
                column.DisplayFormat.FormatString = "yn";
                column.DisplayFormat.Format = new CustomBoolToStringFormatter();
                column.FilterMode = ColumnFilterMode.DisplayText;
            }
            return column;
        }

        /// <summary>
        /// Loads both saved layouts inside a Mute on LoadColumnsMuteable. The column-position
        /// handlers return early whenever IsMuted is set, so positions applied during the load are
        /// not saved straight back.
        /// </summary>
        public void LoadColumnLayout()
        {
            using (new Solletra.FlowControl.Mute(LoadColumnsMuteable))
            {
                LoadColumnLayout(_mainGridView, ViewModel.MainGridUserPreferenceKey);
                LoadColumnLayout(_detailGridView, ViewModel.DetailGridUserPreferenceKey);
            }
        }

        /// <summary>
        /// With no preference key nothing is loaded. The process breaks into the debugger only when
        /// one is attached.
        /// </summary>
        private void LoadColumnLayout(Solletra.IncuCyte.Win.Controls.Main.CustomMainGridView view, string key)
        {
            if (key != null)
                view.LoadColumnLayout(key, ViewModel.UserPrefs);
            else
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
            }
        }

        /// <summary>
        /// Ignores negative handles, such as the auto-filter row, and all clicks while the main
        /// grid is not the selected grid. A single right click opens the menu at the click point in
        /// screen coordinates, and a left double click goes to the view model.
        /// </summary>
        private void _mainGridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0 || !ViewModel.IsMainGridSelected)
            {
                return;
            }

            if (e.Clicks == 1 && e.Button == MouseButtons.Right)
            {
                _contextMenuMainGrid.ShowPopup(_barManagerMainGrid, _mainGridView.GridControl.PointToScreen(e.Location));
            }
            else if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                ViewModel.DoMainGridDoubleClick();
            }
        }

        /// <summary>
        /// Finds the first main-menu item whose Caption equals the name and enables or disables it.
        /// It returns false when no caption matches, and later items with the same caption stay
        /// unchanged.
        /// </summary>
        bool IUpdateCustomGridWithDetailGrid.UpdateMainContextMenuItemAvailable(string name, bool available)
        {
            for (int i = 0; i < _barManagerMainGrid.Items.Count; i++)
            {
                if (_barManagerMainGrid.Items[i].Caption == name)
                {
                    _barManagerMainGrid.Items[i].Enabled = available;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only a single left click on a data row in the first visible column, which is the
        /// expander, toggles that row's detail. Clicks elsewhere fall through to the grid's default
        /// handling.
        /// </summary>
        private void _mainGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }
            var val = e.CellValue;
            var row = _mainGridView.GetRow(e.RowHandle);
            if (e.RowHandle < 0 || e.Column.VisibleIndex != 0)
            {
                return;
            }
            if (_mainGridView.GetMasterRowExpanded(e.RowHandle))
            {
                _mainGridView.CollapseMasterRow(e.RowHandle);
            }
            else
            {
                _mainGridView.ExpandMasterRow(e.RowHandle);
            }
        }

        /// <summary>
        /// The auto-filter row shows the raw filter value as text. The expander is fully
        /// custom-painted, and only the boolean-role columns get the colored drawing.
        /// </summary>
        private void _mainGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle == GridControl.AutoFilterRowHandle)
            {
                e.DisplayText = e.Column.FilterInfo.Value?.ToString();
                return;
            }

            if (e.Column == _expanderColumn)
            {
                CustomDrawExpanderColumn(e);
                return;
            }

            // Membership checks are by reference, which works for main columns because they are
            // the objects created in UpdateMainViewColumns.
            bool isErrorColumn = _mainErrorColumns.Contains(e.Column);
            bool isMainChannelColumn = _mainCheckboxColumns.Contains(e.Column) || _mainYesNoColumns.Contains(e.Column);

            var boolColumn = isMainChannelColumn || isErrorColumn;
            if (boolColumn)
            {
                CustomDrawMainChannelColumn(e, isErrorColumn);
            }
        }

        /// <summary>
        /// Paints the expander cell. The background uses the focused-row color when the row is the
        /// view model's selected main item. An arrow is drawn only when the row is not empty and
        /// the view model has detail items for its ID.
        /// </summary>
        private void CustomDrawExpanderColumn(RowCellCustomDrawEventArgs e)
        {
            var containsSelectedMainItem = false;
            var containsClassificationEvent = false;

            if (e.RowHandle >= 0)
            {
                var mainRow = ViewModel.GetMainObjectID(_mainGridView.GetRow(e.RowHandle));
                if (ViewModel.IsMainGridSelected)
                {
                    var selectedMainItem = ViewModel.GetMainObjectID(ViewModel.SelectedMainItem);
                    containsSelectedMainItem = mainRow == selectedMainItem;
                }
                var detailItems = ViewModel.GetDetailGridItemsFromMainID(mainRow);
                containsClassificationEvent = detailItems.Count > 0;
            }

            var cellInfo = e.Cell as GridCellInfo;
            // Clearing CellButtonRect removes the grid's own expand button from this cell, leaving
            // only the custom arrow.
            cellInfo.CellButtonRect = Rectangle.Empty;
            using (var backBrush = new SolidBrush(containsSelectedMainItem ? SolletraWinConstants.Grid.FocusedRow.BackColor : SolletraWinConstants.Grid.Row.BackColor))
                e.Graphics.FillRectangle(backBrush, cellInfo.Bounds);
            if (!_mainGridView.IsMasterRowEmpty(e.RowHandle) && containsClassificationEvent)
            {
                var expanded = _mainGridView.GetMasterRowExpanded(cellInfo.RowHandle);
                // The image differs between expanded and collapsed states.
                var img = expanded ? Resources.Next_16x16_NoCircle : Resources.Forward_16x16_NoCircle;
                // The arrow is tinted with the opposite color to the fill: a selected row gets the
                // normal row color and any other row gets the focused color.
                var esBkg = containsSelectedMainItem ? SolletraWinConstants.Grid.Row.BackColor : SolletraWinConstants.Grid.FocusedRow.BackColor;
                // Works on a copy of the resource image and disposes both the copy and the
                // recolored bitmap once drawing is done.
                var copy = new System.Drawing.Bitmap(img);
                var bmp = copy.ChangeColor(esBkg);
                var pt = cellInfo.Bounds.Center();
                pt.Offset(-bmp.Width / 2, -bmp.Height / 2);
                e.Graphics.DrawImageUnscaled(bmp, pt);
                copy.Dispose();
                bmp.Dispose();
            }
        }

        /// <summary>
        /// False is always black. True is red for an error column and green for any other boolean
        /// column.
        /// </summary>
        private Color GetTextColorForBooleanString(bool value, bool isErrorColumn)
        {
            if (value == false)
            {
                return Color.Black;
            }
            return isErrorColumn ? Color.Red : Color.Green;
        }

        /// <summary>
        /// Accepts a real bool or text that bool.TryParse reads, which is case-insensitive "true"
        /// or "false". For example, "True" in an error column is drawn bold red, and a null or
        /// "maybe" value keeps the default look.
        /// </summary>
        private void CustomDrawMainChannelColumn(RowCellCustomDrawEventArgs e, bool isErrorColumn = false)
        {
            if (e.CellValue is bool)
            {
                bool value = (bool)e.CellValue;
                e.Appearance.ForeColor = GetTextColorForBooleanString(value, isErrorColumn);
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
            else
            {
                if (bool.TryParse(e.CellValue?.ToString(), out bool value))
                {
                    e.Appearance.ForeColor = GetTextColorForBooleanString(value, isErrorColumn);
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }

            // These columns are skipped by the main style handler, so the selected-row background
            // is applied here instead.
            if (e.RowHandle >= 0 && ViewModel.IsMainGridSelected)
            {
                var eventRow = ViewModel.GetMainObjectID(_mainGridView.GetRow(e.RowHandle));
                var selectedClassification = ViewModel.GetMainObjectID(ViewModel.SelectedMainItem);
                if (eventRow == selectedClassification)
                {
                    e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                }
            }
        }

        /// <summary>
        /// A header whose column has a non-empty filter string is drawn in the highlight blue.
        /// </summary>
        private void _mainGridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null && !string.IsNullOrEmpty(e.Column.FilterInfo.FilterString))
            {
                e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
            }
        }

        /// <summary>
        /// Skips int.MinValue handles and missing rows, and makes no decision when the view model
        /// reports no detail grid. Otherwise a row counts as empty when the view model returns no
        /// detail items for its ID.
        /// </summary>
        private void _mainGridView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if (e.RowHandle == int.MinValue)
            {
                return;
            }

            var row = _mainGridView.GetRow(e.RowHandle);
            if (row == null || ViewModel.HasDetailGrid == false)
            {
                return;
            }

            var classificationEventID = ViewModel.GetMainObjectID(_mainGridView.GetRow(e.RowHandle));
            var detailItems = ViewModel.GetDetailGridItemsFromMainID(classificationEventID);
            e.IsEmpty = detailItems.Count == 0;
        }

        /// <summary>
        /// Supplies the detail view's rows straight from the view model, looked up by the main
        /// object's ID, each time the grid asks.
        /// </summary>
        private void _mainGridView_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            if (e.RowHandle == int.MinValue)
            {
                return;
            }

            var row = _mainGridView.GetRow(e.RowHandle);
            if (row == null || ViewModel.HasDetailGrid == false)
            {
                return;
            }

            var mainId = ViewModel.GetMainObjectID(_mainGridView.GetRow(e.RowHandle));
            var detailItems = ViewModel.GetDetailGridItemsFromMainID(mainId);
            e.ChildList = detailItems;
        }

        /// <summary>
        /// Must match the "Detail" relation name of the level-tree node, so the grid uses
        /// _detailGridView as the template.
        /// </summary>
        private void _mainGridView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = @"Detail";
        }

        /// <summary>
        /// For the invalid handle it reports one relation. For a real row it reports 1 when the
        /// view model has detail items and 0 when it has none, and nothing is set when there is no
        /// detail grid.
        /// </summary>
        private void _mainGridView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.RelationCount = 1;
                return;
            }

            var row = _mainGridView.GetRow(e.RowHandle);
            if (row == null || ViewModel.HasDetailGrid == false)
            {
                return;
            }

            var mainId = ViewModel.GetMainObjectID(_mainGridView.GetRow(e.RowHandle));
            var detailItems = ViewModel.GetDetailGridItemsFromMainID(mainId);
            e.RelationCount = detailItems.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// After updating the selected item it relayouts the main view. A remembered detail view is
        /// relayouted and forgotten only when no wheel timer is pending, so the timer can still use
        /// it.
        /// </summary>
        private void _mainGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ProcessMainSelection();

            _mainGridView.LayoutChanged();
            if (_previousDetailView != null && _scrollTimer == null)
            {
                _previousDetailView.LayoutChanged();
                _previousDetailView = null;
            }
        }

        private void _mainGridView_CustomDrawFilterPanel(object sender, CustomDrawObjectEventArgs e)
        {
            e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
        }

        /// <summary>
        /// The auto-filter row gets the plain row color. The expander and boolean-role columns are
        /// skipped because their draw handlers paint them.
        /// </summary>
        private void _mainGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == GridControl.AutoFilterRowHandle)
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.Row.BackColor;
                return;
            }

            if (e.Column == _expanderColumn
                || _mainCheckboxColumns.Contains(e.Column)
                || _mainYesNoColumns.Contains(e.Column)
                || _mainErrorColumns.Contains(e.Column))
            {
                return;
            }

            // While the main grid is selected, only the matching row gets the focused colors and
            // other rows keep what the grid set. While it is not selected, every data row gets the
            // normal colors.
            if (e.RowHandle >= 0)
            {
                if (ViewModel.IsMainGridSelected)
                {
                    string eventID = ViewModel.GetMainObjectID(_mainGridView.GetRow(e.RowHandle));
                    string classificationID = ViewModel.GetMainObjectID(ViewModel.SelectedMainItem);
                    if (eventID == classificationID)
                    {
                        e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                        e.Appearance.ForeColor = SolletraWinConstants.Grid.FocusedRow.ForeColor;
                        return;
                    }
                }
                else
                {
                    e.Appearance.BackColor = SolletraWinConstants.Grid.Row.BackColor;
                    e.Appearance.ForeColor = SolletraWinConstants.Grid.Row.ForeColor;
                }
            }
        }

        private void _mainGridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            UpdateSelection();
        }

        /// <summary>
        /// Runs after a column filter changes. An empty result clears both selected items.
        /// Otherwise the main item's ID is resolved from whichever grid is selected.
        /// </summary>
        private void UpdateSelection()
        {
            if (_mainGridView.RowCount == 0)
            {
                ViewModel.SelectedMainItem = null;
                ViewModel.SelectedDetailItem = null;
                return;
            }

            string id = null;
            if (ViewModel.IsMainGridSelected)
            {
                id = ViewModel.GetMainObjectID(ViewModel.SelectedMainItem);
            }
            else if (ViewModel.IsDetailGridSelected)
            {
                id = ViewModel.GetDetailObjectIDToMainObject(ViewModel.SelectedDetailItem);
            }

            // When no ID resolves, focus goes to the auto-filter row and the first row becomes
            // selected. The FindRow path below is reached only when an ID came back.
            if (string.IsNullOrEmpty(id))
            {
                SetFocusToFirstMainItem();
                return;
            }

            // Looks up SelectedMainItem itself among the filtered rows. When it is missing and a
            // detail item was selected, the main focus is cleared before the first row is taken.
            var item = ViewModel.SelectedMainItem;
            if (item == null)
            {
                SetFocusToFirstMainItem();
                return;
            }
            var row = _mainGridView.FindRow(item);
            if (row == GridControl.InvalidRowHandle)
            {
                if (ViewModel.IsDetailGridSelected)
                {
                    _mainGridView.FocusedRowHandle = GridControl.InvalidRowHandle;
                }
                SetFocusToFirstMainItem();
                return;
            }
            // The item survived the filter, so its row is only scrolled into view and the
            // selection is kept.
            _mainGridView.MakeRowVisible(row);
        }

        private void SetFocusToFirstMainItem()
        {
            _mainGridView.FocusedRowHandle = GridControl.AutoFilterRowHandle; // Doing this to show search panel on load.

            // Row handle 0 is the first data row in the current sort and filter. GetRow returns
            // null when there is none.
            ViewModel.SelectedMainItem = _mainGridView.GetRow(0);
        }

        /// <summary>
        /// The column-position handlers check this and stop while it is muted. It is created at the
        /// end of the constructor.
        /// </summary>
        public Muteable LoadColumnsMuteable { get; private set; }

        /// <summary>
        /// The sender is the moved column, and its view is one of the per-row detail views. Every
        /// detail view saves under the single detail preference key, so they all share one stored
        /// layout.
        /// </summary>
        private void DetailView_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (LoadColumnsMuteable.IsMuted)
                return;

            var column = sender as GridColumn;
            if (column == null)
                return;

            var view = column.View as GridView;
            if (view == null)
                return;

            var key = ViewModel.DetailGridUserPreferenceKey;
            if (key != null)
                view.SaveColumnLayout(key, ViewModel.UserPrefs);
            else
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
            }
        }

        private void _mainGridView_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (LoadColumnsMuteable.IsMuted)
                return;

            var key = ViewModel.MainGridUserPreferenceKey;
            if (key != null)
                _mainGridView.SaveColumnLayout(key, ViewModel.UserPrefs);
            else
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
            }
        }

        /// <summary>
        /// Only the select column is handled. Reading returns whether the row object is in
        /// MainItemsSelectedFromColumn. Writing true adds the row once, and writing false removes
        /// it if it is present.
        /// </summary>
        private void _mainGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != _selectColumn)
            {
                return;
            }

            var row = e.Row;

            if (e.IsGetData)
            {
                e.Value = ViewModel.MainItemsSelectedFromColumn.Contains(row);
            }
            else if (e.IsSetData)
            {
                if (Convert.ToBoolean(e.Value))
                {
                    if (!ViewModel.MainItemsSelectedFromColumn.Contains(row))
                    {
                        ViewModel.MainItemsSelectedFromColumn.Add(row);
                    }
                }
                else
                {
                    if (ViewModel.MainItemsSelectedFromColumn.Contains(row))
                    {
                        ViewModel.MainItemsSelectedFromColumn.Remove(row);
                    }
                }
            }
        }

        /// <summary>
        /// While a wheel timer is pending with a remembered detail view, each focus change only
        /// restarts the countdown. Otherwise the view that lost focus, if it is a detail view, has
        /// its handler removed and its focus and selection cleared. The view that gains focus then
        /// drives main or detail selection.
        /// </summary>
        private void _mainGridControl_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            if (_previousDetailView != null && _scrollTimer != null)
            {
                _scrollTimer.Start();
                return;
            }

            if (e.PreviousView != null && e.PreviousView != _mainGridView) // Stop showing selection the detail grid.
            {
                var oldView = e.PreviousView as GridView;
                // The handler is attached again by ProcessDetailSelection when that view next
                // gains focus.
                oldView.FocusedRowChanged -= DetailGridView_FocusedRowChanged;
                oldView.FocusedRowHandle = GridControl.InvalidRowHandle;
                oldView.ClearSelection();
            }

            if (e.View == _mainGridView) // Grid Selection
            {
                // If the main view has no data row focused, the detail view that was just left is
                // remembered, so a later main row change or detail focus can relayout it.
                if (_mainGridView.FocusedRowHandle >= 0)
                    ProcessMainSelection();
                else
                    _previousDetailView = e.PreviousView as GridView;
            }
            else if (e.View?.IsDetailView ?? false) // Detail Selection
            {
                ProcessDetailSelection(e.View);

                if (_previousDetailView != null)
                {
                    _previousDetailView.LayoutChanged();
                    _previousDetailView = null;
                }
            }

            // Relayouts the view that lost focus so its cleared highlight is repainted.
            e.PreviousView?.LayoutChanged();
        }

        /// <summary>
        /// When a detail view has focus, it is remembered, focus moves to the main view, and a new
        /// 250 ms one-shot timer replaces the old one. FocusedViewChanged starts that timer once it
        /// sees both fields set. Later wheel events stop and restart a running timer, so focus
        /// returns only after 250 ms without wheel movement.
        /// </summary>
        private void _mainGridControl_MouseWheel(object sender, MouseEventArgs e)
        {
            var scrolling = _scrollTimer?.Enabled ?? false;
            _scrollTimer?.Stop();

            if (_mainGridControl.FocusedView?.IsDetailView ?? false) // Check to see if we should be setting default focus to the main grid when using the mouse wheel.
            {
                _previousDetailView = _mainGridControl.FocusedView as GridView;

                if(_scrollTimer != null)
                    _scrollTimer.Tick -= _scrollTimer_Tick;
                _scrollTimer = new Timer()
                {
                    Enabled = false,
                    Interval = 250
                };
                _scrollTimer.Tick += _scrollTimer_Tick;
                _mainGridControl.FocusedView = _mainGridView;
            }

            if (scrolling)
                _scrollTimer?.Start();
        }

        /// <summary>
        /// Called from other threads as well, so it re-posts itself to the UI thread. The
        /// auto-filter row shows a cell focus and leaves the selection unchanged. A data row
        /// becomes SelectedMainItem, and any other handle clears it.
        /// </summary>
        private void ProcessMainSelection()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ProcessMainSelection));
                return;
            }

            if (_mainGridView.FocusedRowHandle == GridControl.AutoFilterRowHandle) //So search buttons get set to default during grid initialize.
            {
                _mainGridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
                _mainGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
                return;
            }
            else
            {
                _mainGridView.FocusRectStyle = DrawFocusRectStyle.None;
                _mainGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            }

            _mainGridControl.FocusedView = _mainGridView;

            if (_mainGridView.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                var item = _mainGridView.GetRow(_mainGridView.FocusedRowHandle);
                if (item != null)
                {
                    ViewModel.SelectedMainItem = item;
                    return;
                }
            }
            ViewModel.SelectedMainItem = null;

        }

        /// <summary>
        /// Single use: it stops itself, unsubscribes and clears both fields before moving focus.
        /// FocusedViewChanged then sees no pending timer and processes the restored detail view
        /// normally instead of restarting the countdown.
        /// </summary>
        private void _scrollTimer_Tick(object sender, EventArgs e)
        {
            _scrollTimer.Stop();
            _scrollTimer.Tick -= _scrollTimer_Tick;

            _scrollTimer = null;

            var prevView = _previousDetailView;
            _previousDetailView = null;

            _mainGridControl.FocusedView = prevView;
        }

        /// <summary>
        /// Each registered view, cast to GridView, gets the detail draw, click, style and
        /// column-chooser handlers. The saved detail layout is loaded onto the _detailGridView
        /// template. ColumnPositionChanged is subscribed last, after that load.
        /// </summary>
        private void _mainGridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            var view = e.View as GridView;
            view.CustomDrawCell += DetailGridView_CustomDrawCell;
            view.RowClick += DetailGridView_RowClick;
            view.RowCellStyle += DetailGridView_RowCellStyle;
            view.ShowCustomizationForm += DetailView_ShowCustomizationForm;
            view.HideCustomizationForm += DetailView_HideCustomizationForm;

            if (!_detailViews.Contains(view))
                _detailViews.Add(view);

            var key = ViewModel.DetailGridUserPreferenceKey;
            if (key != null)
                _detailGridView.LoadColumnLayout(key, ViewModel.UserPrefs);
            else
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
            }

            view.ColumnPositionChanged += DetailView_ColumnPositionChanged;
        }

        /// <summary>
        /// Undoes every subscription made in ViewRegistered and drops the view from the tracked
        /// list.
        /// </summary>
        private void _mainGridControl_ViewRemoved(object sender, ViewOperationEventArgs e)
        {
            var view = e.View as GridView;
            view.CustomDrawCell -= DetailGridView_CustomDrawCell;
            view.RowClick -= DetailGridView_RowClick;
            view.RowCellStyle -= DetailGridView_RowCellStyle;
            view.ShowCustomizationForm -= DetailView_ShowCustomizationForm;
            view.HideCustomizationForm -= DetailView_HideCustomizationForm;

            _detailViews.Remove(view);

            view.ColumnPositionChanged -= DetailView_ColumnPositionChanged;
        }

        /// <summary>
        /// Forgets the remembered detail column chooser once its form no longer has a view, so the
        /// next detail view to open one becomes the remembered chooser.
        /// </summary>
        private void DetailView_HideCustomizationForm(object sender, EventArgs e)
        {
            if (_detailColumnChooser != null && _detailColumnChooser.View == null)
            {
                _detailColumnChooser = null;
            }
        }

        /// <summary>
        /// The first detail view to show a chooser keeps it. Any other detail view's chooser is
        /// closed right away, so at most one detail chooser stays open.
        /// </summary>
        private void DetailView_ShowCustomizationForm(object sender, EventArgs e)
        {
            var view = sender as GridView;
            if (view == null)
                return;

            if (_detailColumnChooser == null)
            {
                _detailColumnChooser = view.CustomizationForm;
            }
            else
            {
                view.CustomizationForm?.Close();
            }
        }
        /// <summary>
        /// Columns are matched by Name rather than by reference, because a per-row detail view's
        /// columns are not the template's column objects. For example, true in an error column
        /// shows bold "Yes" in red, true in a yes/no column shows "Yes" in green, and false shows
        /// "No" in black.
        /// </summary>
        private void DetailGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var view = sender as GridView;

            var isYesNoColumn = _detailYesNoColumns.Where(n => n.Name == e.Column.Name).Select(n => true).FirstOrDefault();
            var isErrorColumn = _detailErrorColumns.Where(n => n.Name == e.Column.Name).Select(n => true).FirstOrDefault();
            if ((isYesNoColumn || isErrorColumn) && e.CellValue is bool)
            {
                var value = (bool)e.CellValue;
                e.DisplayText = value ? (isErrorColumn ? "<b>Yes</b>" : "Yes") : "No";
                e.Appearance.ForeColor = value ? (isErrorColumn ? Color.Red : Color.Green) : Color.Black;
                e.Appearance.Options.UseForeColor = true;
            }

            // The row matching the view model's selected detail item gets the focused background,
            // but only while the detail grid is the selected grid.
            bool focusedRow = e.RowHandle >= 0 && ViewModel.IsDetailGridSelected && view.GetRow(e.RowHandle) == ViewModel.SelectedDetailItem;
            if (focusedRow)
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
            }
        }

        /// <summary>
        /// Works like the main RowClick, but the menu position comes from the clicked detail view's
        /// grid control, and double clicks go to the detail handler.
        /// </summary>
        private void DetailGridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0 || !ViewModel.IsDetailGridSelected)
            {
                return;
            }

            if (e.Clicks == 1 && e.Button == MouseButtons.Right)
            {
                var view = sender as GridView;
                _contextMenuDetailGrid.ShowPopup(_barManagerDetailGrid, view.GridControl.PointToScreen(e.Location));
            }
            else if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                ViewModel.DoDetailGridDoubleClick();
            }
        }

        /// <summary>
        /// Error and checkbox columns are looked up by reference in the template lists. Every other
        /// cell in the selected detail row gets the focused colors.
        /// </summary>
        private void DetailGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (_detailErrorColumns.Contains(e.Column)
                || _detailCheckboxColumns.Contains(e.Column))
            {
                return;
            }

            var view = sender as GridView;

            bool focusedRow = e.RowHandle >= 0 && ViewModel.IsDetailGridSelected && view.GetRow(e.RowHandle) == ViewModel.SelectedDetailItem;
            if (focusedRow)
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                e.Appearance.ForeColor = SolletraWinConstants.Grid.FocusedRow.ForeColor;
            }
        }

        /// <summary>
        /// Updates the selection from the newly focused detail row and relayouts that view so the
        /// highlight moves.
        /// </summary>
        private void DetailGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var view = sender as GridView;
            ProcessDetailSelection(view);
            view.LayoutChanged();
        }

        /// <summary>
        /// Deferred through BeginInvoke on the grid control. Removing and then adding the handler
        /// leaves exactly one FocusedRowChanged subscription on the view. A valid row becomes
        /// SelectedDetailItem, and otherwise it is cleared.
        /// </summary>
        private void ProcessDetailSelection(object sender)
        {
            _mainGridControl.BeginInvoke(new Action(() =>
            {
                var view = sender as GridView;
                view.FocusedRowChanged -= DetailGridView_FocusedRowChanged;
                view.FocusedRowChanged += DetailGridView_FocusedRowChanged;

                if (view.FocusedRowHandle != GridControl.InvalidRowHandle)
                {
                    var item = view.GetRow(view.FocusedRowHandle);
                    if (item != null)
                    {
                        ViewModel.SelectedDetailItem = item;
                        _mainGridView.FocusedRowHandle = GridControl.AutoFilterRowHandle; //Returns the main grid to not having any selection if one of the detail grid's get a selection. This is done so that the focusrowhandle events get triggered.
                        // Every detail view is relayouted, so highlights in other expanded rows
                        // are repainted after the selection moves.
                        _detailViews.ForEach((n) => n.LayoutChanged());
                        return;
                    }
                }
                ViewModel.SelectedDetailItem = null;
                _detailViews.ForEach((n) => n.LayoutChanged());
            }));
        }

        /// <summary>
        /// Left empty. HasAction reports false above.
        /// </summary>
        public void DoAction()
        {
        }

        /// <summary>
        /// Left empty. AllowsGrouping reports false above.
        /// </summary>
        public void DoGrouping(bool group)
        {
        }

        public void DoRefresh()
        {
            ViewModel.DoRefresh();
        }

        /// <summary>
        /// Select-all and select-none have no effect in this view.
        /// </summary>
        public void DoSelectAll()
        {
        }

        public void DoSelectNone()
        {
        }

        /// <summary>
        /// Copies from the main view through the master-detail copy helper.
        /// </summary>
        public void DoCopy()
        {
            Solletra.IncuCyte.Win.Controls.MasterDetailGridCopyHelper.DoCopyToClipboard(_mainGridView);
        }

        public void DoTextChanged(string text)
        {
        }

        /// <summary>
        /// Left empty. AllowsDelete reports false above.
        /// </summary>
        public void DoDelete()
        {
        }

        /// <summary>
        /// The components container owns the MVVM context, both popup menus and both bar managers,
        /// because they were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The root group is a table with a 50-pixel absolute search row at index
        /// 0 and a 100% grid row. The grid's level tree links relation "Detail" to _detailGridView,
        /// and each context menu has its own bar manager with its own dock controls.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            this._detailGridView = new CustomMainGridView();
            this._addMoreColumn = new GridColumn();
            this._mainGridControl = new GridControl();
            this._mainGridView = new CustomMainGridView();
            this._expanderColumn = new GridColumn();
            this._selectColumn = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this._mvvmContext = new MVVMContext(this.components);
            this._mainLayoutControl = new SnLayoutControl();
            this._findControl = new SnGridFindControlContent();
            this._rootControlGroup = new LayoutControlGroup();
            this._searchControlGroup = new LayoutControlGroup();
            this._findControlLayoutItem = new LayoutControlItem();
            this._gridLayoutControlItem = new LayoutControlItem();
            this._contextMenuMainGrid = new PopupMenu(this.components);
            this._barManagerMainGrid = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this._contextMenuDetailGrid = new PopupMenu(this.components);
            this._barManagerDetailGrid = new BarManager(this.components);
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainLayoutControl)).BeginInit();
            this._mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._searchControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._findControlLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenuMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManagerMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenuDetailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManagerDetailGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _detailGridView
            // 
            this._detailGridView.AppearancePrint.Lines.BorderColor = Color.Transparent;
            this._detailGridView.AppearancePrint.Lines.Options.UseBorderColor = true;
            this._detailGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._detailGridView.ColumnPanelRowHeight = 35;
            this._detailGridView.Columns.AddRange(new GridColumn[] {
            this._addMoreColumn});
            this._detailGridView.FocusRectStyle = DrawFocusRectStyle.None;
            this._detailGridView.GridControl = this._mainGridControl;
            this._detailGridView.Name = "_detailGridView";
            this._detailGridView.OptionsCustomization.AllowFilter = false;
            this._detailGridView.OptionsCustomization.AllowGroup = false;
            this._detailGridView.OptionsDetail.ShowDetailTabs = false;
            this._detailGridView.OptionsFilter.AllowFilterEditor = false;
            this._detailGridView.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this._detailGridView.OptionsFind.AllowFindPanel = false;
            this._detailGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._detailGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._detailGridView.OptionsView.ColumnAutoWidth = false;
            this._detailGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this._detailGridView.OptionsView.ShowGroupPanel = false;
            this._detailGridView.OptionsView.ShowIndicator = false;
            this._detailGridView.RowHeight = 30;
            // 
            // _addMoreColumn
            // 
            this._addMoreColumn.AppearanceHeader.BackColor = Color.FromArgb(247, 247, 247);
            this._addMoreColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._addMoreColumn.AppearanceHeader.Options.UseBackColor = true;
            this._addMoreColumn.AppearanceHeader.Options.UseFont = true;
            this._addMoreColumn.Caption = "Add Columns Detail";
            this._addMoreColumn.FieldName = "VesselID";
            this._addMoreColumn.Name = "_addMoreColumn";
            this._addMoreColumn.Visible = true;
            this._addMoreColumn.VisibleIndex = 0;
            this._addMoreColumn.Width = 157;
            // 
            // _mainGridControl
            // 
            this._mainGridControl.Font = new System.Drawing.Font("Arial", 10F);
            gridLevelNode1.LevelTemplate = this._detailGridView;
            gridLevelNode1.RelationName = "Detail";
            this._mainGridControl.LevelTree.Nodes.AddRange(new GridLevelNode[] {
            gridLevelNode1});
            this._mainGridControl.Location = new Point(2, 52);
            this._mainGridControl.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._mainGridControl.MainView = this._mainGridView;
            this._mainGridControl.Margin = new System.Windows.Forms.Padding(0);
            this._mainGridControl.Name = "_mainGridControl";
            this._mainGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this._mainGridControl.Size = new Size(957, 451);
            this._mainGridControl.TabIndex = 39;
            this._mainGridControl.ViewCollection.AddRange(new BaseView[] {
            this._mainGridView,
            this._detailGridView});
            // 
            // _mainGridView
            // 
            this._mainGridView.Appearance.GroupPanel.BorderColor = Color.Transparent;
            this._mainGridView.Appearance.GroupPanel.Options.UseBorderColor = true;
            this._mainGridView.Appearance.HeaderPanel.BackColor = Color.White;
            this._mainGridView.Appearance.HeaderPanel.BorderColor = Color.Transparent;
            this._mainGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this._mainGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this._mainGridView.Appearance.HorzLine.BorderColor = Color.Transparent;
            this._mainGridView.Appearance.HorzLine.Options.UseBorderColor = true;
            this._mainGridView.Appearance.Row.BackColor = Color.White;
            this._mainGridView.Appearance.Row.Options.UseBackColor = true;
            this._mainGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._mainGridView.ColumnPanelRowHeight = 35;
            this._mainGridView.Columns.AddRange(new GridColumn[] {
            this._expanderColumn,
            this._selectColumn});
            this._mainGridView.DetailVerticalIndent = 5;
            this._mainGridView.FocusRectStyle = DrawFocusRectStyle.None;
            this._mainGridView.GridControl = this._mainGridControl;
            this._mainGridView.LevelIndent = 80;
            this._mainGridView.Name = "_mainGridView";
            this._mainGridView.OptionsCustomization.AllowGroup = false;
            this._mainGridView.OptionsDetail.ShowDetailTabs = false;
            this._mainGridView.OptionsFilter.AllowFilterEditor = false;
            this._mainGridView.OptionsFind.AllowFindPanel = false;
            this._mainGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._mainGridView.OptionsView.ColumnAutoWidth = false;
            this._mainGridView.OptionsView.ShowAutoFilterRow = true;
            this._mainGridView.OptionsView.ShowGroupPanel = false;
            this._mainGridView.OptionsView.ShowIndicator = false;
            this._mainGridView.RowHeight = 30;
            // 
            // _expanderColumn
            // 
            this._expanderColumn.AppearanceCell.BackColor = Color.White;
            this._expanderColumn.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this._expanderColumn.AppearanceCell.Options.UseBackColor = true;
            this._expanderColumn.AppearanceCell.Options.UseFont = true;
            this._expanderColumn.AppearanceCell.Options.UseTextOptions = true;
            this._expanderColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this._expanderColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this._expanderColumn.AppearanceHeader.BackColor = Color.FromArgb(247, 247, 247);
            this._expanderColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold);
            this._expanderColumn.AppearanceHeader.Options.UseBackColor = true;
            this._expanderColumn.AppearanceHeader.Options.UseFont = true;
            this._expanderColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._expanderColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this._expanderColumn.Caption = "Expand";
            this._expanderColumn.Name = "_expanderColumn";
            this._expanderColumn.OptionsColumn.AllowEdit = false;
            this._expanderColumn.OptionsColumn.AllowShowHide = false;
            this._expanderColumn.OptionsColumn.ShowInCustomizationForm = false;
            this._expanderColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._expanderColumn.Visible = true;
            this._expanderColumn.VisibleIndex = 0;
            this._expanderColumn.Width = 69;
            // 
            // _selectColumn
            // 
            this._selectColumn.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this._selectColumn.AppearanceCell.Options.UseFont = true;
            this._selectColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold);
            this._selectColumn.AppearanceHeader.Options.UseFont = true;
            this._selectColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._selectColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this._selectColumn.Caption = "Select";
            this._selectColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._selectColumn.FieldName = "_selectColumn";
            this._selectColumn.Name = "_selectColumn";
            this._selectColumn.OptionsColumn.AllowShowHide = false;
            this._selectColumn.OptionsColumn.ShowInCustomizationForm = false;
            this._selectColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this._selectColumn.Visible = true;
            this._selectColumn.VisibleIndex = 1;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(CustomGridWithDetailGridViewModel);
            // 
            // _mainLayoutControl
            // 
            this._mainLayoutControl.AllowCustomization = false;
            this._mainLayoutControl.Controls.Add(this._findControl);
            this._mainLayoutControl.Controls.Add(this._mainGridControl);
            this._mainLayoutControl.Dock = DockStyle.Fill;
            this._mainLayoutControl.Location = new Point(0, 0);
            this._mainLayoutControl.Name = "_mainLayoutControl";
            this._mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1368, 269, 388, 350);
            this._mainLayoutControl.Root = this._rootControlGroup;
            this._mainLayoutControl.Size = new Size(961, 505);
            this._mainLayoutControl.TabIndex = 40;
            this._mainLayoutControl.Text = "snLayoutControl1";
            // 
            // _findControl
            // 
            this._findControl.BackColor = Color.FromArgb(60, 66, 69);
            this._findControl.GroupingTooltip = "Group rows by user";
            this._findControl.Location = new Point(2, 2);
            this._findControl.Name = "_findControl";
            this._findControl.Size = new Size(957, 46);
            this._findControl.TabIndex = 40;
            // 
            // _rootControlGroup
            // 
            this._rootControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this._rootControlGroup.GroupBordersVisible = false;
            this._rootControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._searchControlGroup,
            this._gridLayoutControlItem});
            this._rootControlGroup.LayoutMode = LayoutMode.Table;
            this._rootControlGroup.Location = new Point(0, 0);
            this._rootControlGroup.Name = "_rootControlGroup";
            columnDefinition1.SizeType = SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = SizeType.Percent;
            this._rootControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this._rootControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootControlGroup.Size = new Size(961, 505);
            this._rootControlGroup.TextVisible = false;
            // 
            // _searchControlGroup
            // 
            this._searchControlGroup.AppearanceGroup.BackColor = Color.FromArgb(60, 66, 69);
            this._searchControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._searchControlGroup.GroupBordersVisible = false;
            this._searchControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._findControlLayoutItem});
            this._searchControlGroup.Location = new Point(0, 0);
            this._searchControlGroup.Name = "_searchControlGroup";
            this._searchControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._searchControlGroup.Size = new Size(961, 50);
            this._searchControlGroup.TextVisible = false;
            // 
            // _findControlLayoutItem
            // 
            this._findControlLayoutItem.Control = this._findControl;
            this._findControlLayoutItem.Location = new Point(0, 0);
            this._findControlLayoutItem.Name = "_findControlLayoutItem";
            this._findControlLayoutItem.Size = new Size(961, 50);
            this._findControlLayoutItem.TextSize = new Size(0, 0);
            this._findControlLayoutItem.TextVisible = false;
            // 
            // _gridLayoutControlItem
            // 
            this._gridLayoutControlItem.Control = this._mainGridControl;
            this._gridLayoutControlItem.Location = new Point(0, 50);
            this._gridLayoutControlItem.Name = "_gridLayoutControlItem";
            this._gridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._gridLayoutControlItem.Size = new Size(961, 455);
            this._gridLayoutControlItem.TextSize = new Size(0, 0);
            this._gridLayoutControlItem.TextVisible = false;
            // 
            // _contextMenuMainGrid
            // 
            this._contextMenuMainGrid.Manager = this._barManagerMainGrid;
            this._contextMenuMainGrid.Name = "_contextMenuMainGrid";
            // 
            // _barManagerMainGrid
            // 
            this._barManagerMainGrid.DockControls.Add(this.barDockControlTop);
            this._barManagerMainGrid.DockControls.Add(this.barDockControlBottom);
            this._barManagerMainGrid.DockControls.Add(this.barDockControlLeft);
            this._barManagerMainGrid.DockControls.Add(this.barDockControlRight);
            this._barManagerMainGrid.Form = this;
            this._barManagerMainGrid.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(961, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 505);
            this.barDockControlBottom.Size = new Size(961, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 505);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(961, 0);
            this.barDockControlRight.Size = new Size(0, 505);
            // 
            // _contextMenuDetailGrid
            // 
            this._contextMenuDetailGrid.Manager = this._barManagerDetailGrid;
            this._contextMenuDetailGrid.Name = "_contextMenuDetailGrid";
            // 
            // _barManagerDetailGrid
            // 
            this._barManagerDetailGrid.DockControls.Add(this.barDockControl1);
            this._barManagerDetailGrid.DockControls.Add(this.barDockControl2);
            this._barManagerDetailGrid.DockControls.Add(this.barDockControl3);
            this._barManagerDetailGrid.DockControls.Add(this.barDockControl4);
            this._barManagerDetailGrid.Form = this;
            this._barManagerDetailGrid.MaxItemId = 9;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = DockStyle.Top;
            this.barDockControl1.Location = new Point(0, 0);
            this.barDockControl1.Size = new Size(961, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = DockStyle.Bottom;
            this.barDockControl2.Location = new Point(0, 505);
            this.barDockControl2.Size = new Size(961, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = DockStyle.Left;
            this.barDockControl3.Location = new Point(0, 0);
            this.barDockControl3.Size = new Size(0, 505);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = DockStyle.Right;
            this.barDockControl4.Location = new Point(961, 0);
            this.barDockControl4.Size = new Size(0, 505);
            // 
            // CustomGridWithDetailGridView
            // 
            this.Controls.Add(this._mainLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "CustomGridWithDetailGridView";
            this.Size = new Size(961, 505);
            ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainLayoutControl)).EndInit();
            this._mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._searchControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._findControlLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenuMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManagerMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenuDetailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManagerDetailGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
