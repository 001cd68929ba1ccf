/*
 * Lists vessel types in a grid filtered by a search box, and stores the clicked or focused row as
 * the view model's selected vessel type. The grid's data source is bound to the view model's
 * SearchVesselTypes collection. Whenever that collection changes, the saved column layout is
 * reloaded from user preferences while a mute is held, so the column moves it causes are not saved
 * straight back; a user's column move is saved. On activation the page refocuses the previously
 * selected row, or shows the grid without a focus highlight until a row is clicked. A double click
 * advances the wizard when it allows.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    [DevExpress.Utils.MVVM.UI.ViewType("Scheduling.AddVessel.VesselTypeSearch")]
    public class VesselTypeSearchWizardPageView : VesselTypeSearchWizardPageViewBase
    {
        #region Fields

        /// <summary>
        /// True while the focus highlight is off because nothing is selected yet; the next click on
        /// a valid row turns the highlight back on.
        /// </summary>
        bool _isGridUnselectable;
        /// <summary>
        /// Stops focus changes from writing the selection until a row has been clicked or a
        /// selection already exists, so a focus move the user did not make does not pick a vessel
        /// type.
        /// </summary>
        bool _changeSelectionOnFocusChanged;
        /// <summary>
        /// Muted by OnVesselTypesChanged while a layout loads; the column-position handler checks
        /// it.
        /// </summary>
        readonly Muteable _muteable;
        System.ComponentModel.IContainer components = null;
        MVVMContext _mvvmContext;
        SnLayoutControl _layoutControl;
        LayoutControlGroup _rootLayoutControlGroup;
        GridControl _vesselTypeGridControl;
        GridView _vesselTypeGridView;
        LayoutControlItem _vesselTypeLayoutControlItem;
        DevExpress.XtraEditors.SearchControl _vesselTypeSearchControl;
        LayoutControlItem _vesselTypeSearchLayoutControlItem;
        GridColumn _manufacturerGridColumn;
        GridColumn _vesselTypeCategoryGridColumn;
        GridColumn _wellsGridColumn;
        GridColumn _areaGridColumn;
        GridColumn _catalogNumbersGridColumn;
        GridColumn _vesselTypeNameGridColumn;
        GridColumn _trayNameGridColumn;
        RepositoryItemMemoEdit _catalogNumbersRepositoryItemMemoEdit;

        #endregion

        public VesselTypeSearchWizardPageView()
        {
            _muteable = new Muteable();

            InitializeEventing();

            ViewModel = _mvvmContext.GetViewModel<VesselTypeSearchWizardPageViewModel>();
            // Registering the view as a service lets the view model reach it through the MVVM
            // context.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<VesselTypeSearchWizardPageViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        void InitializeEventing()
        {
            _vesselTypeGridView.RowClick += _vesselTypeGridView_RowClick;
            _vesselTypeGridView.DoubleClick += _vesselTypeGridView_DoubleClick;
            _vesselTypeGridView.ColumnPositionChanged += _vesselTypeGridView_ColumnPositionChanged;
            _vesselTypeGridView.FocusedRowChanged += _vesselTypeGridView_FocusedRowChanged;
        }

        void InitializeBindings(MVVMContextFluentAPI<VesselTypeSearchWizardPageViewModel> fluentApi)
        {
            fluentApi
                .SetBinding(_vesselTypeGridControl,
                    gc => gc.DataSource,
                    vm => vm.SearchVesselTypes);

            // Runs OnVesselTypesChanged each time SearchVesselTypes is replaced, so a new list
            // gets the saved column layout.
            fluentApi
                .SetTrigger(vm => vm.SearchVesselTypes, OnVesselTypesChanged);
        }

        void BindCommands(MVVMContextFluentAPI<VesselTypeSearchWizardPageViewModel> fluentApi)
        {

        }

        void OnVesselTypesChanged(ObservableCollection<GridSearchVesselType> obj)
        {
            // Loading a layout moves columns and raises ColumnPositionChanged; while muted, that
            // handler returns early, so the layout is not saved back during the load.
            using (new Mute(_muteable))
            {
                _vesselTypeGridView.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ScheduleVesselTypesGrid,
                    ViewModel.Manager.ParentSchedule.UpcomingScansApi.UserPrefs());
            }
        }

        void _vesselTypeGridView_DoubleClick(object sender, EventArgs e)
        {
            SnAssert.IsTrue(ViewModel.Manager != null);
            WizardViewModel wizardViewModel = ViewModel.Manager.Wizard;
            // When the wizard reports it cannot move on, the double click does nothing.
            if (wizardViewModel.CanGoToNextPage())
            {
                wizardViewModel.GoToNextPage();
            }
        }

        void _vesselTypeGridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Clicks that do not hit a data row are ignored and leave the selection and highlight
            // as they were.
            if (e.RowHandle == GridControl.InvalidRowHandle) return;

            if (_isGridUnselectable) UpdateGridSelectability(true);

            var value = (GridSearchVesselType)_vesselTypeGridView.GetRow(e.RowHandle);
            ViewModel.SelectedVesselType = value;

            // From now on, keyboard focus moves also change the selection.
            _changeSelectionOnFocusChanged = true;
        }

        void _vesselTypeGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle == GridControl.InvalidRowHandle || !_changeSelectionOnFocusChanged) return;

            var value = (GridSearchVesselType)_vesselTypeGridView.GetRow(e.FocusedRowHandle);
            ViewModel.SelectedVesselType = value;
        }

        void _vesselTypeGridView_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (_muteable.IsMuted) return;

            _vesselTypeGridView.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ScheduleVesselTypesGrid,
                ViewModel.Manager.ParentSchedule.UpcomingScansApi.UserPrefs());
        }

        protected override void OnActivateView()
        {
            var emptySelection = ViewModel.SelectedVesselType == null;
            // If a vessel type was already chosen, focus moves keep the selection in step at once;
            // otherwise they wait for the first row click.
            _changeSelectionOnFocusChanged = ViewModel.SelectedVesselType != null;

            if (emptySelection)
            {
                _vesselTypeGridView.TopRowIndex = 0;
                UpdateGridSelectability(false);
            }
            else
            {
                // IndexOf gives the position in the data source. GetRowHandle turns it into the
                // grid's row handle, which can differ from the position once the grid is sorted or
                // filtered.
                var indexOf = ViewModel.SearchVesselTypes.IndexOf(ViewModel.SelectedVesselType);
                var rowHandle = _vesselTypeGridView.GetRowHandle(indexOf);
                _vesselTypeGridView.FocusedRowHandle = rowHandle;
                _vesselTypeGridView.MakeRowVisible(rowHandle);
            }
            _vesselTypeGridControl.Focus();

            if (emptySelection) UpdateGridSelectability(false);

            // Pairs with HideColumnChooser in OnDeactivateView, so an open column chooser follows
            // the page as it is left and re-entered.
            ReShowColumnChooser();
        }

        void UpdateGridSelectability(bool isSelectable)
        {
            // Switches the focus rectangle and the focused-row colouring together. The designer
            // sets RowFullFocus, but after this call the selectable style is CellFocus.
            _isGridUnselectable = !isSelectable;
            _vesselTypeGridView.FocusRectStyle = isSelectable ? DrawFocusRectStyle.CellFocus : DrawFocusRectStyle.None;
            _vesselTypeGridView.OptionsSelection.EnableAppearanceFocusedRow = isSelectable;
        }

        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            HideColumnChooser();
        }

        public void HideColumnChooser()
        {
            // CustomizationForm stays null until the column chooser has been opened, and in that
            // case the call does nothing.
            _vesselTypeGridView?.CustomizationForm?.Hide();
        }

        public void ReShowColumnChooser()
        {
            _vesselTypeGridView?.CustomizationForm?.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        override protected void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _mvvmContext = new MVVMContext(components);
            _layoutControl = new SnLayoutControl();
            _vesselTypeSearchControl = new DevExpress.XtraEditors.SearchControl();
            _vesselTypeGridControl = new GridControl();
            _vesselTypeGridView = new GridView();
            _manufacturerGridColumn = new GridColumn();
            _vesselTypeCategoryGridColumn = new GridColumn();
            _wellsGridColumn = new GridColumn();
            _areaGridColumn = new GridColumn();
            _catalogNumbersGridColumn = new GridColumn();
            _catalogNumbersRepositoryItemMemoEdit = new RepositoryItemMemoEdit();
            _vesselTypeNameGridColumn = new GridColumn();
            _trayNameGridColumn = new GridColumn();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _vesselTypeLayoutControlItem = new LayoutControlItem();
            _vesselTypeSearchLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)_mvvmContext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_layoutControl).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeSearchControl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_catalogNumbersRepositoryItemMemoEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeSearchLayoutControlItem).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(VesselTypeSearchWizardPageViewModel);
            // 
            // _layoutControl
            // 
            _layoutControl.Controls.Add(_vesselTypeSearchControl);
            _layoutControl.Controls.Add(_vesselTypeGridControl);
            _layoutControl.Dock = DockStyle.Fill;
            _layoutControl.Location = new System.Drawing.Point(0, 0);
            _layoutControl.Name = "_layoutControl";
            _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _layoutControl.Root = _rootLayoutControlGroup;
            _layoutControl.Size = new System.Drawing.Size(947, 374);
            _layoutControl.TabIndex = 0;
            _layoutControl.Text = "layoutControl1";
            // 
            // _vesselTypeSearchControl
            // 
            _vesselTypeSearchControl.Client = _vesselTypeGridControl;
            _vesselTypeSearchControl.Location = new System.Drawing.Point(12, 12);
            _vesselTypeSearchControl.Name = "_vesselTypeSearchControl";
            _vesselTypeSearchControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            _vesselTypeSearchControl.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            _vesselTypeSearchControl.Properties.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            _vesselTypeSearchControl.Properties.Appearance.Options.UseBackColor = true;
            _vesselTypeSearchControl.Properties.Appearance.Options.UseBorderColor = true;
            _vesselTypeSearchControl.Properties.Appearance.Options.UseFont = true;
            _vesselTypeSearchControl.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            _vesselTypeSearchControl.Properties.AppearanceFocused.Options.UseForeColor = true;
            _vesselTypeSearchControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _vesselTypeSearchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(-1, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::Solletra.IncuCyte.Win.Properties.Resources.clear_24x24, true, true),
            new DevExpress.XtraEditors.Repository.SearchButton(-1, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::Solletra.IncuCyte.Win.Properties.Resources.icon_search_static_24x24, true, true)});
            _vesselTypeSearchControl.Properties.Client = _vesselTypeGridControl;
            _vesselTypeSearchControl.Properties.ImmediatePopup = false;
            _vesselTypeSearchControl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            _vesselTypeSearchControl.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            _vesselTypeSearchControl.Properties.ShowNullValuePromptWhenFocused = true;
            _vesselTypeSearchControl.Size = new System.Drawing.Size(923, 30);
            _vesselTypeSearchControl.TabIndex = 5;
            // 
            // _vesselTypeGridControl
            // 
            _vesselTypeGridControl.Location = new System.Drawing.Point(12, 46);
            _vesselTypeGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _vesselTypeGridControl.MainView = _vesselTypeGridView;
            _vesselTypeGridControl.Name = "_vesselTypeGridControl";
            _vesselTypeGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            _catalogNumbersRepositoryItemMemoEdit});
            _vesselTypeGridControl.Size = new System.Drawing.Size(923, 316);
            _vesselTypeGridControl.TabIndex = 4;
            _vesselTypeGridControl.ViewCollection.AddRange(new BaseView[] {
            _vesselTypeGridView});
            // 
            // _vesselTypeGridView
            // 
            _vesselTypeGridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            _vesselTypeGridView.Appearance.Empty.Options.UseBackColor = true;
            _vesselTypeGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(50, 156, 233);
            _vesselTypeGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            _vesselTypeGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            _vesselTypeGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            _vesselTypeGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            _vesselTypeGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            _vesselTypeGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            _vesselTypeGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            _vesselTypeGridView.Appearance.HeaderPanel.Options.UseFont = true;
            _vesselTypeGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            _vesselTypeGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
            _vesselTypeGridView.Appearance.HorzLine.Options.UseBackColor = true;
            _vesselTypeGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            _vesselTypeGridView.Appearance.Row.Font = new System.Drawing.Font("Arial", 9F);
            _vesselTypeGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            _vesselTypeGridView.Appearance.Row.Options.UseBackColor = true;
            _vesselTypeGridView.Appearance.Row.Options.UseFont = true;
            _vesselTypeGridView.Appearance.Row.Options.UseForeColor = true;
            _vesselTypeGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            _vesselTypeGridView.Columns.AddRange(new GridColumn[] {
            _manufacturerGridColumn,
            _vesselTypeCategoryGridColumn,
            _wellsGridColumn,
            _areaGridColumn,
            _catalogNumbersGridColumn,
            _vesselTypeNameGridColumn,
            _trayNameGridColumn});
            _vesselTypeGridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            _vesselTypeGridView.GridControl = _vesselTypeGridControl;
            _vesselTypeGridView.Name = "_vesselTypeGridView";
            _vesselTypeGridView.OptionsBehavior.Editable = false;
            _vesselTypeGridView.OptionsCustomization.AllowGroup = false;
            _vesselTypeGridView.OptionsFind.AllowFindPanel = false;
            _vesselTypeGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _vesselTypeGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            _vesselTypeGridView.OptionsView.ColumnAutoWidth = false;
            _vesselTypeGridView.OptionsView.RowAutoHeight = true;
            _vesselTypeGridView.OptionsView.ShowAutoFilterRow = true;
            _vesselTypeGridView.OptionsView.ShowGroupPanel = false;
            _vesselTypeGridView.OptionsView.ShowIndicator = false;
            // 
            // _manufacturerGridColumn
            // 
            _manufacturerGridColumn.Caption = "Manufacturer";
            _manufacturerGridColumn.FieldName = "Manufacturer";
            _manufacturerGridColumn.Name = "_manufacturerGridColumn";
            _manufacturerGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _manufacturerGridColumn.Visible = true;
            _manufacturerGridColumn.VisibleIndex = 0;
            _manufacturerGridColumn.Width = 135;
            // 
            // _vesselTypeCategoryGridColumn
            // 
            _vesselTypeCategoryGridColumn.Caption = "Category";
            _vesselTypeCategoryGridColumn.FieldName = "VesselTypeCategory";
            _vesselTypeCategoryGridColumn.Name = "_vesselTypeCategoryGridColumn";
            _vesselTypeCategoryGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _vesselTypeCategoryGridColumn.Visible = true;
            _vesselTypeCategoryGridColumn.VisibleIndex = 1;
            // 
            // _wellsGridColumn
            // 
            _wellsGridColumn.Caption = "Wells";
            _wellsGridColumn.FieldName = "Wells";
            _wellsGridColumn.Name = "_wellsGridColumn";
            _wellsGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _wellsGridColumn.Visible = true;
            _wellsGridColumn.VisibleIndex = 2;
            _wellsGridColumn.Width = 50;
            // 
            // _areaGridColumn
            // 
            _areaGridColumn.Caption = "Area";
            _areaGridColumn.FieldName = "Area";
            _areaGridColumn.Name = "_areaGridColumn";
            _areaGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _areaGridColumn.Visible = true;
            _areaGridColumn.VisibleIndex = 3;
            _areaGridColumn.Width = 50;
            // 
            // _catalogNumbersGridColumn
            // 
            _catalogNumbersGridColumn.Caption = "Catalog Numbers";
            _catalogNumbersGridColumn.ColumnEdit = _catalogNumbersRepositoryItemMemoEdit;
            _catalogNumbersGridColumn.FieldName = "CatalogNumbers";
            _catalogNumbersGridColumn.Name = "_catalogNumbersGridColumn";
            _catalogNumbersGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _catalogNumbersGridColumn.Visible = true;
            _catalogNumbersGridColumn.VisibleIndex = 4;
            _catalogNumbersGridColumn.Width = 300;
            // 
            // _catalogNumbersRepositoryItemMemoEdit
            // 
            _catalogNumbersRepositoryItemMemoEdit.Appearance.Options.UseTextOptions = true;
            _catalogNumbersRepositoryItemMemoEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _catalogNumbersRepositoryItemMemoEdit.Name = "_catalogNumbersRepositoryItemMemoEdit";
            _catalogNumbersRepositoryItemMemoEdit.ReadOnly = true;
            // 
            // _vesselTypeNameGridColumn
            // 
            _vesselTypeNameGridColumn.Caption = "Vessel Name";
            _vesselTypeNameGridColumn.FieldName = "VesselTypeName";
            _vesselTypeNameGridColumn.Name = "_vesselTypeNameGridColumn";
            _vesselTypeNameGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _vesselTypeNameGridColumn.Visible = true;
            _vesselTypeNameGridColumn.VisibleIndex = 5;
            _vesselTypeNameGridColumn.Width = 220;
            // 
            // _trayNameGridColumn
            // 
            _trayNameGridColumn.Caption = "Tray Name";
            _trayNameGridColumn.FieldName = "TrayName";
            _trayNameGridColumn.Name = "_trayNameGridColumn";
            _trayNameGridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            _trayNameGridColumn.Visible = true;
            _trayNameGridColumn.VisibleIndex = 6;
            _trayNameGridColumn.Width = 90;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            _vesselTypeLayoutControlItem,
            _vesselTypeSearchLayoutControlItem});
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Size = new System.Drawing.Size(947, 374);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _vesselTypeLayoutControlItem
            // 
            _vesselTypeLayoutControlItem.Control = _vesselTypeGridControl;
            _vesselTypeLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            _vesselTypeLayoutControlItem.Name = "_vesselTypeLayoutControlItem";
            _vesselTypeLayoutControlItem.Size = new System.Drawing.Size(927, 320);
            _vesselTypeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _vesselTypeLayoutControlItem.TextVisible = false;
            // 
            // _vesselTypeSearchLayoutControlItem
            // 
            _vesselTypeSearchLayoutControlItem.Control = _vesselTypeSearchControl;
            _vesselTypeSearchLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _vesselTypeSearchLayoutControlItem.Name = "_vesselTypeSearchLayoutControlItem";
            _vesselTypeSearchLayoutControlItem.Size = new System.Drawing.Size(927, 34);
            _vesselTypeSearchLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _vesselTypeSearchLayoutControlItem.TextVisible = false;
            // 
            // VesselTypeSearchWizardPageView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_layoutControl);
            MinimumSize = new System.Drawing.Size(947, 374);
            Name = "VesselTypeSearchWizardPageView";
            Size = new System.Drawing.Size(947, 374);
            ((System.ComponentModel.ISupportInitialize)_mvvmContext).EndInit();
            ((System.ComponentModel.ISupportInitialize)_layoutControl).EndInit();
            _layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_vesselTypeSearchControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)_catalogNumbersRepositoryItemMemoEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_vesselTypeSearchLayoutControlItem).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
