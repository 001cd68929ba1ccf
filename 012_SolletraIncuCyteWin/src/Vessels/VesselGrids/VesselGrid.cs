/*
 * Shows scanned vessels in a DevExpress grid set up by one of four API contexts: plain search,
 * choosing an image stack donor vessel, deleting vessels, or archiving vessels. A LoadContext
 * overload stores its API in a field. The Is*Use properties, read from whichever field is set,
 * then decide the columns, multi-select, the action button and what a reload, delete or archive
 * does. Rows are GridSearchVessel objects built from the API's SearchVessel list, and the delete
 * and archive contexts also fill in archival status. Ticks live in CheckedRows rather than in the
 * rows, and the unbound select column reads and writes that list. The Muteable stays muted while a
 * context loads or the grid reloads, so column moves made by that work are not saved as the user's
 * layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Archives.Jobs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.IncuCyte.Win.MainViews.Admin;
using Solletra.IncuCyte.Win.Vessels.VesselGrids.Columns;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Vessels.VesselGrids
{
    /// <summary>
    /// Builds a grid listing Vessels. Make context to alter configuration instead of adding methods to this type.
    /// </summary>
    public partial class VesselGrid : IcControlBase
    {
       /// <summary>
       /// Not intended to be called outside the main form. Will be subscribed to by the main form, while other clients will be able to unsubscribe if needed.
       /// </summary>
        public event Action SearchVesselSelected = () => {};

        /// <summary>
        /// Muted while a context loads or the grid reloads; the column-position handler checks it
        /// and skips saving the layout while it is muted.
        /// </summary>
        private Muteable _muteable;

        #region api and associated properties

        /// <summary>
        /// At most one of these API fields normally drives the grid, and the properties below test
        /// them for null to tell which context is active.
        /// </summary>
        private IScannedVesselsApi _searchScannedVesselsApi;
        private ISelectProcDefImageStackDonorVesselApi _SelectProcDefImageStackDonorVesselApi;
        private IDeleteVesselsApi _DeleteVesselsApi;
	    private IArchiveVesselsApi _ArchiveVesselsApi;

        private bool IsSearchScannedVesselsUse { get { return _searchScannedVesselsApi != null; } }
        private bool IsSelectProcDefImageStackDonorVessel { get { return _SelectProcDefImageStackDonorVesselApi != null; } }
        private bool IsDeleteVesselsUse { get { return _DeleteVesselsApi != null; } }
	    private bool IsArchiveVesselsUse { get { return _ArchiveVesselsApi != null; } }

	    private void ClearApis()
	    {
	        _searchScannedVesselsApi = null;
            _DeleteVesselsApi = null;
	        _ArchiveVesselsApi = null;
	    }
        /// <summary>
        /// Checked in a fixed order (search, then delete, then archive), so if more than one field
        /// is set the earliest wins; the donor context alone yields null.
        /// </summary>
        private IVesselViewApi VesselViewApi()
        {
            if (_searchScannedVesselsApi != null)
                return _searchScannedVesselsApi.VesselViewApi();

            if (_DeleteVesselsApi != null)
                return _DeleteVesselsApi.VesselViewApi();

            if (_ArchiveVesselsApi != null)
                return _ArchiveVesselsApi.VesselViewApi();

            return null;
        }
	    /// <summary>
	    /// True in both checkbox contexts (archive and delete); it turns on owner filtering for
	    /// non-admin users and the admin reload path in RefreshGrid.
	    /// </summary>
	    private bool IsAdminView { get { return (IsArchiveVesselsUse || IsDeleteVesselsUse); } }

        #endregion

        private const int SEARCH_BUTTON_INDEX = 1;
        private const int CLEAR_BUTTON_INDEX = 0;

        private bool _supportColor3Cube;
	    private GenericGridUserSorter _gridUserSorter;

        #region Columns

	    /// <summary>
	    /// Ticked rows for the unbound select column; it is kept apart from the data rows, so
	    /// replacing the data source does not clear it and UnCheckAll has to.
	    /// </summary>
	    List<GridSearchVessel> CheckedRows = new List<GridSearchVessel>();

	    #endregion

        /// <summary>
        /// Standard c'tor, does nothing special.
        /// </summary>

        public VesselGrid()
        {

            // Needs the designer-created columns to already exist when this body runs, because
            // each one is handed to the column manager by reference.
            VesselGridColumnManager = new VesselGridColumnManager(this, _selectColumn, _firstSdtColumn, _lastSdtColumn, _labelColumn, _scanTypeColumn,
                                          _cellTypeColumn, _passageColumn, _color1Data, _color2Data, _color3Data, _phaseData, _objectiveColumn, _CubeColumn, _wideModeColumn, _color1NameColumn, _color2NameColumn, _color3NameColumn,
                                          _vesselTypeColumn, _vesselIdColumn, _userColumn, _archNameColumn, _archCreatedAtColumn, _archSourceMachineNameColumn, _archSourceCsnColumn, _archPathColumn, _archDriveColumn, _archiverColumn,
                                          _archiveHasErrorsColumn, _archivedColumn);

            // The grid view's custom events below (refresh, action, grouping, select and deselect
            // all) are wired here, while the column-position, focus, filter and unbound-data
            // handlers are wired in the designer setup.
            _muteable = new Muteable();
            _vesselsGridView.DoubleClick += _vesselsGridView_DoubleClick;

            _vesselsGridView.RefreshDataRequested += _vesselsGridView_RefreshDataRequested;
            _vesselsGridView.DoActionRequested += _vesselsGridView_DoActionRequested;
            _vesselsGridView.DoGroupingRequested += _vesselsGridView_DoGroupingRequested;
            _vesselsGridView.DeselectAllRequested += _vesselsGridView_DeselectAllRequested;
            _vesselsGridView.SelectAllRequested += _vesselsGridView_SelectAllRequested;

            _vesselsGridControl.DataSourceChanged += _vesselsGridControl_DataSourceChanged;




            _vesselsGridView.CustomDrawCell += _vesselsGridView_CustomDrawCell;


            // Makes every column read-only first, so that only the select column, switched back on
            // just after, can be edited.
            foreach (GridColumn column in _vesselsGridView.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }

            if (_selectColumn != null)
                _selectColumn.OptionsColumn.AllowEdit = true;

            SetTooltips();
            _vesselsGridView.MouseDown += _vesselsGridView_MouseDown;

            _lastSdtColumn.SetGridViewColumnForDates();
            _firstSdtColumn.SetGridViewColumnForDates();
            _CubeColumn.Caption = "Optical Module";
        }

        /// <summary>
        /// The auto filter row would otherwise draw a checkbox in the select column, which has auto
        /// filtering turned off, so drawing of that one cell is suppressed.
        /// </summary>
        void _vesselsGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (_vesselsGridView.IsFilterRow(e.RowHandle) && e.Column == _selectColumn)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Toggles a checkbox cell with a single click. It focuses the cell, opens its editor,
        /// flips the value and posts it, which raises the unbound-data set path, then marks the
        /// mouse event handled so the grid does not toggle it a second time.
        /// </summary>
        void _vesselsGridView_MouseDown(object sender, MouseEventArgs e)
        {
            var hi = _vesselsGridView.CalcHitInfo(_vesselsGridControl.PointToClient(Control.MousePosition));

            if (hi.InRowCell && hi.Column.RealColumnEdit is RepositoryItemCheckEdit)
            {
                _vesselsGridView.FocusedColumn = hi.Column;
                _vesselsGridView.FocusedRowHandle = hi.RowHandle;
                _vesselsGridView.ShowEditor();
                var edit = _vesselsGridView.ActiveEditor as CheckEdit;
                // If no CheckEdit becomes active, nothing is toggled and the click is left to the
                // grid.
                if (edit == null) return;
                edit.Toggle();
                _vesselsGridView.PostEditor();
                DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                _vesselsGridView.CloseEditor();
            }
        }

        /// <summary>
        /// SelectAll fills CheckedRows from the rows now in the view, so the action button turns on
        /// only when at least one row passes the filter.
        /// </summary>
        void _vesselsGridView_SelectAllRequested()
        {
            SelectAll();

            _vesselsGridView.ActionButtonEnabled = CheckedRows.Any();
        }

	    void _vesselsGridView_DeselectAllRequested()
	    {
	        UnCheckAll();
	        _vesselsGridView.ActionButtonEnabled = CheckedRows.Any();
	    }

	    void _vesselsGridView_DoGroupingRequested()
	    {
	        GroupSort();
	    }

	    /// <summary>
	    /// Delete takes precedence over archive when both APIs are set; as an async void handler,
	    /// any exception that DoDeleteVessel does not catch itself would not return to the view.
	    /// </summary>
	    async void _vesselsGridView_DoActionRequested()
	    {
	        if (IsDeleteVesselsUse)
	        {
	            await DoDeleteVessel();
	        }
            else if (OffersArchiveVesselButton)
	        {
	            DoCreateArchive();
	        }
	    }

	    void _vesselsGridView_RefreshDataRequested()
	    {
	        // Keeps the control disabled while the rows are reloaded, so no clicks arrive against
	        // half-replaced data.
	        using (new ControlDisableEnabler(this))
	        {
	            RefreshGrid(true);
	        }
	    }

        private void SetTooltips()
        {
            _vesselsGridView.SearchControlTooltip = "Search vessels and jobs";
            _vesselsGridView.RefreshButtonTooltip = "Refresh vessels and jobs";
        }

        public VesselGridColumnManager VesselGridColumnManager { get; private set; }


        /// <summary>
        /// Ignores clicks on headers, the filter row or group rows (negative handles) and clicks
        /// outside a row. When the view can open a vessel, it opens the deep view and then still
        /// raises SearchVesselSelected; in the donor context only the event is raised.
        /// </summary>
        void _vesselsGridView_DoubleClick(object sender, EventArgs e)
        {
            var view = (GridView)sender;
            var p = view.GridControl.PointToClient(Control.MousePosition);
            var hi = view.CalcHitInfo(p);

            if (hi.RowHandle < 0) return;

            if (!hi.InRow && !hi.InRowCell)
                return;

            if (OffersViewVesselButton)
            {
                if (OpensVesselViewWithDoubleClick)
                    OpenDeepView();
                else
                {
                    OnSearchVesselSelected();
                    return;
                }
            }

            OnSearchVesselSelected();
        }

        public bool SupportsColor3Cube  
        {
            get
            {
                return _supportColor3Cube;
            }
        }

        /// <summary>
        /// Search context. The user sorter is rebuilt even when the same session is passed again,
        /// but in that case the rows and layout are left as they are.
        /// </summary>
        public void LoadContext(IScannedVesselsApi api)
        {
            if (api == null)
            {
                ClearContext();
                return;
            }

            _gridUserSorter = new GenericGridUserSorter(api.CurrentUser());

            if (IcUtil.EqualSessionIdentifiers(this._searchScannedVesselsApi, api))
                return;

            // The field is assigned before ManageVisibilities, because the column setup reads the
            // Is*Use properties; the saved layout is applied last, after the rows have been
            // loaded.
            using (new Mute(_muteable))
            {
                _searchScannedVesselsApi = api;
                _supportColor3Cube = _searchScannedVesselsApi.GetIcModel().BuildType.Supports3ColorCube;
                ManageVisibilities();

                InitGridWithScannedVessels(_searchScannedVesselsApi.GetAllScannedVessels);

                _vesselsGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.SearchVessels, _searchScannedVesselsApi.UserPrefs());
            }
        }

        /// <summary>
        /// Lists the vessels that can give images to a definition's image stacks; the vessels in
        /// excludedVesselIds (the definition's own vessel) are left out.
        /// </summary>
        public void LoadContext(ISelectProcDefImageStackDonorVesselApi api, List<int> excludedVesselIds)
        {
            if (api == null)
            {
                ClearContext();
                return;
            }

            // Unlike the other overloads, this one has no same-session check, so every call
            // reloads the rows with the given exclusions.
            _gridUserSorter = new GenericGridUserSorter(api.CurrentUser());

            using (new Mute(_muteable))
            {
                _SelectProcDefImageStackDonorVesselApi = api;
                _supportColor3Cube = api.GetIcModel().BuildType.Supports3ColorCube;
                ManageVisibilities();

                // The exclusion list is passed through as filterIDs; for example, excluding [12]
                // drops the row whose VesselID is 12 and keeps all the others.
                InitGridWithScannedVessels(api.GetAllProcDefImageStackDonorVessels, excludedVesselIds);
            }
        }

        /// <summary>
        /// Archive context: loads rows through the admin path, then restores the layout saved under
        /// the archive-vessels key.
        /// </summary>
        public void LoadContext(IArchiveVesselsApi api)
        {
            if (api == null)
            {
                ClearContext();
                return;
            }

            _gridUserSorter = new GenericGridUserSorter(api.CurrentUser());

            if (IcUtil.EqualSessionIdentifiers(this._ArchiveVesselsApi, api))
                return;

            using (new Mute(_muteable))
            {
                _ArchiveVesselsApi = api;
                _supportColor3Cube = _ArchiveVesselsApi.GetIcModel().BuildType.Supports3ColorCube;
                ManageVisibilities();

                InitAdminDeleteVesselsGrid();

                _vesselsGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ArchivesVessels, _ArchiveVesselsApi.UserPrefs());
            }
        }

        /// <summary>
        /// Delete context: same sequence as the archive overload, with the layout saved under the
        /// delete-vessels key.
        /// </summary>
        public void LoadContext(IDeleteVesselsApi api)
        {
            if (api == null)
            {
                ClearContext();
                return;
            }

            _gridUserSorter = new GenericGridUserSorter(api.CurrentUser());

            if (IcUtil.EqualSessionIdentifiers(this._DeleteVesselsApi, api))
                return;

            using (new Mute(_muteable))
            {
                _DeleteVesselsApi = api;
                _supportColor3Cube = _DeleteVesselsApi.GetIcModel().BuildType.Supports3ColorCube;
                ManageVisibilities();

                InitAdminDeleteVesselsGrid();

                _vesselsGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.DeleteVessels, _DeleteVesselsApi.UserPrefs());
            }
        }


        /// <summary>
        /// Every context except donor selection counts as offering the vessel view; the
        /// double-click handler combines this with OpensVesselViewWithDoubleClick.
        /// </summary>
        private bool OffersViewVesselButton
        {
            get
            {
                return IsSearchScannedVesselsUse || IsArchiveVesselsUse || IsDeleteVesselsUse;
            }
        }

        private bool OffersDeleteVesselsButton
        {
            get
            {
                return IsDeleteVesselsUse;
            }
        }

        private bool OffersArchiveVesselButton
        {
            get
            {
                return IsArchiveVesselsUse;
            }
        }

	    /// <summary>
	    /// Sets up the columns for the active context. All columns are hidden, then a fixed set is
	    /// shown in order: label 1, owner 2, last scan 3, scan type 5, vessel ID 6. The admin
	    /// contexts add select at 0 and archived at 7. Ticks are cleared first because the context,
	    /// and so the meaning of the rows, may be changing.
	    /// </summary>
	    public void ManageVisibilities()
	    {
	        UnCheckAll();

	        bool setAdminGridView = IsArchiveVesselsUse || IsDeleteVesselsUse;

            _vesselsGridView.HideAllColumns();

	        _labelColumn.Visible = true;
	        _labelColumn.VisibleIndex = 1;

	        _userColumn.Visible = true;
	        _userColumn.VisibleIndex = 2;

            _lastSdtColumn.Visible = true;
	        _lastSdtColumn.VisibleIndex = 3;

            _scanTypeColumn.Visible = true;
	        _scanTypeColumn.VisibleIndex = 5;

            _vesselIdColumn.Visible = true;
	        _vesselIdColumn.VisibleIndex = 6;

            // Models without three-color support lose both color-3 columns from the collection
            // entirely; otherwise they are added back only if missing, so repeated calls do not
            // duplicate them.
            if (!SupportsColor3Cube)
	        {
	            GridColumns().Remove(_color3Data);
	            GridColumns().Remove(_color3NameColumn);
            }
            else
	        {
	            if (!GridColumns().Contains(_color3Data))
	                GridColumns().Add(_color3Data);
	            if (!GridColumns().Contains(_color3NameColumn))
	                GridColumns().Add(_color3NameColumn);
            }

	        if (setAdminGridView)
	        {
                _selectColumn.Visible = true;
                _selectColumn.VisibleIndex = 0;

                _archivedColumn.Visible = true;
                _archivedColumn.VisibleIndex = 7;
            }
            else
	        {
                // Outside the admin contexts the archived column is taken out of the collection
                // rather than just hidden.
                _selectColumn.Visible = false;
                GridColumns().Remove(_archivedColumn);
            }

	        // Developer-only actions that show the vessel ID column; outside them these calls have
	        // no effect shown here.
	        SnDev.DoDeveloperAction(() =>
	        {
	            _vesselIdColumn.Visible = true;
            }, SnDev.Developers.Ixrolia);

            SnDev.DoDeveloperAction(() =>
            {
                _vesselIdColumn.Visible = true;
            }, SnDev.Developers.Bellarex);

            // Multi-select follows the checkbox contexts, and grouping is allowed everywhere
            // except donor selection.
            _vesselsGridView.AllowsMultiSelect = setAdminGridView;
            _vesselsGridView.AllowsGrouping = !IsSelectProcDefImageStackDonorVessel;
            
            if (setAdminGridView)
	        {
                if (IsDeleteVesselsUse)
	            {
                    _vesselsGridView.ActionTooltip = "Delete vessels";
                    _vesselsGridView.ActionButtonImage = Properties.Resources.trash_red_24x24;
                    _vesselsGridView.AllowActionButtonSkinning = false;
	            }
	            else
	            {
                    _vesselsGridView.ActionTooltip = "Archive vessels";
                    _vesselsGridView.ActionButtonImage = Properties.Resources.icon_nav_archive_active_24x24;
                }
            }

	        // The action button is shown only for archive or delete and always starts disabled;
	        // the tick handlers enable it once CheckedRows is non-empty. With the owner column as
	        // grouping column the tooltip reads "Group By Owner".
	        _vesselsGridView.HasAction = OffersArchiveVesselButton || OffersDeleteVesselsButton;
	        _vesselsGridView.ActionButtonEnabled = false;
            _vesselsGridView.GroupingTooltip = "Group By {0}".FormatSafe(GroupingColumn.Caption);
        }


        /// <summary>
        /// Runs the action with the wait indicator showing and returns any exception instead of
        /// throwing, so the indicator is hidden before the caller decides what to do; it returns
        /// null on success or when the action is null.
        /// </summary>
        private Exception ShowWaitDialog(string waitMessage, Action action)
        {
            var ws = ServiceContainer.Default.GetService<IWaitService>();

            ws.ShowIndicator(waitMessage);

            try
            {
                action?.Invoke();
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                ws.HideIndicator();
            }

            return null;
        }

        /// <summary>
        /// Loads rows for the search and donor contexts. A null filterIDs keeps every vessel;
        /// otherwise vessels whose IDs are in the list are dropped before rows are built.
        /// </summary>
        private void InitGridWithScannedVessels(Func<IEnumerable<SearchVessel>> getAllScannedVessels, List<int> filterIDs = null)
        {
            var action = new Action(() =>
            {
                var baseVessels = getAllScannedVessels().Where(n => filterIDs == null || !filterIDs.Contains(n.VesselID)).ToList();
                var filteredList = GetGridSearchVessels(baseVessels);
                _vesselsGridControl.DataSource = filteredList;
                return;
            });

            var exception = ShowWaitDialog("Loading Scanned Vessels...", action);
            if (exception != null)
                throw exception;
        }

        /// <summary>
        /// Admin contexts lock the screen as well as showing the indicator, and the finally block
        /// undoes both even if loading throws.
        /// </summary>
        private void InitAdminDeleteVesselsGrid()
        {
            IEnumerable<GridSearchVessel> filteredList = null;
            var ws = ServiceContainer.Default.GetRequiredService<IWaitService>();
            try
            {
                ws.LockScreen();
                ws.ShowIndicator("Loading Scanned Vessels...");
                filteredList = InitAdminViewLongOperationWork();

                _vesselsGridControl.DataSource = filteredList;
            }
            finally
            {
                ws.HideIndicator();
                ws.UnlockScreen();
            }
        }

        /// <summary>
        /// The archive API is used if set, otherwise the delete API. A user without admin
        /// permission sees only vessels whose documented user name matches theirs, compared
        /// case-insensitively, so "Ann" matches "ann".
        /// </summary>
        private List<GridSearchVessel> InitAdminViewLongOperationWork()
        {
            var baseVessels = (IsArchiveVesselsUse ? _ArchiveVesselsApi.GetAllScannedVessels() : _DeleteVesselsApi.GetAllScannedVessels()).ToList();

            var user = IsArchiveVesselsUse ? _ArchiveVesselsApi.CurrentUser() : _DeleteVesselsApi.CurrentUser();
            if (IsAdminView && !user.PermissionLevel.IsAdmin)
                baseVessels = baseVessels.Where(v => string.Equals(v.VesselDocumentation.UserName, user.UserName, StringComparison.OrdinalIgnoreCase)).ToList();

            return GetGridSearchVessels(baseVessels);
        }

        /// <summary>
        /// Wraps each SearchVessel in a grid row. In the admin contexts it then looks up archival
        /// status for all the row IDs in one call and writes each friendly name into Archived; in
        /// the other contexts Archived is left unset.
        /// </summary>
        private List<GridSearchVessel> GetGridSearchVessels(IEnumerable<SearchVessel> list)
        {
            var gridSearchVessels = list.Select(v => new GridSearchVessel(v)).ToList();
            var archInfo = GetArchivalInfoIfNeeded(gridSearchVessels.Select(v => v.VesselID));

            if (archInfo != null)
            {
                foreach (var gridVessel in gridSearchVessels)
                {
                    var code = archInfo.GetArchivalStatusCode(gridVessel.VesselID);
                    gridVessel.Archived = code.ToFriendlyName();
                }
            }

            return gridSearchVessels;
        }

	    /// <summary>
	    /// Delete is checked before archive, matching the action handler's order; search and donor
	    /// contexts get null, which skips the status fill.
	    /// </summary>
	    private VesselArchivalInfo GetArchivalInfoIfNeeded(IEnumerable<int> vesselIds)
	    {
            if (IsDeleteVesselsUse)
            {
                return _DeleteVesselsApi.GetVesselArchivalInfo(vesselIds);
            }
            if (IsArchiveVesselsUse)
            {
                return _ArchiveVesselsApi.GetVesselArchivalInfo(vesselIds);
            }
            return null;
        }

        /// <summary>
        /// NOTE: iss13258, Opens a DeepView form with the current vessel.
        /// </summary>
        private void OpenDeepView()
        {
            // Reads the selected row before the indicator appears; the view model receives only
            // its VesselID, along with the deep view API of whichever context VesselViewApi picks.
            var selectedVessel = SelectedGridVessel;

            IWaitService main = MainForm.Current;

            try
            {
                main.ShowIndicator("Opening Vessel...");

                Action<DeepViewFormViewModel> action = vm =>
                {
                    vm.Initialize(VesselViewApi().DeepViewDemoApi(), selectedVessel.VesselID, null, null, null);
                };

                ServiceContainer.Default.GetRequiredService<IWindowingService>()
                                .Show<DeepViewFormViewModel>(null, "DeepView.DeepViewForm", "Vessel", null, null, action);
            }
            finally
            {
                main.HideIndicator();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private GridSearchVessel SelectedGridVessel
        {
            get
            {
                // The code below relies on the GridView API, so any other kind of main view is
                // treated as an unexpected case.
                if (!(_vesselsGridControl.MainView is GridView))
                    throw new UnexpectedCaseException();

                var gridView = this._vesselsGridView;

                var selectedRows = gridView.GetSelectedRows();

                // Returns null when nothing is selected; with several rows selected, the first
                // handle reported by the view is used.
                if (!selectedRows.Any())
                    return null;

                var rhFocused = selectedRows[0];

                var row = (GridSearchVessel)gridView.GetRow(rhFocused);

                return row;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SearchVessel SelectedVessel
        {
            get
            {
                var row = SelectedGridVessel;
                return row == null ?
                           null :
                           row.ToSearchVessel();
            }
        }

        /// <summary>
        /// Clears the view's context and drops the search, delete and archive API references, so
        /// the Is*Use properties for those contexts read false afterwards.
        /// </summary>
        public void ClearContext()
        {
            _vesselsGridView.ClearContext();
            ClearApis();
        }

        #region column choosers


        /// <summary>
        /// The column chooser exists only after the user has opened it, hence the null checks in
        /// both methods.
        /// </summary>
        public void HideColumnChooser()
        {
            if (_vesselsGridView.CustomizationForm != null)
                _vesselsGridView.CustomizationForm.Hide();
        }

        public void ReShowColumnChooser()
        {
            if (_vesselsGridView.CustomizationForm != null)
                _vesselsGridView.CustomizationForm.Show();
        }

        #endregion

        /// <summary>
        /// Raises SearchVesselSelected; the field starts as an empty delegate, so it is non-null
        /// unless every handler is removed.
        /// </summary>
        protected virtual void OnSearchVesselSelected()
        {
            SearchVesselSelected?.Invoke();
        }

        /// <summary>
        /// Data for the unbound select column. A get reports whether the row is in CheckedRows; a
        /// set adds the row once or removes it, so ticking an already ticked row does not duplicate
        /// it. The action button is then enabled if any tick remains.
        /// </summary>
        void _scannedVesselGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
                e.Value = CheckedRows.Contains(e.Row as GridSearchVessel);
            else if (e.IsSetData)
            {
                if (Convert.ToBoolean(e.Value))
                {
                    if (!CheckedRows.Contains(e.Row as GridSearchVessel))
                        CheckedRows.Add((GridSearchVessel)e.Row);
                }
                else
                {
                    if (CheckedRows.Contains(e.Row as GridSearchVessel))
                        CheckedRows.Remove((GridSearchVessel)e.Row);
                }
            }
            // Posting commits the editor value, so the grid reads back the state that was just
            // stored.
            _vesselsGridView.PostEditor();

            _vesselsGridView.ActionButtonEnabled = CheckedRows.Any();
        }

	    /// <summary>
	    /// Steps run in this order: confirmation, schedule check, open-view check, delete with
	    /// progress, results. Leaving at any check deletes nothing; the grid is reloaded on every
	    /// path.
	    /// </summary>
	    private async Task DoDeleteVessel()
	    {
	        var ws = ServiceContainer.Default.GetRequiredService<IWaitService>();
	        var ms = ServiceContainer.Default.GetRequiredService<IManagementMessageService>();
	        try
	        {
	            ws.LockScreen();
	            // Works from the ticked rows only, not from the grid selection.
	            var vessels = CheckedRows.Select(v => v.ToSearchVessel()).ToList();

	            // Leaving here still runs the finally block, which unlocks the screen and reloads
	            // the grid.
	            if (!ConfirmDelete(vessels.Select(v => v.VesselID)))
                    return;

	            // A vessel of the current repeating schedule cannot be deleted.
	            var scheduledIds = _DeleteVesselsApi.CurrentCachedScheduleQuerier.GetRepeatingScheduleVesselIDs().ToList();
	            if (vessels.Any(v => scheduledIds.Contains(v.VesselID)))
	            {
	                ms.RefuseDeleteVesselInSchedule(this);
	                return;
	            }

	            // A vessel view holds its vessel's files open, so vessels shown in one are refused.
	            var openIds = OpenDeepViewVesselIds();
	            // A count rather than a yes/no, because the refusal message is given the number of
	            // blocked vessels, for example 2 of 5 ticked vessels that are open.
	            int openCount = vessels.Count(v => openIds.Contains(v.VesselID));
	            if (openCount > 0)
	            {
	                ms.DeleteVesselsRefusedForOpenVesselViews(this, openCount);
	                return;
	            }

	            var deleter = new VesselSetDeleter(vessels, _DeleteVesselsApi.CurrentUser(), _DeleteVesselsApi.Remove);
	            // ShowProgress reports whether the run completed; its negation is passed to the
	            // results message along with the deleter.
	            bool completed = await ws.ShowProgress(deleter, "Deleting Vessels...", true);
	            ms.ShowVesselDeletionResults(this, !completed, deleter);
	            UnCheckAll();
	        }
	        catch (Exception ex)
	        {
	            ms.ErrorDeletingVessel(this, ex);
	        }
	        finally
	        {
	            // Unlocking comes before the reload, and the reload also clears the ticks, on
	            // every exit path.
	            ws.UnlockScreen();
	            RefreshGrid(true);
	        }
	    }

	    /// <summary>
	    /// The vessels shown in the open vessel (deep view) windows.
	    /// </summary>
	    private static List<int> OpenDeepViewVesselIds()
	    {
	        // Walks each open form's control tree depth-first with a stack and records the vessel
	        // ID of every deep view found; the same vessel open twice appears twice, which the
	        // caller's Contains check tolerates.
	        var ids = new List<int>();
	        foreach (Form form in Application.OpenForms)
	        {
	            var pending = new Stack<Control>(new Control[] { form });
	            while (pending.Count > 0)
	            {
	                var control = pending.Pop();
	                if (control is Solletra.Win.Mvvm.Views.SnControlViewBase<DeepViewFormViewModel> view)
	                    ids.Add(view.ViewModel.VesselID);
	                foreach (Control child in control.Controls)
	                    pending.Push(child);
	            }
	        }
	        return ids;
	    }

	    /// <summary>
	    /// Reloads the rows from the grid's API, so rows deleted, archived or added elsewhere show
	    /// as they are now; reload false leaves the rows as they are. The ticks go with the old
	    /// rows, also after a refused delete.
	    /// </summary>
	    private void RefreshGrid(bool reload)
	    {
	        // With reload true, ticks are cleared first and the layout-saving handler is muted
	        // while rows are rebuilt. Search takes precedence over the admin path; in the donor
	        // context neither branch runs, so the rows stay as they are.
	        if (!reload)
	            return;
	        UnCheckAll();

	        using (new Mute(_muteable))
	        {
	            if (IsSearchScannedVesselsUse)
	                InitGridWithScannedVessels(_searchScannedVesselsApi.GetAllScannedVessels);
	            else if (IsAdminView)
	                InitAdminDeleteVesselsGrid();
	        }
	    }

        /// <summary>
        /// Looks up archival status for the vessels to be deleted and asks the user. Vessels with
        /// archive issues get a warning prompt that receives the issue details; otherwise a plain
        /// confirmation is shown. Either way the answer is returned, and both prompts get the
        /// vessel count.
        /// </summary>
        private bool ConfirmDelete(IEnumerable<int> deleteVids)
        {
            var info = _DeleteVesselsApi.GetVesselArchivalInfo(deleteVids);

            if (info.HasAnyArchiveIssues)
            {
                var ms = ServiceContainer.Default.GetRequiredService<IManagementMessageService>();
                return ms.DeleteVesselsWithArchiveIssues(
                    this, 
                    info, 
                    deleteVids.Count());
            }
            else
            {
                var ms = ServiceContainer.Default.GetRequiredService<IManagementMessageService>();
                return ms.ConfirmDeleteVessels(
                    this, 
                    deleteVids.Count());
            }
        }

        /// <summary>
        /// Clears the ticks, repaints so the select column reads the empty list, and disables the
        /// action button.
        /// </summary>
        private void UnCheckAll()
        {
            CheckedRows.Clear();
            InvalidateGrid();
            _vesselsGridView.ActionButtonEnabled = false;
        }
        /// <summary>
        /// Replaces the ticks with every row currently in the view, which is only the rows that
        /// pass the active filter; data row handles run from 0 to DataRowCount - 1.
        /// </summary>
        private void SelectAll()
        {
            CheckedRows.Clear();
            for (int i = 0; i < _vesselsGridView.DataRowCount; i++)
            {
                CheckedRows.Add((GridSearchVessel)_vesselsGridView.GetRow(i));
            }

            InvalidateGrid();
        }

        /// <summary>
        /// Closes any open editor so it does not write a stale value back, then runs an empty
        /// update so the grid repaints and re-reads the unbound select column.
        /// </summary>
        private void InvalidateGrid()
        {
            _vesselsGridView.CloseEditor();
            _vesselsGridView.BeginUpdate();
            _vesselsGridView.EndUpdate();
        }

        /// <summary>
        /// Keeps only the ticks whose rows still pass the new filter. For example, with A, B and C
        /// ticked and a filter that hides B, CheckedRows becomes A and C, so an action never
        /// applies to rows the user cannot see.
        /// </summary>
        void _scannedVesselsGridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            var checkedVessels = new List<GridSearchVessel>();
            for (int i = 0; i < _vesselsGridView.DataRowCount; i++)
            {
                var row = (GridSearchVessel)_vesselsGridView.GetRow(i);
                if (CheckedRows.Contains(row))
                    checkedVessels.Add(row);
            }

            CheckedRows = checkedVessels;
            _vesselsGridView.ActionButtonEnabled = CheckedRows.Any();
        }

	    /// <summary>
	    /// Runs the archive request as a chain of checks, each of which can end it: ticks exist,
	    /// optional demo confirmation, beta-version consent, storage online, not a demo session, no
	    /// pending analysis for those vessels, and vessels still present. Only after all of them
	    /// does it ask the launch form for drive and job type, re-check for deleted vessels, and
	    /// start the job.
	    /// </summary>
	    private void DoCreateArchive()
	    {
		    if ( ! OffersArchiveVesselButton) 
				return;

		    var vids = this.CheckedRows
			              .Select(v => v.VesselID)
			              .ToArray();

		    if ( ! vids.Any())
		    {
				var svService = ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
			    svService.ArchiveVesselsRequiresSelections(this);
			    return;
		    }

			var demo = false;

		    // A demo archive needs the Ctrl+Alt+Shift combination held and the API's permission,
		    // and then an explicit confirmation.
		    if (Solletra.Win.SnWin.KeyCombos.IsCtrlAltShiftPressed
				&& _ArchiveVesselsApi.AllowsDemoArchiveCreation())
		    {
                var ms = ServiceContainer.Default.GetRequiredService<IDemoMessageService>();

                if ( ! ms.ReallyCreateDemo(this))
					return;

			    demo = true;
		    }

            // Non-production builds need the user's consent before archiving; declining clears the
            // ticks.
            var ver = new IncuCyteVersion(Application.ProductVersion);
		    if ( ! ver.IsProductionRelease &&
                 ! ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ReallyCreateArchiveWhileBetaVersion(this))
		    {
				UnCheckAll();
				return;
		    }

		    if (_ArchiveVesselsApi.DeviceActivity().IsRaidOffline)
		    {
                var svService = ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
                svService.ArchiveCreationProhibitedForRaidOffline(this);
                return;
            }

            if (MainForm.Current.CurrentSession.SessionType.IsDemo)
            {
                var ms = ServiceContainer.Default.GetRequiredService<IDemoMessageService>();
                ms.CannotCreateArchive(this);
                UnCheckAll();
                return;
            }

		    // Each affected analysis job is listed as its label with its vessel ID, for example
		    // "Growth (Vessel ID 7)", and any match stops the archive.
		    var alysJobsAffected = _ArchiveVesselsApi.GetAlysJobStatuses().Where(j => vids.Contains(j.SearchJob.VesselID)).Select(j => string.Format("{0} (Vessel ID {1})", j.SearchJob.Label, j.SearchJob.VesselID)).ToList();
		    if (alysJobsAffected.Count > 0)
		    {
                var amsService = ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
                amsService.SelectedVesselsHavePendingAnalysis(this, alysJobsAffected);

		        return;
		    }

		    if (CheckForDeletedVesselsMessaged(vids)) return;

            IEnumerable<ScanDateTime> selectedScans = null;
            IEnumerable<Swell> selectedSwells = null;

            string driveLetter;
	        ArchiveJobType jobType;
	        ArchEst estimate;
            LaunchArchiveJobForm.ArchiveDriveMinInfo drive;
            var selectedSingleVesselScansSwells = false;

            using (var form = new LaunchArchiveJobForm())
            {
				// The form receives the same deleted-vessel check as a callback, so it can run
				// that check itself.
				form.LoadContext(_ArchiveVesselsApi.LaunchArchiveJobFormApi(), vids, x => CheckForDeletedVesselsMessaged(x));
				form.ShowDialog(this);

				// Cancelling the form or choosing no directory clears the ticks and reloads the
				// grid.
				if (form.DialogResult != DialogResult.OK ||  string.IsNullOrEmpty(form.SelectedArchiveDir))
				{
					UnCheckAll();
					RefreshGrid(true);
					return;
				}
				
				jobType = form.SelectedArchiveJobType;
				driveLetter = form.SelectedArchiveDir;
				drive = form.SelectedArchiveDrive;
				estimate = form.Estimate;
				// Take(2) tells exactly one vessel apart from more than one without counting the
				// whole array; scan and swell choices are used only for one vessel and only when
				// the user deselected some.
				selectedSingleVesselScansSwells =
                    vids.Take(2).Count() == 1 &&
                    form.HasScanAndSwellSelections &&
                    form.UserDeselectedScansOrSwells;

				if (selectedSingleVesselScansSwells)
				{
					selectedScans = form.SelectedScans;
					selectedSwells = form.SelectedSwells;
				}
			}

		    // Checked again because vessels can be deleted elsewhere while the form is open.
		    if (CheckForDeletedVesselsMessaged(vids)) return;

			var api = _ArchiveVesselsApi;
		    var user = api.CurrentUser();
		    // The control stays disabled while the job is launched; the single-vessel overload
		    // passes vids[0] with the chosen scans and swells, and the other passes every ticked
		    // ID.
		    using (new ControlDisableEnabler(this))
		    {
		        if (selectedSingleVesselScansSwells)
		        {
		            api.LaunchNewArchiveJob(driveLetter, (int)drive.DriveType, drive.VolumeSerialNumber, jobType, user,
                        vids[0], estimate.EstimateTotal_bytes, drive.VolumeName, demo, selectedScans, selectedSwells); 
		        }
		        else
		        {
		            api.LaunchNewArchiveJob(driveLetter, (int)drive.DriveType, drive.VolumeSerialNumber, jobType, user,
                        vids, estimate.EstimateTotal_bytes, drive.VolumeName, demo);
		        }
		    }
            UnCheckAll();

            // Confirmation depends on where the job runs; the device variant also receives the
            // session descriptor.
            if (jobType.TypeCode == ArchiveJobTypeCode.ViaClient)
		    {
                var svService = ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
                svService.ViaClientArchJobCreated(this, api.UserPrefs());
            }
            else if (jobType.TypeCode == ArchiveJobTypeCode.ViaDevice)
            {
                var svService = ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
                svService.ViaDeviceArchJobCreated(this, api.UserPrefs(), api.SessionDescriptor());
            }
	    }

        // NOTE: iss12625, We create an avalanche of client-side weirdness if this error isn't handled appropriately.
		private bool CheckForDeletedVesselsMessaged(int[] vesselIds)
		{
			var deletedIds = _ArchiveVesselsApi.GetAllScannedVessels().Where(v => vesselIds.Contains(v.VesselID));
	        var filteredMissing = deletedIds.Count() < vesselIds.Count();

	        if (filteredMissing)
	        {
	            List<int> currentIds = deletedIds.Select(x => x.VesselID).ToList();
				
				var svService = ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();
                svService.SelectedVesselsContainDeletedVessels(this, vesselIds.ToList(), currentIds);
                RefreshGrid(true);
	        }

		    return filteredMissing;
		}

		/// <summary>
		/// The select column uses the default editor show mode while every other column opens its
		/// editor on click; together with the mouse-down handler this gives one-click ticking.
		/// </summary>
		private void _vesselsGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (_vesselsGridView.FocusedColumn == _selectColumn)
                _vesselsGridView.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
            else
                _vesselsGridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;

        }

        /// <summary>
        /// Saves the layout under the key of the active context, in order search, delete, archive;
        /// it does nothing while muted, so layout changes made by loading code are not stored.
        /// </summary>
        private void _vesselsGridView_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (_muteable.IsMuted)
                return;

            if (IsSearchScannedVesselsUse)
                _vesselsGridView.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.SearchVessels, _searchScannedVesselsApi.UserPrefs());
            else if (IsDeleteVesselsUse)
                _vesselsGridView.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.DeleteVessels, _DeleteVesselsApi.UserPrefs());
	        else if (IsArchiveVesselsUse)
		        _vesselsGridView.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ArchivesVessels, _ArchiveVesselsApi.UserPrefs());
        }

        /// <summary>
        /// Returns null if the view has not been created.
        /// </summary>
        public GridColumnCollection GridColumns()
        {
            return _vesselsGridView?.Columns;
        }

        /// <summary>
        /// Applies the custom grouper only while the view is grouped, and removes custom sorting
        /// and grouping otherwise, so an ungrouped view uses the grid's own sorting.
        /// </summary>
        private void GroupSort()
        {
            if (_vesselsGridView.IsGrouped)
            {
                _vesselsGridView.GrouperSorter = GridGrouperSorter;
                _vesselsGridView.ApplyCustomSortingAndOrGrouping();
            }
            else
            {
                _vesselsGridView.GrouperSorter = null;
                _vesselsGridView.RemoveCustomSortingAndOrGrouping();
            }
        }

        /// <summary>
        /// Builds a new grouper on every read from the current user sorter, view and grouping
        /// column, so a sorter replaced by a later LoadContext is picked up.
        /// </summary>
        public GenericGridGrouperSorter GridGrouperSorter
        {
            get
            {
                return new GenericGridGrouperSorter(_gridUserSorter, _vesselsGridView, GroupingColumn);
            }
        }

        /// <summary>
        /// A new data source can change group membership, so grouping is reapplied each time rows
        /// are replaced.
        /// </summary>
        private void _vesselsGridControl_DataSourceChanged(object sender, EventArgs e)
        {
            GroupSort();

            SnDev.DoDeveloperAction(this.ValidateCurrentUserSet);
        }

	    /// <summary>
	    /// Fails loudly under developer actions when grouping is allowed but no user sorter was
	    /// defined before data arrived.
	    /// </summary>
	    private void ValidateCurrentUserSet()
	    {
	        // To be able to group by user, we need to know who the "current" user is. This condition verifies configuration in your grid-driven application.

	        if (_vesselsGridView.AllowsGrouping && _gridUserSorter == null)
	        {
	            throw new IcValidationException(
	                "Are you sure you meant to not define a user sorter? Most load contexts define one. If you don't know the current user, you can still define a sorter and not get this exception.");
	        }
	    }
	    /// <summary>
	    /// Grouping is always by the owner column.
	    /// </summary>
	    public GridColumn GroupingColumn { get { return this._userColumn; } }

        /// <summary>
        /// False when selecting an image stack donor vessel; then a double click does not open the vessel view.
        /// </summary>
        public bool OpensVesselViewWithDoubleClick
        {
            get
            {
                return !IsSelectProcDefImageStackDonorVessel;
            }
        }

        /// <summary>
        /// Loads the layout saved under the archive-vessels key from the archive API's user
        /// preferences, the same step the archive LoadContext performs.
        /// </summary>
        private void LoadArchiveVesselsColumnLayout()
        {
            _vesselsGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ArchivesVessels, _ArchiveVesselsApi.UserPrefs());
        }
    }
}
