/*
 * Defines the search view of a DevExpress WinForms screen that lists vessels in a master-detail
 * grid, with jobs and sub-jobs nested under each vessel row. The constructor runs a fixed
 * sequence. First it sets up styles, saved column layouts, grid event wiring and the detail level
 * tree. Then it takes the view model from the MVVM context, registers the view as a service,
 * attaches bindings and commands, and points the find panel at the vessel grid. Detail rows are
 * supplied on demand through the master-row events wired in InitializeEventing, and the grid
 * matches them to the level tree by relation name.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;
namespace Solletra.IncuCyte.Win.Mvvm.Views.Search
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using DevExpress.Mvvm;
    using DevExpress.Mvvm.POCO;
    using DevExpress.Skins;
    using DevExpress.Utils.MVVM;
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking2010.Views;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraWaitForm;
    using Solletra.Win.Controls;
    using IncuCyte.Client;
    using IncuCyte.Client.Mvvm.Services.Jobs;
    using IncuCyte.Models;
    using System.Linq;
    using Solletra.IncuCyte.Win.Controls.Grids;
    using Solletra.IncuCyte.Win.Forms;
    using Solletra.IncuCyte.Win.Mvvm.Services;
    using Forms;

    [ViewType("Search.ViewSearch")]
    public partial class ViewSearchView : ViewSearchViewBase, IViewSearchService, ISnGridFindControlContentContext
    {
        #region private fields

        private const int SEARCH_BUTTON_INDEX = 1;

        private const int CLEAR_BUTTON_INDEX = 0;

        private int? _selectedVesselId;
        private int? _selectedJobId;
        private int? _selectedParentJobId;
        /// <summary>
        /// Relation names used by the level tree nodes. The grid picks the detail level for a
        /// master row by matching these strings, so they must agree with the names the
        /// MasterRowGetRelationName handler reports.
        /// </summary>
        private readonly string JobRelationGridName = "Jobs";
        private readonly string SubJobRelationGridName = "SubJobs";
        private DevExpress.XtraGrid.Views.Grid.Customization.CustomizationForm _detailColumnChooser;
        private readonly List<GridView> _detailViews = new List<GridView>();
        private Font _emptyStringFont = null;

        private MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private GridControl _vesselGridControl;
        private GridView _vesselGridView;
        private LayoutControlItem _vesselGridLayoutControlItem;
        private GridColumn _vesselIdColumn;
        private GridColumn _vesselNameColumn;
        private GridColumn _vesselOwnerColumn;
        private GridColumn _vesselFirstScanColumn;
        private GridColumn _vesselLastScanColumn;
        private GridColumn _vesselScanTypeColumn;
        private GridColumn _vesselCellTypeColumn;
        private GridColumn _vesselPassageColumn;
        private GridColumn _vesselColor1DataColumn;
        private GridColumn _vesselColor1NameColumn;
        private GridColumn _vesselColor2DataColumn;
        private GridColumn _vesselColor2NameColumn;
        private GridColumn _vesselColor3DataColumn;
        private GridColumn _vesselColor3NameColumn;
        private GridColumn _vesselPhaseDataColumn;
        private GridColumn _vesselMagnificationColumn;
        private GridColumn _vesselTypeColumn;
        private LayoutControlGroup _searchLayoutControlGroup;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridView _jobGridView;
        private GridView _subJobGridView;
        private GridColumn _jobIdColumn;
        private GridColumn _jobTypeColumn;
        private GridColumn _jobCreatorColumn;
        private GridColumn _jobCreatedColumn;
        private GridColumn _jobCompletedColumn;
        private GridColumn _jobColor1DataColumn;
        private GridColumn _jobColor2DataColumn;
        private GridColumn _jobColor3DataColumn;
        private GridColumn _jobPhaseDataColumn;
        private GridColumn _jobHasErrorsColumn;
        private GridColumn _jobOpenEndedColumn;
        private GridColumn _jobIdColumn2;
        private GridColumn _jobTypeColumn2;
        private GridColumn _jobCreatorColumn2;
        private GridColumn _jobCreatedColumn2;
        private GridColumn _jobCompletedColumn2;
        private GridColumn _jobColor1DataColumn2;
        private GridColumn _jobColor2DataColumn2;
        private GridColumn _jobColor3DataColumn2;
        private GridColumn _jobPhaseDataColumn2;
        private GridColumn _jobHasErrorsColumn2;
        private GridColumn _jobOpenEndedColumn2;
        private GridColumn _procDefNameColumn2;
        private GridColumn _jobNotes2;
        private RepositoryItemTextEdit repositoryItemTextEdit10;
        private VesselSwellControl _vesselSwellControl;
        private LayoutControlItem _vesselLayoutControlItem;
        private TextEdit _cellTypeTextEdit;
        private TextEdit _scanTypeTextEdit;
        private TextEdit _vesselNameTextEdit;
        private TextEdit _vesselIdTextEdit;
        private LayoutControlGroup _notebookLayoutControlGroup;
        private LayoutControlItem _vesselIdLayoutControlItem;
        private LayoutControlItem _vesselNameLayoutControlItem;
        private LayoutControlItem _scanTypeLayoutControlItem;
        private LayoutControlItem _cellTypeLayoutControlItem;
        private TextEdit _magnificationTextEdit;
        private TextEdit _vesselTypeTextEdit;
        private LayoutControlItem _vesselTypeLayoutControlItem;
        private LayoutControlItem _magnificationLayoutControlItem;
        private MemoEdit _vesselNotesMemoEdit;
        private LayoutControlItem _vesselNotesLayoutControlItem;
        private MemoEdit _jobNotesMemoEdit;
        private TextEdit _jobTypeTextEdit;
        private TextEdit _jobIdTextEdit;
        private LayoutControlItem _jobIdLayoutControlItem;
        private LayoutControlItem _jobTypeLayoutControlItem;
        private LayoutControlItem _jobNotesLayoutControlItem;
        private LayoutControlGroup _notesLayoutControlGroup;
        private GridColumn _procDefNameColumn;
        private GridColumn _emptyColumn;
        private GridColumn _emptyJobColumn;
        private LabelControl _noPlateMapLabelControl;
        private SnClickableUltraFlatButton _yesPlateMapSimpleButton;
        private SnCheckEdit _color2CheckEdit;
        private SnCheckEdit _color1CheckEdit;
        private SnCheckEdit _phaseCheckEdit;
        private LayoutControlItem _phaseLayoutControlItem;
        private LayoutControlItem _color1LayoutControlItem;
        private LayoutControlItem _color2LayoutControlItem;
        private LayoutControlGroup _plateMapLayoutControlGroup;
        private LayoutControlItem _yesPlateMapLayoutControlItem;
        private LayoutControlItem _noPlateMapLayoutControlItem;
        private TextEdit _procDefNameTextEdit;
        private LayoutControlGroup _jobPropertiesLayoutControlGroup;
        private LayoutControlItem _procDefNameLayoutControlItem;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private PopupMenu _contextMenu;
        private BarManager _barManager;
        private BarButtonItem _openDvVesselBarButtonItem;
        private BarButtonItem _openDvJobBarButtonItem;
        private LayoutControlGroup _vesselLayoutControlGroup;
        private ProgressPanel _loadingProgressPanel;
        private LayoutControlItem _loadingLayoutControlItem;
        private BarButtonItem _viewJobDetailsBarButtonItem;
        private BarButtonItem _exportAnalysisDefinitionBarButtonItem;
        private BarButtonItem _deleteAnalysisJobBarButtonItem;
        private BarButtonItem _viewJobMetricsBarButtonItem;
        private Solletra.IncuCyte.Win.Controls.SnGridFindControlContent _vesselSearchControl;
        private LayoutControlItem _vesselSearchControlLayoutItem;
        private GridColumn _jobNotes;
        private DevExpress.Utils.ImageCollection _imageCollection;
        private LayoutControlGroup _imageChannelsLayoutControlGroup;
        private SimpleLabelItem _noSelectionSimpleLabelItem;
        private GridColumn _vesselFilter;
        private SnCheckEdit _color3CheckEdit;
        private LayoutControlItem _color3LayoutControlItem;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewSearchView" /> class.
        /// </summary>
        public ViewSearchView()
        {
            // Styling and loading of saved column layouts run before events are attached. Layout
            // changes made while loading preferences therefore do not reach handlers such as
            // ColumnPositionChanged or ColumnFilterChanged.
            InitializeStyles();
            InitializePreferences();
            InitializeEventing();
            InitializeGridHierarchy();

            // ViewModel is assigned before the view registers itself and before the bindings are
            // built against the same context.
            ViewModel = _mvvmContext.GetViewModel<ViewSearchViewModel>();

            // Registering the view makes its IViewSearchService implementation available through
            // the context, so the view model can call back into this view.
            _mvvmContext.RegisterService(this);

            // OfType gives the typed fluent API that the binding and command setup below declares
            // against the view model.
            var viewModel =
                _mvvmContext.OfType<ViewSearchViewModel>();

            InitializeBindings(viewModel);
            BindCommands(viewModel);

            // The find control receives this view as its ISnGridFindControlContentContext. Its
            // search box is attached to the vessel grid, so text typed there filters the vessel
            // rows.
            _vesselSearchControl.LoadContext(this);
            _vesselSearchControl.SearchControl.Properties.Client = _vesselGridControl;

            // Both scan-date columns receive the same date column setup.
            _vesselLastScanColumn.SetGridViewColumnForDates();
            _vesselFirstScanColumn.SetGridViewColumnForDates();
            // This is set in code after the designer setup, so this caption replaces whatever the
            // designer gave the filter column.
            _vesselFilter.Caption = @"Optical Module";
        }

        void InitializeGridHierarchy()
        {
            // Builds the master-detail level tree. Vessel rows can expand to a Jobs level and a
            // SubJobs level, and each job row can expand to its own SubJobs level. The sub-job
            // view is the template for both sub-job positions, but each position gets its own
            // GridLevelNode object.
            var jobLevelNode = new GridLevelNode
            {
                LevelTemplate = _jobGridView,
                RelationName = JobRelationGridName
            };
            var subJobLevelNode = new GridLevelNode
            {
                LevelTemplate = _subJobGridView,
                RelationName = SubJobRelationGridName
            };
            var subJobLevelNode2 = new GridLevelNode
            {
                LevelTemplate = _subJobGridView,
                RelationName = SubJobRelationGridName
            };

            // Clearing first replaces any levels defined in the designer, so the tree holds
            // exactly the three nodes built here.
            _vesselGridControl.LevelTree.Nodes.Clear();
            _vesselGridControl.LevelTree.Nodes.AddRange(new [] { jobLevelNode, subJobLevelNode});

            // Nodes[0] is the Jobs node just added, so this nests sub-jobs under jobs as well as
            // directly under vessels.
            _vesselGridControl.LevelTree.Nodes[0].Nodes.AddRange(new[] { subJobLevelNode2});
        }

        void InitializeStyles()
        {
            _barManager.SetMenuAppearances();

            // style all grids the same
            InitializeGridViewStyle(_vesselGridView);
            // Applying the same appearance to the job and sub-job template views gives the detail
            // grids the same look as the vessel grid.
            InitializeGridViewStyle(_jobGridView);
            InitializeGridViewStyle(_subJobGridView);

            // DetailHeight is the maximum height of a detail view. Int32.MaxValue removes the cap,
            // so nested job and sub-job grids grow to show their rows instead of scrolling inside
            // a fixed box.
            _jobGridView.DetailHeight = Int32.MaxValue;
            _subJobGridView.DetailHeight = Int32.MaxValue;

            _cellTypeTextEdit.ApplyStandardLookAndFeel(true);

            _jobIdTextEdit.ApplyStandardLookAndFeel(true);
            _jobTypeTextEdit.ApplyStandardLookAndFeel(true);

            _magnificationTextEdit.ApplyStandardLookAndFeel(true);

            _procDefNameTextEdit.ApplyStandardLookAndFeel(true);

            _scanTypeTextEdit.ApplyStandardLookAndFeel(true);

            _vesselIdTextEdit.ApplyStandardLookAndFeel(true);
            _vesselNameTextEdit.ApplyStandardLookAndFeel(true);
            _vesselTypeTextEdit.ApplyStandardLookAndFeel(true);
            _jobNotesMemoEdit.ApplyStandardLookAndFeel(true);
            _vesselNotesMemoEdit.ApplyStandardLookAndFeel(true);

            // The swell control draws vessel graphics using the shared vessel colour set from
            // IncuCyteWinConstants.
            _vesselSwellControl.ScanPatternColor = IncuCyteWinConstants.VesselColors.ScanPattern;
            _vesselSwellControl.SelectedSectorColor = IncuCyteWinConstants.VesselColors.SelectedSector;
            _vesselSwellControl.VesselColor = IncuCyteWinConstants.VesselColors.Vessel;
            _vesselSwellControl.VesselLabelColor = IncuCyteWinConstants.VesselColors.VesselLabel;
            _vesselSwellControl.VesselOutlineColor = IncuCyteWinConstants.VesselColors.VesselOutline;

            // The no-selection label takes the dark background colour as its text colour and uses
            // the font returned by EmptyStringFont.
            _noSelectionSimpleLabelItem.AppearanceItemCaption.ForeColor = Solletra.Win.SolletraWinConstants.DarkBackground;
            _noSelectionSimpleLabelItem.AppearanceItemCaption.Font = EmptyStringFont;

            // The layout control's look and feel is applied last, after the individual editors
            // have been styled.
            _layoutControl.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// Applies a standard appearance to a grid view
        /// </summary>
        private void InitializeGridViewStyle(GridView gv)
        {
            // Assign copies the shared row and header appearance settings into this view's own
            // appearance objects. The horizontal and vertical grid line colours are set directly
            // to one shared colour.
            gv.Appearance.Row.Assign(Solletra.Win.SolletraWinConstants.Grid.Row.Appearance);
            gv.Appearance.HeaderPanel.Assign(Solletra.Win.SolletraWinConstants.Grid.HeaderPanel.Appearance);
            gv.Appearance.HorzLine.BackColor = Solletra.Win.SolletraWinConstants.Grid.LineColor;
            gv.Appearance.VertLine.BackColor = Solletra.Win.SolletraWinConstants.Grid.LineColor;
        }

        /// <summary>
        /// Handles the user settings for this view
        /// </summary>
        void InitializePreferences()
        {
            // The current column layout of each view is cached before the saved user layout is
            // loaded over it. Reversing this order would cache the user's layout rather than the
            // designer's.
            _vesselGridView.CacheCurrentColumnLayout();
            _jobGridView.CacheCurrentColumnLayout();
            _subJobGridView.CacheCurrentColumnLayout();

            // Each grid reads its own user-preference key from the current session.
            // MainForm.Current and its CurrentSession must therefore exist before this view is
            // constructed.
            _vesselGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ViewVesselsGrid, MainForm.Current.CurrentSession.UserPrefs);
            _jobGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ViewJobsGrid, MainForm.Current.CurrentSession.UserPrefs);
            _subJobGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ViewSubJobsGrid, MainForm.Current.CurrentSession.UserPrefs);

            // These are set after loading so the two empty columns stay first in the visible
            // order, whatever position the saved layout gave them.
            _emptyColumn.VisibleIndex = 0;
            _emptyJobColumn.VisibleIndex = 0;
        }

        /// <summary>
        /// Initializes the view's eventing mechanisms
        /// </summary>
        void InitializeEventing()
        {
            // These grid-control events concern the views the control manages, including detail
            // views created as rows expand. The subscriptions that follow are made on the
            // top-level vessel view only.
            _vesselGridControl.ViewRegistered += _vesselGridControl_ViewRegistered;
            _vesselGridControl.ViewRemoved += _vesselGridControl_ViewRemoved;
            _vesselGridControl.FocusedViewChanged += _vesselGridControl_FocusedViewChanged;

            // Row and cell clicks on the vessel view are handled separately, so both whole-row and
            // per-cell clicks reach this view.
            _vesselGridView.RowClick += _vesselGridView_RowClick;
            _vesselGridView.RowCellClick += _vesselGridView_RowCellClick;
            _vesselGridView.CustomDrawCell += _vesselGridView_CustomDrawCell;
            // This handler is attached to the grid control's Paint event rather than to a per-cell
            // draw event, so it runs on each repaint of the whole control.
            _vesselGridView.GridControl.Paint += _vesselGridView_CustomPaintCell;
            _vesselGridView.CustomDrawColumnHeader += _vesselGridView_CustomDrawColumnHeader;
            // These master-row events supply detail data on demand. They report whether a vessel
            // row has children, how many relations it has, their names (matched against the level
            // tree) and the child lists; MasterRowExpanded reacts after a row opens.
            _vesselGridView.MasterRowEmpty += _vesselGridView_MasterRowEmpty;
            _vesselGridView.MasterRowExpanded += OnMasterRowExpanded;
            _vesselGridView.MasterRowGetChildList += _vesselGridView_MasterRowGetChildList;
            _vesselGridView.MasterRowGetRelationName += _vesselGridView_MasterRowGetRelationName;
            _vesselGridView.MasterRowGetRelationCount += _vesselGridView_MasterRowGetRelationCount;
            // Focus changes on the vessel view are observed here, separately from the
            // control-level FocusedViewChanged event that fires when focus moves between the
            // vessel view and a detail view.
            _vesselGridView.FocusedRowChanged += _vesselGridView_FocusedRowChanged;
            _vesselGridView.CustomDrawFilterPanel += _vesselGridView_CustomDrawFilterPanel;
            _vesselGridView.RowCellStyle += _vesselGridView_RowCellStyle;
            // Filter, column-order and data-source changes on the vessel view are observed only
            // from this point on, after the saved layout has already been applied.
            _vesselGridView.ColumnFilterChanged += _vesselGridView_ColumnFilterChanged;
            _vesselGridView.ColumnPositionChanged += _vesselGridView_ColumnPositionChanged;
            _vesselGridView.DataSourceChanged += _vesselGridView_DataSourceChanged;
            // CustomDrawEmptyForeground is raised when the vessel grid has no rows to display,
            // letting the view draw its own empty-state content.
            _vesselGridView.CustomDrawEmptyForeground += OnVesselGridViewCustomDrawEmptyForeground;
        }

        #endregion
    }
}
