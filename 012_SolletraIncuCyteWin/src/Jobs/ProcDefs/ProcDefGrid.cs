/*
 * Shows a user control that lists analysis definitions in a DevExpress grid and forwards edit,
 * rename, copy, export, import and delete requests to an IProcDefContext. LoadContext must be
 * called before the grid shows data or acts; it builds the rows, sets which menu buttons are
 * enabled, and restores the saved column layout. Each operation passes GridRefresh to the context
 * as a callback and then tries to focus the returned definition with GridSelectProcDef. A Muteable
 * flag set during LoadContext stops layout saves and button updates from being triggered by the
 * grid's own events while the view is being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.Win.Forms;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.FlowControl;
using DevExpress.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Jobs;

#nullable enable
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
    public class ProcDefGrid : IcControlBase
    {
        #region Internal Vars

            /// <summary>
            /// Muted only inside LoadContext, so column moves and focus changes caused by loading
            /// do not save the layout or re-evaluate permissions.
            /// </summary>
            Muteable _muteable;
            /// <summary>
            /// Supplies the data and every operation; null until LoadContext runs, and most
            /// handlers assume it is set.
            /// </summary>
            IProcDefContext _context;
            /// <summary>
            /// Created from the context's current user on each LoadContext and used when building
            /// the grouper sorter; null before the first load.
            /// </summary>
            GenericGridUserSorter? _gridUserSorter;

            IContainer components;
            CustomGridControl _procDefGrid;
            CustomGridView _gv;
            DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
            DevExpress.XtraGrid.Columns.GridColumn _objectiveColumn;
            DevExpress.XtraGrid.Columns.GridColumn _jobTypeColumn;
            DevExpress.XtraGrid.Columns.GridColumn _filterModuleColumn;
            DevExpress.XtraGrid.Columns.GridColumn _creatorColumn;
            DevExpress.XtraGrid.Columns.GridColumn _color1DataColumn;
            DevExpress.XtraGrid.Columns.GridColumn _color2DataColumn;
            DevExpress.XtraGrid.Columns.GridColumn _phaseDataColumn;
            DevExpress.XtraGrid.Columns.GridColumn _procDefID;
            DevExpress.XtraGrid.Columns.GridColumn _readOnly;
            DevExpress.XtraGrid.Columns.GridColumn _usageType;
            BarManager _menuManager;
            BarDockControl barDockControlTop;
            BarDockControl barDockControlBottom;
            BarDockControl barDockControlLeft;
            BarDockControl barDockControlRight;
            BarButtonItem _editButton;
            BarButtonItem _renameButton;
            BarButtonItem _saveCopyButton;
            BarButtonItem _saveReadOnlyCopyButton;
            BarButtonItem _exportButton;
            BarButtonItem _deleteButton;
            PopupMenu _contextMenu;
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _repositoryItemCheckEdit;
            DevExpress.XtraGrid.Columns.GridColumn _color3DataColumn;
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        #endregion

        #region Public Methods

            /// <summary>
            /// Raised by the select handler and by the double-click path when the context chooses
            /// selection instead of editing.
            /// </summary>
            public event Action? ProcDefSelected;

            /// <summary>
            /// Grows the grid by the gap between its bottom edge and the control's height; with the
            /// designer sizes (grid 412 high at y 0, control 415 high) the grid becomes 415 high.
            /// </summary>
            public void MaximizeGridSizeAndHideButtons()
            {
                _procDefGrid.Height += this.Height - _procDefGrid.Bottom;
            }

            /// <summary>
            /// Built from the focused row each time it is read, so two reads return separate
            /// SearchProcDef instances; null when no row is focused or the row is not a
            /// DisplaySearchProcDef.
            /// </summary>
            public SearchProcDef? SelectedSearchProcDef
            {
                get
                {
                    DisplaySearchProcDef? displayProcDef = _gv.GetFocusedRow() as DisplaySearchProcDef;
                    if( displayProcDef != null )
                    {
                        return displayProcDef.ToSearchProcDef();
                    }

                    return null;
                }
            }

            public bool UseWaitService{ get; set; }
            /// <summary>
            /// Returns null when UseWaitService is false, which is why every caller uses the
            /// null-conditional operator.
            /// </summary>
            IWaitService WaitService
            {
                get
                {
                    if( UseWaitService )
                    {
                        return ServiceContainer.Default.GetService<IWaitService>()!;
                    }

                    return null!;
                }
            }
            /// <summary>
            /// Starts with an empty handler so it can be invoked without a null check.
            /// </summary>
            public event Action SelectedRowChanged = () => { };

            public bool ShowContextMenu{ get; set; } = true;

            /// <summary>
            /// Sets default state: read-only columns, an empty context with all menu buttons
            /// disabled, styles, view event wiring, and hidden optional columns.
            /// </summary>
            public ProcDefGrid()
            {
                _muteable = new Muteable();

                this.UseWaitService = true;

                // Make everything read only since that is the default
                foreach( DevExpress.XtraGrid.Columns.GridColumn col in _gv.Columns )
                {
                    // Marks every column currently in the view read-only.
                    col.OptionsColumn.ReadOnly = true;
                }

                ClearContext();

                InitializeStyles();
                InitializeEventing();

                _gv.RefreshDataRequested    += _gv_RefreshDataRequested;
                _gv.DoGroupingRequested     += _gv_DoGroupingRequested;

                _gv.AllowsGrouping          = true;

                _gv.DoActionRequested       += Import;
                _gv.DoDeleteRequested       += _gv_DeleteRequested;

                _gv.FocusedRowObjectChanged += _gv_FocusedRowObjectChanged;

                //override designer
               _filterModuleColumn.Caption = "Optical Module";
               // These run after the designer settings and hide the objective, read-only and
               // optical-module columns by default; callers can turn them back on through the
               // public properties.
               ObjectiveColumnVisible = false;
               ReadOnlyColumnVisible = false;
               FilterColumnVisible = false;

               // Snapshots this default layout so ResetUserPrefs can restore it later.
               _gv.CacheCurrentColumnLayout();
            }
            void _gv_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
            {
                // Only a real row object raises SelectedRowChanged, so losing focus to no row
                // raises nothing here.
                if( e.Row != null )
                {
                    SelectedRowChanged();
                }
            }
            void _gv_DoGroupingRequested()
            {
                GroupSort();
            }

            protected override void OnLoad( EventArgs e )
            {
                base.OnLoad( e );
                SetTooltips();
            }

            protected override void OnVisibleChanged( EventArgs e )
            {
                // Shows the column chooser again when the control becomes visible and hides it
                // when the control is hidden, so the floating chooser does not outlive its grid on
                // screen.
                base.OnVisibleChanged( e );

                if( Visible )
                {
                    ReShowColumnChooser();
                }
                else
                {
                    HideColumnChooser();
                }
            }

            void _gv_RefreshDataRequested()
            {
                // The control stays disabled during the reload, which blocks further clicks until
                // LoadContext finishes.
                using( new ControlDisableEnabler( this ) )
                {
                    GridRefresh();
                }
            }
            void _gv_DeleteRequested()
            {
                using( new ControlDisableEnabler( this ) )
                {
                    DeleteSelection();
                }
            }

        #endregion

        #region Initialization

            void InitializeEventing()
            {
                _gv.RowCellStyle                += _gv_RowCellStyle;

                _procDefGrid.DataSourceChanged  += _procDefGrid_DataSourceChanged;
            }
            /// <summary>
            /// The row whose object is the view's SelectedItem is drawn with the focused-row
            /// appearance, and every other row uses the normal row appearance; the check compares
            /// references.
            /// </summary>
            void _gv_RowCellStyle( object sender, RowCellStyleEventArgs e )
            {
                // Apply custom style to indicate that the focused row 
                // belongs to the origianlly selected list
                var disp = _gv.GetRow( e.RowHandle );
                if( ( disp != null ) && ( disp == _gv.SelectedItem ) )
                {
                    e.CombineAppearance( SolletraWinConstants.Grid.FocusedRow.Appearance );
                }
                else
                {
                    e.CombineAppearance( SolletraWinConstants.Grid.Row.Appearance );
                }
            }

            /// <summary>
            /// Copies the shared row, header and grid-line appearances and hides the row indicator
            /// column.
            /// </summary>
            void InitializeStyles()
            {
                _menuManager.SetMenuAppearances();

                _gv.Appearance.Row.Assign( SolletraWinConstants.Grid.Row.Appearance );
                _gv.Appearance.HeaderPanel.Assign( SolletraWinConstants.Grid.HeaderPanel.Appearance );
                _gv.Appearance.HorzLine.BackColor = SolletraWinConstants.Grid.LineColor;
                _gv.Appearance.VertLine.BackColor = SolletraWinConstants.Grid.LineColor;

                _gv.OptionsView.ShowIndicator = false;
            }

            /// <summary>
            /// Called on load and again at the end of LoadContext so these texts replace the
            /// designer defaults.
            /// </summary>
            void SetTooltips()
            {
                _gv.SearchControlTooltip    = "Find Analysis Definitions";
                _gv.RefreshButtonTooltip    = "Refresh Analysis Definitions";
                _gv.GroupingTooltip         = "Group by creator";
            }

        #endregion

        #region Context Loading

            /// <summary>
            /// Also serves as the refresh path: GridRefresh calls this again with the same context,
            /// so each refresh rebuilds the rows, the user sorter, the button states and the saved
            /// layout.
            /// </summary>
            public void LoadContext( IProcDefContext context )
            {
                _context = context;

                _gridUserSorter = new GenericGridUserSorter( context.CurrentUser() );

                // Everything inside the mute runs without triggering layout saves or focus-driven
                // permission checks.
                using( new Mute(_muteable) )
                {
                    GetProcDefDisplayListAndUpdateGrid();

                    _context_ManageActionsForPermissionLevelAndJobType();

                    // The layout is loaded after the data so it is applied to a populated view;
                    // captions follow so they are not overwritten by the layout.
                    _context.LoadColumnLayout( _gv );
                    _context.SetCustomColumnCaptions( _gv );

                    // Cube 3 is only used in the 3 color cube
                    if( !( context.GetIcModel().BuildType.Supports3ColorCube ) )
                    {
                        // The third colour column is dropped when the instrument build type does
                        // not support a three-colour cube.
                        _gv.Columns.Remove( _color3DataColumn );
                    }

                    _gv.HasAction                = context.HasActionButton;
                    _gv.ActionButtonEnabled      = context.HasActionButton;
                    _gv.ActionButtonImage        = Properties.Resources.LoadFrom_24x24;
                    _gv.ActionTooltip            = "Import Analysis Definition from disk";

                    _gv.DeleteTooltip            = "Delete Selected Analysis Definition";
                }

                SetTooltips();
            }

            /// <summary>
            /// A null or empty list clears the view and disables all buttons; this method does not
            /// assign a new DataSource in that case.
            /// </summary>
            void GetProcDefDisplayListAndUpdateGrid()
            {
                var displaySearchDefs = GetSearchProcDefsDisplayList();

                // If the retrieval fails, are we done?
                if( ( displaySearchDefs == null ) || !( displaySearchDefs.Any() ) )
                {
                    ClearContext();
                    return;
                }

                // ToList runs the deferred query once so the grid receives a concrete
                // List<DisplaySearchProcDef>.
                _procDefGrid.DataSource = displaySearchDefs.ToList();
            }
            /// <summary>
            /// Returns null for a missing context or no definitions; otherwise wraps each
            /// definition for display, and when ShowReadOnlyProcDefs is false keeps only those
            /// whose job type allows editing.
            /// </summary>
            IEnumerable<DisplaySearchProcDef>? GetSearchProcDefsDisplayList()
            {
                var searchDefs = _context?.GetSearchProcDefs();
                if( ( searchDefs == null ) || !( searchDefs.Any() ) )
                {
                    return null;
                }

                if( _context!.ShowReadOnlyProcDefs )
                {
                    return searchDefs.Select( spd => new DisplaySearchProcDef( spd ) );
                }

                return searchDefs.Where( spd => spd.JobType.ToJobType().AllowsProcDefEdit )
                                 .Select( spd => new DisplaySearchProcDef( spd ) );
            }

            /// <summary>
            /// Re-applies the action button and menu permissions whenever the enabled state
            /// changes, including when ControlDisableEnabler restores it.
            /// </summary>
            protected override void OnEnabledChanged( EventArgs e )
            {
                base.OnEnabledChanged( e );

                // If there is no context, skip out early
                if( _context == null )
                {
                    return;
                }

                // Set up the action button on the grid
                _gv.HasAction                = _context.HasActionButton;
                _gv.ActionButtonEnabled      = _context.HasActionButton;

                // Update the action buttons
                _context_ManageActionsForPermissionLevelAndJobType();
            }

            /// <summary>
            /// The context decides the state of edit, rename, save-copy, protected-copy and export
            /// from the current selection; delete is decided separately and applied both to the
            /// view's delete command and to the menu item so the two stay in step.
            /// </summary>
            void _context_ManageActionsForPermissionLevelAndJobType()
            {
                _context.ManageActionsForPermissionLevelAndJobType( _editButton,
                                                                    _renameButton,
                                                                    _saveCopyButton,
                                                                    _saveReadOnlyCopyButton,
                                                                    _exportButton,
                                                                    this.SelectedSearchProcDef );
                _gv.AllowsGrouping = _context!.AllowsGrouping;

                bool canDelete         = _context.CanUserDeleteProcDef( SelectedSearchProcDef );
                _gv.AllowsDelete       = canDelete;
                _deleteButton.Enabled  = canDelete;
            }

            /// <summary>
            /// Disables all six menu buttons, as used before a context is loaded and when no
            /// definitions are found.
            /// </summary>
            public void ClearContext()
            {
                _gv.ClearContext();
                _editButton.Enabled             = false;
                _renameButton.Enabled           = false;
                _saveCopyButton.Enabled         = false;
                _saveReadOnlyCopyButton.Enabled = false;
                _exportButton.Enabled           = false;
                _deleteButton.Enabled           = false;
            }

        #endregion

        #region Grid Events

            /// <summary>
            /// Skipped while muted so loading a layout in LoadContext does not immediately save it
            /// back.
            /// </summary>
            void _gv_ColumnPositionChanged( object sender, EventArgs e )
            {
                if( _muteable.IsMuted )
                {
                    return;
                }

                if( _context == null )
                {
                    return;
                }

                // Save the column layout
                _context.SaveColumnLayout( _gv );
            }

            /// <summary>
            /// SelectedRowChanged fires even while muted; only the permission update is suppressed.
            /// </summary>
            void _gv_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
            {
                this.SelectedRowChanged();
                
                if( _muteable.IsMuted ) { return; }

                _context_ManageActionsForPermissionLevelAndJobType();
            }

            /// <summary>
            /// Negative row handles, such as group rows or the auto-filter row, are ignored.
            /// </summary>
            void _gv_RowClick( object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e )
            {
                if( e.RowHandle < 0 )
                {
                    return;
                }

                // If it is a single click
                if( e.Clicks == 1 )
                {
                    // If right click, show context menu
                    if( ( e.Button == MouseButtons.Right ) &&
                        ( ShowContextMenu ) )
                    {
                        // Button states are refreshed just before the menu opens so they reflect
                        // the row that was right-clicked.
                        var gridView = (GridView)sender;
                        _context_ManageActionsForPermissionLevelAndJobType();
                        _contextMenu.ShowPopup( _menuManager, gridView.GridControl.PointToScreen( e.Location ) );
                    }

                    return;
                }

                // If it is a double click
                if( e.Clicks == 2 )
                {
                    var status = ProcDefOperationStatus.Success;

                    WaitService?.ShowIndicator( "Opening Analysis Definition..." );
                    try
                    {
                        // The context decides whether a double click edits the definition or
                        // raises ProcDefSelected; the status it returns is shown only when no
                        // exception was thrown, and the wait indicator is hidden either way.
                        status = _context!.Action_DoubleClick( () => EditSelection(),
                                                               () => { this.ProcDefSelected?.Invoke(); } );
                    }
                    catch( Exception exc )
                    {
                        SnTrace.WriteLine( exc.GetFullReport() );
                        throw;
                    }
                    finally
                    {
                        WaitService?.HideIndicator();
                    }

                    IncuCyteUiActions.Jobs.DisplayProcDefStatusMessage( this, status );
                }
            }

            void _selectBtn_Click( object sender, EventArgs e )
            {
                using( new ControlDisableEnabler( this ) )
                {
                    if( this.SelectedSearchProcDef == null )
                    {
                        return;
                    }

                    // Runs only when a row is selected; the context then decides whether to invoke
                    // the ProcDefSelected callback.
                    _context!.Action_Select( () =>
                    {
                        ProcDefSelected!();
                    } );
                }
            }
            void _editButton_ItemClick( object sender, ItemClickEventArgs e )
            {
                var procDef = this.SelectedSearchProcDef;
                if( procDef == null )
                    return;


                // Editing is refused with a licence message when the selected definition's job
                // type code is not among the valid job types from the setup API.
                var validJobTypes = _context.ProcessingDefinitionSetupApi().GetValidJobTypes().Select( jt => jt.TypeCode ).ToArray();
                if( !validJobTypes.Contains( procDef.JobType ) )
                {
                    ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                        .InvalidLicensePreventsEditProcDef( this.TopLevelControl );

                    return;
                }

                ProcDefOperationStatus status = ProcDefOperationStatus.Success;

                WaitService?.ShowIndicator( "Opening Analysis Definition..." );
                try
                {
                    status = EditSelection();
                }
                catch( Exception exc )
                {
                    SnTrace.WriteLine( exc.GetFullReport() );
                    throw;
                }
                finally
                {
                    WaitService?.HideIndicator();
                }

                IncuCyteUiActions.Jobs.DisplayProcDefStatusMessage( this, status );
            
            }
            void _renameButton_ItemClick( object sender, ItemClickEventArgs e )
            {
                using( new ControlDisableEnabler( this ) )
                {
                    RenameSelection();
                }
            }
            void _saveCopyButton_ItemClick( object sender, ItemClickEventArgs e )
            {
                // No need to validate planner coordinates because these rows all have valid coordinates
                using( new ControlDisableEnabler( this ) )
                {
                    SaveCopyOfSelection( false );
                }
            }
            void _saveReadOnlyCopyButton_ItemClick( object sender, ItemClickEventArgs e )
            {
                using( new ControlDisableEnabler( this ) )
                {
                    SaveCopyOfSelection(true );
                }
            }

            void _exportButton_ItemClick( object sender, ItemClickEventArgs e )
            {
                using( new ControlDisableEnabler( this ) )
                {
                    ExportSelection();
                }
            }
            /// <summary>
            /// Uses the same disable-and-delete path as the view's own delete command.
            /// </summary>
            void _deleteButton_ItemClick( object sender, ItemClickEventArgs e )
            {
                _gv_DeleteRequested();
            }

            /// <summary>
            /// A full reload through LoadContext, used as the callback that the context calls after
            /// changing definitions.
            /// </summary>
            void GridRefresh()
            {
                LoadContext( _context! );
            }
            /// <summary>
            /// Focuses the first row matching job type code, usage type and ID; pdefID overrides
            /// the definition's own ID, so with pd.ID 42 and no pdefID row 42 is chosen, while
            /// pdefID 7 chooses row 7. Nothing happens when the data source is not a
            /// List&lt;DisplaySearchProcDef&gt; or no row matches.
            /// </summary>
            public void GridSelectProcDef( ProcDef pd, Int32? pdefID = null )
            {
                var procDefs = _gv.DataSource as List<DisplaySearchProcDef>;

                if( procDefs != null )
                {
                    for( int i = 0; i < procDefs.Count(); i++ )
                    {
                        SearchProcDef procDef = procDefs[ i ].ToSearchProcDef();
                        {
                            if( ( procDef.JobType == pd.JobType.TypeCode ) &&
                                ( procDef.ProcDefUsageType == pd.ProcDefUsageType ) &&
                                ( procDef.ID == ( pdefID ?? pd.ID ) ) 
                            )
                            {
                                _gv.ClearSelection();
                                _gv.SelectedItem = procDefs[ i ];
                                _context_ManageActionsForPermissionLevelAndJobType();
                                return;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Reacts only when the user closed the setup form and this control is still alive; the
            /// handler unsubscribes itself so a form reports at most once.
            /// </summary>
            void setupFrm_FormClosed( object sender, FormClosedEventArgs e )
            {
                if( IsDisposed )
                {
                    return;
                }

                if( e.CloseReason != CloseReason.UserClosing )
                {
                    return;
                }

                var setupFrm = sender as PreviewerForm;
                if( setupFrm != null )
                {
                    setupFrm.FormClosed -= setupFrm_FormClosed;

                    // Be efficient. If there are changes on the setup form, don't refresh and don't select.
                    // The user is going to see a validation error when the setup form opens. It would be
                    // crazy to reset them when they did a ton of editing.
                    if( !( setupFrm.HasUnsavedProcDefChanges ) )
                    {
                        // We don't know any way to alter the resident ProcDef to know if it has been changed
                        //      outside of this datasource, or that the Setup form reloaded the grid dataset. 
                        // A more clean would be a dataset that refreshes itself and persisted as a local field.
                        GridRefresh();

                        if( setupFrm.CurrentProcDef != null )
                        {
                            GridSelectProcDef( setupFrm.CurrentProcDef );
                        }
                    }
                    else
                    {
                        // At this point it is anybody's guess as to what happened to the original ProcDef.
                        // It could be anywhere in the grid, removed or added or edited.
                    }
                }
                else
                {
                    // Thrown when the sender is not a PreviewerForm, since only that form is
                    // attached to this handler.
                    throw new UnexpectedCaseException();
                }

                
            }

        #endregion

        #region ProcDef Operations

            // Intentionally opening this operation up as it is usef for testing.
            public void Import()
            {
                // The imported definition is focused after the context's refresh callback has
                // rebuilt the grid.
                var pd = _context.ImportProcDef( this, () => GridRefresh() );

                if( pd != null )
                {
                    GridSelectProcDef( pd );
                }
            }

            /// <summary>
            /// Returns Success when nothing is selected; otherwise the context fills status and may
            /// return null, in which case no form opens. The setup form reports back through
            /// setupFrm_FormClosed, which refreshes and reselects.
            /// </summary>
            ProcDefOperationStatus EditSelection()
            {
                // No need to validate planner coordinates because these rows all have valid coordinates
                if( this.SelectedSearchProcDef == null )
                {
                    return ProcDefOperationStatus.Success;
                    }

                // Get the resident ID instance
                var status = ProcDefOperationStatus.Success;
                var procDef = _context.GetProcDefForEditOrSelect( this.SelectedSearchProcDef, false, ref status, () => GridRefresh() );
                if( procDef == null )
                {
                    return status;
                }

                IncuCyteUiActions.Jobs.OpenProcDefSetupForm( _context!.ProcessingDefinitionSetupApi(), this, procDef, setupFrm_FormClosed );

                return status;
            }
            void RenameSelection()
            {
                // No need to validate planner coordinates because these rows all have valid coordinates
                if( this.SelectedSearchProcDef == null )
                {
                    return;
                }

                // When the context returns the renamed definition it is focused again in the
                // refreshed grid.
                var procDef = _context!.RenameProcDef( this.SelectedSearchProcDef, this, () => GridRefresh() );
                if( procDef != null)
                {
                    GridSelectProcDef( procDef );
                }
            }
            void SaveCopyOfSelection( bool asReadOnly )
            {
                // No need to validate planner coordinates because these rows all have valid coordinates
                if( this.SelectedSearchProcDef == null )
                {
                    return;
                }

                // asReadOnly selects between a normal copy and a protected copy; the new
                // definition is focused if one is returned.
                var procDef = _context!.SaveCopyOfProcDef( this.SelectedSearchProcDef, asReadOnly, this, () => GridRefresh() );
                if( procDef != null)
                {
                    GridSelectProcDef( procDef );
                }
            }

            /// <summary>
            /// Returns false only when nothing is selected; true means the export request was
            /// handed to the context.
            /// </summary>
            public bool ExportSelection()
            {
                // No need to validate planner coordinates because these rows all have valid coordinates
                if( this.SelectedSearchProcDef == null )
                {
                    return false;
                }

                _context!.ExportProcDef( this.SelectedSearchProcDef, this, () => GridRefresh() );

                return true;
            }

            void DeleteSelection()
            {
                if( this.SelectedSearchProcDef == null )
                {
                    return;
                }

                // The context performs the removal and calls GridRefresh; nothing is reselected
                // afterwards.
                _context!.RemoveProcDef( this.SelectedSearchProcDef, this, () => GridRefresh() );
            }

        #endregion

        #region Not In Use
            /// <summary>
            /// Acts only if the view has already created its column chooser form.
            /// </summary>
            public void ReShowColumnChooser()
            {
                if( _gv.CustomizationForm != null )
                {
                    _gv.CustomizationForm.Show();
                }
            }

            public void HideColumnChooser()
            {
                if( _gv.CustomizationForm != null)
                {
                    _gv.CustomizationForm.Hide();
                }
            }

            /// <summary>
            /// Bound directly to the column's Visible flag; the constructor sets it to false.
            /// </summary>
            public bool ObjectiveColumnVisible
            {
                get
                {
                    return _objectiveColumn.Visible;
                }
                set
                {
                    _objectiveColumn.Visible = value;
                }
            }
            public bool FilterColumnVisible 
            { 
                get
                {
                    return _filterModuleColumn.Visible;
                }
                set 
                {
                _filterModuleColumn.Visible = value;
                } 
            }
            public bool ReadOnlyColumnVisible
            {
                get
                {
                    return _readOnly.Visible;
                }
                set
                {
                    _readOnly.Visible = value;
                }
            }

            // There are two ways to perform grouping, let's use the reliable native grouping first and see how that works.
            void GroupSort()
            {
                // When the view is grouped, a new grouper sorter is built and applied; otherwise
                // custom sorting and grouping are removed. This runs on every data source change
                // and on each grouping request.
                if( _gv.IsGrouped )
                {
                    _gv.GrouperSorter = GridGrouperSorter;
                    _gv.ApplyCustomSortingAndOrGrouping();
                }
                else
                {
                    _gv.GrouperSorter = null;
                    _gv.RemoveCustomSortingAndOrGrouping();
                }
            }

            /// <summary>
            /// Builds a new instance on every read from the user sorter, the view and the creator
            /// column; reading it before LoadContext leaves a null user sorter.
            /// </summary>
            public GenericGridGrouperSorter GridGrouperSorter
            {
                get
                {
                    return new GenericGridGrouperSorter( _gridUserSorter!, _gv, _creatorColumn );
                }
            }

            void _procDefGrid_DataSourceChanged( object sender, EventArgs e )
            {
                GroupSort();
            }

            /// <summary>
            /// Throws when grouping is allowed but no user sorter has been created.
            /// </summary>
            void ValidateCurrentUserSet()
            {
                if( _gv.AllowsGrouping && ( _gridUserSorter == null ) )
                {
                    throw new IcValidationException( "Are you sure you meant to not define a user sorter? Most load contexts define one. If you don't know the current user, you can still define a sorter and not get this exception.");
                }
            }
            void _refreshSimpleButton_Click( object sender, EventArgs e )
            {
                using( new ControlDisableEnabler( this ) )
                {
                    GridRefresh();
                }
            }

        #endregion

        #region User prefs
            /// <summary>
            /// Restores the layout cached at the end of the constructor, discarding the user's
            /// column changes in this view.
            /// </summary>
            public void ResetUserPrefs()
            {
                _gv.LoadColumnLayoutFromCache();
            }
        #endregion

        #region Unknown Use

            /// <summary>
            /// Disposes the designer container, which owns the popup menu and bar manager.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if( disposing && (components != null) )
                {
                    components.Dispose();
                }
                base.Dispose( disposing );
            }
            /// <summary>
            /// Builds the designer layout: twelve columns with Definition ID and Definition Type
            /// created without being made visible, the colour columns drawn as check boxes, six
            /// menu items with IDs 1 to 6 shared by the bar manager and popup menu, and the row
            /// click, column move and focus handlers on the view.
            /// </summary>
            protected override void InitializeComponent()
            {
                this.components = new Container();
                this._repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                this._procDefGrid = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
                this._gv = new Solletra.IncuCyte.Win.Controls.CustomGridView();
                this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._jobTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._readOnly = new DevExpress.XtraGrid.Columns.GridColumn();
                this._creatorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._color1DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._color2DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._phaseDataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._objectiveColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._filterModuleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this._procDefID = new DevExpress.XtraGrid.Columns.GridColumn();
                this._usageType = new DevExpress.XtraGrid.Columns.GridColumn();
                this._contextMenu = new DevExpress.XtraBars.PopupMenu( this.components );
                this._editButton = new DevExpress.XtraBars.BarButtonItem();
                this._renameButton = new DevExpress.XtraBars.BarButtonItem();
                this._saveCopyButton = new DevExpress.XtraBars.BarButtonItem();
                this._saveReadOnlyCopyButton = new DevExpress.XtraBars.BarButtonItem();
                this._exportButton = new DevExpress.XtraBars.BarButtonItem();
                this._deleteButton = new DevExpress.XtraBars.BarButtonItem();
                this._menuManager = new DevExpress.XtraBars.BarManager( this.components );
                this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
                this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
                this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
                this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
                this._color3DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                ( (System.ComponentModel.ISupportInitialize)( this._repositoryItemCheckEdit ) ).BeginInit();
                ( (System.ComponentModel.ISupportInitialize)( this._procDefGrid ) ).BeginInit();
                ( (System.ComponentModel.ISupportInitialize)( this._gv ) ).BeginInit();
                ( (System.ComponentModel.ISupportInitialize)( this._contextMenu ) ).BeginInit();
                ( (System.ComponentModel.ISupportInitialize)( this._menuManager ) ).BeginInit();
                ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemCheckEdit1 ) ).BeginInit();
                this.SuspendLayout();
                // 
                // _repositoryItemCheckEdit
                // 
                this._repositoryItemCheckEdit.AutoHeight = false;
                this._repositoryItemCheckEdit.DisplayValueChecked = "True";
                this._repositoryItemCheckEdit.DisplayValueUnchecked = "False";
                this._repositoryItemCheckEdit.Name = "_repositoryItemCheckEdit";
                // 
                // _procDefGrid
                // 
                this._procDefGrid.Anchor = ( ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Left )
                            | AnchorStyles.Right ) ) );
                this._procDefGrid.ExpandColumnCaption = "";
                this._procDefGrid.Location = new Point( 0, 0 );
                this._procDefGrid.MainView = this._gv;
                this._procDefGrid.Name = "_procDefGrid";
                this._procDefGrid.Padding = new Padding( 3 );
                this._procDefGrid.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[]
                {
            this.repositoryItemCheckEdit1} );
                this._procDefGrid.ReverseScrollWheel = false;
                this._procDefGrid.Size = new Size( 1021, 412 );
                this._procDefGrid.TabIndex = 0;
                this._procDefGrid.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gv} );
                // 
                // _gv
                // 
                this._gv.ActionButtonEnabled = true;
                this._gv.ActionButtonImage = null;
                this._gv.ActionTooltip = null;
                this._gv.AllowActionButtonSkinning = false;
                this._gv.AllowsDelete = false;
                this._gv.AllowsGrouping = false;
                this._gv.AllowsMultiSelect = false;
                this._gv.Appearance.HeaderPanel.Font = new Font( "Microsoft Sans Serif", 8.25F );
                this._gv.Appearance.HeaderPanel.Options.UseFont = true;
                this._gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
                this._gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._gv.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._gv.AutoRefreshEnabled = false;
                this._gv.AutoRefreshInterval = 10000D;
                this._gv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                this._gv.ColumnPanelRowHeight = 35;
                this._gv.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._nameColumn,
            this._jobTypeColumn,
            this._readOnly,
            this._creatorColumn,
            this._color1DataColumn,
            this._color2DataColumn,
            this._color3DataColumn,
            this._phaseDataColumn,
            this._objectiveColumn,
            this._filterModuleColumn,
            this._procDefID,
            this._usageType} );
                this._gv.DeleteTooltip = null;
                this._gv.EmptyTextString = "No items exist in this view";
                this._gv.GridControl = this._procDefGrid;
                this._gv.GrouperSorter = null;
                this._gv.GroupingTooltip = null;
                this._gv.HasAction = false;
                this._gv.Name = "_gv";
                this._gv.OptionsBehavior.Editable = false;
                this._gv.OptionsFind.AlwaysVisible = true;
                this._gv.OptionsView.ShowAutoFilterRow = true;
                this._gv.OptionsView.ShowGroupPanel = false;
                this._gv.RefreshButtonTooltip = "Refresh grid data";
                this._gv.RowHeight = 30;
                this._gv.SearchControlTooltip = "Search grid data";
                this._gv.SelectedItem = null;
                this._gv.ShowEmptyText = false;
                this._gv.ShowFindOptions = true;
                this._gv.RowClick += _gv_RowClick;
                this._gv.ColumnPositionChanged += _gv_ColumnPositionChanged;
                this._gv.FocusedRowChanged += _gv_FocusedRowChanged;
                this._nameColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._nameColumn.AppearanceHeader.Options.UseFont = true;
                this._nameColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._nameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._nameColumn.Caption = "Definition Name";
                this._nameColumn.FieldName = "Name";
                this._nameColumn.Name = "_nameColumn";
                this._nameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._nameColumn.Visible = true;
                this._nameColumn.VisibleIndex = 0;
                this._nameColumn.Width = 263;
                // 
                // _jobTypeColumn
                // 
                this._jobTypeColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._jobTypeColumn.AppearanceHeader.Options.UseFont = true;
                this._jobTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._jobTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._jobTypeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._jobTypeColumn.Caption = "Analysis Type";
                this._jobTypeColumn.FieldName = "JobType";
                this._jobTypeColumn.Name = "_jobTypeColumn";
                this._jobTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._jobTypeColumn.Visible = true;
                this._jobTypeColumn.VisibleIndex = 1;
                this._jobTypeColumn.Width = 136;
                // 
                // _readOnly
                // 
                this._readOnly.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._readOnly.AppearanceHeader.Options.UseFont = true;
                this._readOnly.AppearanceHeader.Options.UseTextOptions = true;
                this._readOnly.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._readOnly.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._readOnly.Caption = "Read Only";
                this._readOnly.ColumnEdit = this._repositoryItemCheckEdit;
                this._readOnly.FieldName = "ReadOnly";
                this._readOnly.Name = "_readOnly";
                this._readOnly.OptionsColumn.AllowEdit = false;
                this._readOnly.Visible = true;
                this._readOnly.VisibleIndex = 2;
                this._readOnly.Width = 43;
                // 
                // _creatorColumn
                // 
                this._creatorColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._creatorColumn.AppearanceHeader.Options.UseFont = true;
                this._creatorColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._creatorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._creatorColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._creatorColumn.Caption = "Creator";
                this._creatorColumn.FieldName = "Creator";
                this._creatorColumn.Name = "_creatorColumn";
                this._creatorColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._creatorColumn.Visible = true;
                this._creatorColumn.VisibleIndex = 3;
                this._creatorColumn.Width = 122;
                // 
                // _color1DataColumn
                // 
                this._color1DataColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._color1DataColumn.AppearanceHeader.Options.UseFont = true;
                this._color1DataColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._color1DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._color1DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._color1DataColumn.Caption = "Color1 Data";
                this._color1DataColumn.ColumnEdit = this._repositoryItemCheckEdit;
                this._color1DataColumn.FieldName = "Color1On";
                this._color1DataColumn.MinWidth = 44;
                this._color1DataColumn.Name = "_color1DataColumn";
                this._color1DataColumn.OptionsColumn.AllowEdit = false;
                this._color1DataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._color1DataColumn.Visible = true;
                this._color1DataColumn.VisibleIndex = 4;
                this._color1DataColumn.Width = 44;
                // 
                // _color2DataColumn
                // 
                this._color2DataColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._color2DataColumn.AppearanceHeader.Options.UseFont = true;
                this._color2DataColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._color2DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._color2DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._color2DataColumn.Caption = "Color2 Data";
                this._color2DataColumn.ColumnEdit = this._repositoryItemCheckEdit;
                this._color2DataColumn.FieldName = "Color2On";
                this._color2DataColumn.MinWidth = 44;
                this._color2DataColumn.Name = "_color2DataColumn";
                this._color2DataColumn.OptionsColumn.AllowEdit = false;
                this._color2DataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._color2DataColumn.Visible = true;
                this._color2DataColumn.VisibleIndex = 5;
                this._color2DataColumn.Width = 44;
                // 
                // _phaseDataColumn
                // 
                this._phaseDataColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._phaseDataColumn.AppearanceHeader.Options.UseFont = true;
                this._phaseDataColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._phaseDataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._phaseDataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._phaseDataColumn.Caption = "Phase Data";
                this._phaseDataColumn.ColumnEdit = this._repositoryItemCheckEdit;
                this._phaseDataColumn.FieldName = "PhaseOn";
                this._phaseDataColumn.MinWidth = 42;
                this._phaseDataColumn.Name = "_phaseDataColumn";
                this._phaseDataColumn.OptionsColumn.AllowEdit = false;
                this._phaseDataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._phaseDataColumn.Visible = true;
                this._phaseDataColumn.VisibleIndex = 7;
                this._phaseDataColumn.Width = 42;
                // 
                // _objectiveColumn
                // 
                this._objectiveColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._objectiveColumn.AppearanceHeader.Options.UseFont = true;
                this._objectiveColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._objectiveColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._objectiveColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._objectiveColumn.Caption = "Objective";
                this._objectiveColumn.FieldName = "Magnification";
                this._objectiveColumn.Name = "_objectiveColumn";
                this._objectiveColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._objectiveColumn.Visible = true;
                this._objectiveColumn.VisibleIndex = 8;
                this._objectiveColumn.Width = 87;
                // 
                // _filterModuleColumn
                // 
                this._filterModuleColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._filterModuleColumn.AppearanceHeader.Options.UseFont = true;
                this._filterModuleColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._filterModuleColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._filterModuleColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._filterModuleColumn.Caption = "Set by code";
                this._filterModuleColumn.FieldName = "Cube";
                this._filterModuleColumn.Name = "_filterModuleColumn";
                this._filterModuleColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._filterModuleColumn.Visible = true;
                this._filterModuleColumn.VisibleIndex = 9;
                this._filterModuleColumn.Width = 153;
                // 
                // _procDefID
                // 
                this._procDefID.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._procDefID.AppearanceHeader.Options.UseFont = true;
                this._procDefID.AppearanceHeader.Options.UseTextOptions = true;
                this._procDefID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._procDefID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._procDefID.Caption = "Definition ID";
                this._procDefID.FieldName = "ID";
                this._procDefID.Name = "_procDefID";
                this._procDefID.Width = 70;
                // 
                // _usageType
                // 
                this._usageType.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._usageType.AppearanceHeader.Options.UseFont = true;
                this._usageType.AppearanceHeader.Options.UseTextOptions = true;
                this._usageType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._usageType.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._usageType.Caption = "Definition Type";
                this._usageType.FieldName = "ProcDefUsageType";
                this._usageType.Name = "_usageType";
                this._usageType.Width = 70;
                // 
                // _contextMenu
                // 
                this._contextMenu.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._editButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._renameButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveCopyButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveReadOnlyCopyButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._exportButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteButton)} );
                this._contextMenu.Manager = this._menuManager;
                this._contextMenu.Name = "_contextMenu";
                // 
                // _editButton
                // 
                this._editButton.Caption = "&Edit...";
                this._editButton.Id = 1;
                this._editButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.edit_16x16;
                this._editButton.Name = "_editButton";
                this._editButton.ItemClick += _editButton_ItemClick;
                // 
                // _renameButton
                // 
                this._renameButton.Caption = "Re&name...";
                this._renameButton.Id = 2;
                this._renameButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Rename_16x16;
                this._renameButton.Name = "_renameButton";
                this._renameButton.ItemClick += _renameButton_ItemClick;
                // 
                // _saveCopyButton
                // 
                this._saveCopyButton.Caption = "Save &As...";
                this._saveCopyButton.Id = 3;
                this._saveCopyButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveAs_16x16;
                this._saveCopyButton.Name = "_saveCopyButton";
                this._saveCopyButton.ItemClick += _saveCopyButton_ItemClick;
                // 
                // _saveReadOnlyCopyButton
                // 
                this._saveReadOnlyCopyButton.Caption = "Save &Protected Copy...";
                this._saveReadOnlyCopyButton.Id = 4;
                this._saveReadOnlyCopyButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveProtectedCopy_16x16;
                this._saveReadOnlyCopyButton.Name = "_saveReadOnlyCopyButton";
                this._saveReadOnlyCopyButton.ItemClick += _saveReadOnlyCopyButton_ItemClick;
                // 
                // _exportButton
                // 
                this._exportButton.Caption = "E&xport...";
                this._exportButton.Id = 5;
                this._exportButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Export_16x16;
                this._exportButton.Name = "_exportButton";
                this._exportButton.ItemClick += _exportButton_ItemClick;
                // 
                // _deleteButton
                // 
                this._deleteButton.Caption = "&Delete";
                this._deleteButton.Id = 6;
                this._deleteButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_16x16;
                this._deleteButton.Name = "_deleteButton";
                this._deleteButton.ItemClick += _deleteButton_ItemClick;
                // 
                // _menuManager
                // 
                this._menuManager.DockControls.Add( this.barDockControlTop );
                this._menuManager.DockControls.Add( this.barDockControlBottom );
                this._menuManager.DockControls.Add( this.barDockControlLeft );
                this._menuManager.DockControls.Add( this.barDockControlRight );
                this._menuManager.Form = this;
                this._menuManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this._editButton,
            this._renameButton,
            this._saveCopyButton,
            this._saveReadOnlyCopyButton,
            this._exportButton,
            this._deleteButton} );
                this._menuManager.MaxItemId = 7;
                // 
                // barDockControlTop
                // 
                this.barDockControlTop.CausesValidation = false;
                this.barDockControlTop.Dock = DockStyle.Top;
                this.barDockControlTop.Location = new Point( 0, 0 );
                this.barDockControlTop.Manager = this._menuManager;
                this.barDockControlTop.Size = new Size( 1021, 0 );
                // 
                // barDockControlBottom
                // 
                this.barDockControlBottom.CausesValidation = false;
                this.barDockControlBottom.Dock = DockStyle.Bottom;
                this.barDockControlBottom.Location = new Point( 0, 415 );
                this.barDockControlBottom.Manager = this._menuManager;
                this.barDockControlBottom.Size = new Size( 1021, 0 );
                // 
                // barDockControlLeft
                // 
                this.barDockControlLeft.CausesValidation = false;
                this.barDockControlLeft.Dock = DockStyle.Left;
                this.barDockControlLeft.Location = new Point( 0, 0 );
                this.barDockControlLeft.Manager = this._menuManager;
                this.barDockControlLeft.Size = new Size( 0, 415 );
                // 
                // barDockControlRight
                // 
                this.barDockControlRight.CausesValidation = false;
                this.barDockControlRight.Dock = DockStyle.Right;
                this.barDockControlRight.Location = new Point( 1021, 0 );
                this.barDockControlRight.Manager = this._menuManager;
                this.barDockControlRight.Size = new Size( 0, 415 );
                // 
                // _color3DataColumn
                // 
                this._color3DataColumn.AppearanceHeader.Font = new Font( "Tahoma", 8.25F, FontStyle.Bold );
                this._color3DataColumn.AppearanceHeader.Options.UseFont = true;
                this._color3DataColumn.AppearanceHeader.Options.UseTextOptions = true;
                this._color3DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this._color3DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this._color3DataColumn.Caption = "Color3 Data";
                this._color3DataColumn.ColumnEdit = this.repositoryItemCheckEdit1;
                this._color3DataColumn.FieldName = "Color3On";
                this._color3DataColumn.MinWidth = 44;
                this._color3DataColumn.Name = "_color3DataColumn";
                this._color3DataColumn.OptionsColumn.AllowEdit = false;
                this._color3DataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                this._color3DataColumn.Visible = true;
                this._color3DataColumn.VisibleIndex = 6;
                this._color3DataColumn.Width = 46;
                // 
                // repositoryItemCheckEdit1
                // 
                this.repositoryItemCheckEdit1.AutoHeight = false;
                this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
                // 
                // ProcDefGrid
                // 
                this.Appearance.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
                this.Appearance.Options.UseFont = true;
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.AutoScroll = true;
                this.Controls.Add( this._procDefGrid );
                this.Controls.Add( this.barDockControlLeft );
                this.Controls.Add( this.barDockControlRight );
                this.Controls.Add( this.barDockControlBottom );
                this.Controls.Add( this.barDockControlTop );
                this.Name = "ProcDefGrid";
                this.Size = new Size( 1021, 415 );
                ( (System.ComponentModel.ISupportInitialize)( this._repositoryItemCheckEdit ) ).EndInit();
                ( (System.ComponentModel.ISupportInitialize)( this._procDefGrid ) ).EndInit();
                ( (System.ComponentModel.ISupportInitialize)( this._gv ) ).EndInit();
                ( (System.ComponentModel.ISupportInitialize)( this._contextMenu ) ).EndInit();
                ( (System.ComponentModel.ISupportInitialize)( this._menuManager ) ).EndInit();
                ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemCheckEdit1 ) ).EndInit();
                this.ResumeLayout( false );
                this.PerformLayout();

            }

        #endregion
    }
}
