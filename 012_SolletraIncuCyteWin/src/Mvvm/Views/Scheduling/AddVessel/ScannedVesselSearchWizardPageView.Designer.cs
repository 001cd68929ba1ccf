using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Mvvm.Views.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
   [ViewType("Scheduling.AddVessel.ScannedVesselSearch")]
   public class ScannedVesselSearchWizardPageView : VesselSearchWizardPageViewBase
   {
      bool _isGridUnselectable = false;
      Muteable _muteable;

      #region Designer


      private System.ComponentModel.IContainer components = null;

      private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
      private Solletra.Win.Controls.SnLayoutControl _layoutControl;
      private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
      private DevExpress.XtraGrid.GridControl _vesselGridControl;
      private DevExpress.XtraGrid.Views.Grid.GridView _vesselGridView;
      private DevExpress.XtraLayout.LayoutControlItem _vesselLayoutControlItem;
      private DevExpress.XtraEditors.SearchControl _vesselSearchControl;
      private DevExpress.XtraLayout.LayoutControlItem _vesselSearchLayoutControlItem;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselIdColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselNameColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselOwnerColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselFirstScanColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselLastScanColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselScanTypeColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselCellTypeColumn;
      private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit _catalogNumbersRepositoryItemMemoEdit;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselPassageColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselColor1DataColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselColor1NameColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselColor2DataColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselColor2NameColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselColor3DataColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselColor3NameColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselPhaseDataColumn;
      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselMagnificationColumn;
      private DevExpress.XtraGrid.Columns.GridColumn _vesselTypeColumn;


      public ScannedVesselSearchWizardPageView()
      {
         _muteable = new Solletra.FlowControl.Muteable();

         InitializeEventing();

         ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.Scheduling.AddVessel
            .ScannedVesselSearchWizardPageViewModel>();
         _mvvmContext.RegisterService(this);
         ViewModel.CurrentUser = MainForm.Current.CurrentSession.Stores().Users().Current;

         var fluentApi = _mvvmContext
                         .OfType<Client.Mvvm.ViewModels.Scheduling.AddVessel
                             .ScannedVesselSearchWizardPageViewModel>();
         InitializeBindings(fluentApi);
         BindCommands(fluentApi);
      }

      void InitializeEventing()
      {
         _vesselGridView.CustomDrawCell += _vesselGridView_CustomDrawCell;
         _vesselGridView.RowClick += _vesselGridView_RowClick;
         _vesselGridView.DoubleClick += _vesselGridView_DoubleClick;
         _vesselGridView.ColumnPositionChanged += _vesselGridView_ColumnPositionChanged;
      }

      void InitializeBindings(MVVMContextFluentAPI<
         Client.Mvvm.ViewModels.Scheduling.AddVessel.ScannedVesselSearchWizardPageViewModel>
         fluentApi)
      {
         fluentApi.SetBinding(_vesselGridControl, g => g.DataSource,
            vm => vm.SearchVessels);
         fluentApi.SetTrigger(vm => vm.SearchVessels,
            OnVesselsChanged);
      }

      void BindCommands(MVVMContextFluentAPI<
         Client.Mvvm.ViewModels.Scheduling.AddVessel.ScannedVesselSearchWizardPageViewModel>
         fluentApi)
      {

      }

      public void HideColumnChooser()
      {
         _vesselGridView?.CustomizationForm?.Hide();
      }

      public void ReShowColumnChooser()
      {
         _vesselGridView?.CustomizationForm?.Show();
      }

      #region Event Handlers

      private void OnVesselsChanged(ObservableCollection<GridSearchVessel> obj)
      {
         using (new Mute(_muteable))
         {
            _vesselGridView.LoadColumnLayout(
               IncuCyteConstants.UserPrefs.Keys.Partials.ScheduleVesselsGrid,
               ((AddVesselWizardPageViewModel)ViewModel).Manager.ParentSchedule.UpcomingScansApi.UserPrefs());
         }
      }

      void _vesselGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
      {
         if (e.Column == _vesselColor1DataColumn
             || e.Column == _vesselColor2DataColumn
             || e.Column == _vesselColor3DataColumn
             || e.Column == _vesselPhaseDataColumn)
         {
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
               return;
            }
            var value = (bool)e.CellValue;
            e.Appearance.ForeColor = value ? Color.Green : Color.Black;
            e.Appearance.Options.UseForeColor = true;
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            e.Appearance.Options.UseTextOptions = true;
         }
         if (e.RowHandle >= 0)
         {
            if (e.Column == _vesselFirstScanColumn || e.Column == _vesselLastScanColumn)
            {
               if (e.CellValue == null || (DateTime)e.CellValue == DateTime.MinValue)
               {
                  e.DisplayText = "N/A";
               }
            }
         }
      }

      void _vesselGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
      {
         if (e.Value != null)
         {
            if (e.Column == _vesselColor1DataColumn
             || e.Column == _vesselColor2DataColumn
             || e.Column == _vesselColor3DataColumn
             || e.Column == _vesselPhaseDataColumn)
            {
               var value = false;
               if (bool.TryParse(e.Value.ToString(), out value))
               {
                  e.DisplayText = value ? "Yes" : "No";
               }
            }
         }
      }

      void _vesselGridView_DoubleClick(object sender, EventArgs e)
      {
         SnAssert.IsTrue(((AddVesselWizardPageViewModel)ViewModel).Manager != null);
         var wvm = (Solletra.IncuCyte.Client.Mvvm.ViewModels.Common.WizardViewModel)((WizardManagerViewModel)((AddVesselWizardPageViewModel)ViewModel).Manager).Wizard;
         if (wvm.CanGoToNextPage())
         {
            wvm.GoToNextPage();
         }
      }

      void _vesselGridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
      {
         if (e.RowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
         {
            return;
         }
         if (_isGridUnselectable)
         {
            UpdateGridSelectability(true);
         }

         var vessel = (GridSearchVessel)_vesselGridView.GetRow(e.RowHandle);
         ViewModel.SelectedVessel = vessel;
      }

      void _vesselGridView_ColumnPositionChanged(object sender, EventArgs e)
      {
         if (_muteable.IsMuted)
         {
            return;
         }

         _vesselGridView.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ScheduleVesselsGrid,
            ((AddVesselWizardPageViewModel)ViewModel).Manager.ParentSchedule.UpcomingScansApi.UserPrefs());
      }

      #endregion Event Handlers

      #endregion

      protected override void OnDeactivateView()
      {
         base.OnDeactivateView();
         HideColumnChooser();
      }

      protected override void OnActivateView()
      {
         var isNew = ViewModel.SelectedVessel == null;
         if (isNew)
         {
            _vesselGridView.TopRowIndex = 0;
            UpdateGridSelectability(false);
         }
         else
         {
            _vesselGridView.MakeRowVisible(_vesselGridView.FocusedRowHandle);
         }
         _vesselGridControl.Focus();

         if (isNew)
         {
            UpdateGridSelectability(false);
         }


         if (!((AddVesselWizardPageViewModel)ViewModel).Manager.HardwareConfig.BuildType.Supports3ColorCube)
         {
            _vesselGridView.Columns.Remove(_vesselColor3DataColumn);
            _vesselGridView.Columns.Remove(_vesselColor3NameColumn);
         }

         ReShowColumnChooser();
      }

      void UpdateGridSelectability(bool isSelectable)
      {
         _isGridUnselectable = !isSelectable;
         _vesselGridView.FocusRectStyle = isSelectable ? DrawFocusRectStyle.CellFocus : DrawFocusRectStyle.None;
         _vesselGridView.OptionsSelection.EnableAppearanceFocusedRow = isSelectable;
      }


      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      protected override void InitializeComponent()
      {
			this.components = new System.ComponentModel.Container();
			this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._vesselSearchControl = new DevExpress.XtraEditors.SearchControl();
			this._vesselGridControl = new DevExpress.XtraGrid.GridControl();
			this._vesselGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this._vesselIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselFirstScanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselLastScanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselScanTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselCellTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselPassageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselColor1DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this._vesselColor1NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselColor2DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselColor2NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselColor3DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselColor3NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselPhaseDataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselMagnificationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._catalogNumbersRepositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._vesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._vesselSearchLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._vesselSearchControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._catalogNumbersRepositoryItemMemoEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselSearchLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _mvvmContext
			// 
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.ScannedVesselSearchWizardPageViewModel);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(this._vesselSearchControl);
			this._layoutControl.Controls.Add(this._vesselGridControl);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(947, 374);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "layoutControl1";
			// 
			// _vesselSearchControl
			// 
			this._vesselSearchControl.Client = this._vesselGridControl;
			this._vesselSearchControl.Location = new System.Drawing.Point(12, 12);
			this._vesselSearchControl.Name = "_vesselSearchControl";
			this._vesselSearchControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this._vesselSearchControl.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
			this._vesselSearchControl.Properties.Appearance.Font = new System.Drawing.Font("Arial", 16F);
			this._vesselSearchControl.Properties.Appearance.Options.UseBackColor = true;
			this._vesselSearchControl.Properties.Appearance.Options.UseBorderColor = true;
			this._vesselSearchControl.Properties.Appearance.Options.UseFont = true;
			this._vesselSearchControl.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._vesselSearchControl.Properties.AppearanceFocused.Options.UseForeColor = true;
			this._vesselSearchControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._vesselSearchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(-1, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Solletra.IncuCyte.Win.Properties.Resources.clear_24x24, true, true),
            new DevExpress.XtraEditors.Repository.SearchButton(-1, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Solletra.IncuCyte.Win.Properties.Resources.icon_search_static_24x24, true, true)});
			this._vesselSearchControl.Properties.Client = this._vesselGridControl;
			this._vesselSearchControl.Properties.ImmediatePopup = false;
			this._vesselSearchControl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this._vesselSearchControl.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this._vesselSearchControl.Properties.ShowNullValuePromptWhenFocused = true;
			this._vesselSearchControl.Size = new System.Drawing.Size(923, 30);
			this._vesselSearchControl.TabIndex = 5;
			// 
			// _vesselGridControl
			// 
			this._vesselGridControl.Location = new System.Drawing.Point(12, 46);
			this._vesselGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._vesselGridControl.MainView = this._vesselGridView;
			this._vesselGridControl.Name = "_vesselGridControl";
			this._vesselGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._catalogNumbersRepositoryItemMemoEdit,
            this.repositoryItemTextEdit1});
			this._vesselGridControl.Size = new System.Drawing.Size(923, 316);
			this._vesselGridControl.TabIndex = 4;
			this._vesselGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._vesselGridView});
			// 
			// _vesselGridView
			// 
			this._vesselGridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this._vesselGridView.Appearance.Empty.Options.UseBackColor = true;
			this._vesselGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._vesselGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this._vesselGridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this._vesselGridView.Appearance.FocusedRow.Options.UseForeColor = true;
			this._vesselGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this._vesselGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._vesselGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this._vesselGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
			this._vesselGridView.Appearance.HeaderPanel.Options.UseFont = true;
			this._vesselGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._vesselGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this._vesselGridView.Appearance.HorzLine.Options.UseBackColor = true;
			this._vesselGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
			this._vesselGridView.Appearance.Row.Font = new System.Drawing.Font("Arial", 9F);
			this._vesselGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this._vesselGridView.Appearance.Row.Options.UseBackColor = true;
			this._vesselGridView.Appearance.Row.Options.UseFont = true;
			this._vesselGridView.Appearance.Row.Options.UseForeColor = true;
			this._vesselGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._vesselGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._vesselIdColumn,
            this._vesselNameColumn,
            this._vesselOwnerColumn,
            this._vesselFirstScanColumn,
            this._vesselLastScanColumn,
            this._vesselScanTypeColumn,
            this._vesselCellTypeColumn,
            this._vesselPassageColumn,
            this._vesselColor1DataColumn,
            this._vesselColor1NameColumn,
            this._vesselColor2DataColumn,
            this._vesselColor2NameColumn,
            this._vesselColor3DataColumn,
            this._vesselColor3NameColumn,
            this._vesselPhaseDataColumn,
            this._vesselMagnificationColumn,
            this._vesselTypeColumn});
			this._vesselGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
			this._vesselGridView.GridControl = this._vesselGridControl;
			this._vesselGridView.Name = "_vesselGridView";
			this._vesselGridView.OptionsBehavior.Editable = false;
			this._vesselGridView.OptionsCustomization.AllowGroup = false;
			this._vesselGridView.OptionsFind.AllowFindPanel = false;
			this._vesselGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._vesselGridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this._vesselGridView.OptionsView.ColumnAutoWidth = false;
			this._vesselGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
			this._vesselGridView.OptionsView.RowAutoHeight = true;
			this._vesselGridView.OptionsView.ShowAutoFilterRow = true;
			this._vesselGridView.OptionsView.ShowGroupPanel = false;
			this._vesselGridView.OptionsView.ShowIndicator = false;
			this._vesselGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._vesselFirstScanColumn, DevExpress.Data.ColumnSortOrder.Descending)});
			this._vesselGridView.CustomColumnDisplayText += this._vesselGridView_CustomColumnDisplayText;
			// 
			// _vesselIdColumn
			// 
			this._vesselIdColumn.AppearanceCell.Options.UseTextOptions = true;
			this._vesselIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselIdColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._vesselIdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselIdColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._vesselIdColumn.Caption = "Vessel ID";
			this._vesselIdColumn.FieldName = "VesselID";
			this._vesselIdColumn.Name = "_vesselIdColumn";
			this._vesselIdColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselIdColumn.Visible = true;
			this._vesselIdColumn.VisibleIndex = 0;
			this._vesselIdColumn.Width = 61;
			// 
			// _vesselNameColumn
			// 
			this._vesselNameColumn.Caption = "Vessel Name";
			this._vesselNameColumn.FieldName = "VesselLabel";
			this._vesselNameColumn.Name = "_vesselNameColumn";
			this._vesselNameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselNameColumn.Visible = true;
			this._vesselNameColumn.VisibleIndex = 1;
			this._vesselNameColumn.Width = 246;
			// 
			// _vesselOwnerColumn
			// 
			this._vesselOwnerColumn.Caption = "Owner";
			this._vesselOwnerColumn.FieldName = "Owner";
			this._vesselOwnerColumn.Name = "_vesselOwnerColumn";
			this._vesselOwnerColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselOwnerColumn.Visible = true;
			this._vesselOwnerColumn.VisibleIndex = 2;
			this._vesselOwnerColumn.Width = 82;
			// 
			// _vesselFirstScanColumn
			// 
			this._vesselFirstScanColumn.Caption = "Start Date/Time";
			this._vesselFirstScanColumn.DisplayFormat.FormatString = "g";
			this._vesselFirstScanColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this._vesselFirstScanColumn.FieldName = "FirstScanDateTime";
			this._vesselFirstScanColumn.Name = "_vesselFirstScanColumn";
			this._vesselFirstScanColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselFirstScanColumn.Visible = true;
			this._vesselFirstScanColumn.VisibleIndex = 3;
			this._vesselFirstScanColumn.Width = 120;
			// 
			// _vesselLastScanColumn
			// 
			this._vesselLastScanColumn.Caption = "End Date/Time";
			this._vesselLastScanColumn.DisplayFormat.FormatString = "g";
			this._vesselLastScanColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this._vesselLastScanColumn.FieldName = "LastScanDateTime";
			this._vesselLastScanColumn.Name = "_vesselLastScanColumn";
			this._vesselLastScanColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselLastScanColumn.Width = 85;
			// 
			// _vesselScanTypeColumn
			// 
			this._vesselScanTypeColumn.Caption = "Scan Type";
			this._vesselScanTypeColumn.FieldName = "ScanType";
			this._vesselScanTypeColumn.Name = "_vesselScanTypeColumn";
			this._vesselScanTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselScanTypeColumn.Visible = true;
			this._vesselScanTypeColumn.VisibleIndex = 4;
			this._vesselScanTypeColumn.Width = 128;
			// 
			// _vesselCellTypeColumn
			// 
			this._vesselCellTypeColumn.Caption = "Cell Type";
			this._vesselCellTypeColumn.FieldName = "CellType";
			this._vesselCellTypeColumn.Name = "_vesselCellTypeColumn";
			this._vesselCellTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselCellTypeColumn.Width = 262;
			// 
			// _vesselPassageColumn
			// 
			this._vesselPassageColumn.Caption = "Passage";
			this._vesselPassageColumn.FieldName = "Passage";
			this._vesselPassageColumn.Name = "_vesselPassageColumn";
			this._vesselPassageColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselPassageColumn.Width = 47;
			// 
			// _vesselColor1DataColumn
			// 
			this._vesselColor1DataColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._vesselColor1DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselColor1DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._vesselColor1DataColumn.Caption = "Color1 Data";
			this._vesselColor1DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
			this._vesselColor1DataColumn.FieldName = "Color1On";
			this._vesselColor1DataColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this._vesselColor1DataColumn.Name = "_vesselColor1DataColumn";
			this._vesselColor1DataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselColor1DataColumn.Visible = true;
			this._vesselColor1DataColumn.VisibleIndex = 5;
			this._vesselColor1DataColumn.Width = 60;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// _vesselColor1NameColumn
			// 
			this._vesselColor1NameColumn.Caption = "Color1 Name";
			this._vesselColor1NameColumn.FieldName = "Color1Name";
			this._vesselColor1NameColumn.Name = "_vesselColor1NameColumn";
			this._vesselColor1NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselColor1NameColumn.Width = 50;
			// 
			// _vesselColor2DataColumn
			// 
			this._vesselColor2DataColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._vesselColor2DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselColor2DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._vesselColor2DataColumn.Caption = "Color2 Data";
			this._vesselColor2DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
			this._vesselColor2DataColumn.FieldName = "Color2On";
			this._vesselColor2DataColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this._vesselColor2DataColumn.Name = "_vesselColor2DataColumn";
			this._vesselColor2DataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselColor2DataColumn.Visible = true;
			this._vesselColor2DataColumn.VisibleIndex = 6;
			this._vesselColor2DataColumn.Width = 60;
			// 
			// _vesselColor2NameColumn
			// 
			this._vesselColor2NameColumn.Caption = "Color2 Name";
			this._vesselColor2NameColumn.FieldName = "Color2Name";
			this._vesselColor2NameColumn.Name = "_vesselColor2NameColumn";
			this._vesselColor2NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselColor2NameColumn.Width = 50;
			// 
			// _vesselColor3DataColumn
			// 
			this._vesselColor3DataColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._vesselColor3DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselColor3DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._vesselColor3DataColumn.Caption = "Color3 Data";
			this._vesselColor3DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
			this._vesselColor3DataColumn.FieldName = "Color3On";
			this._vesselColor3DataColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this._vesselColor3DataColumn.Name = "_vesselColor3DataColumn";
			this._vesselColor3DataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselColor3DataColumn.Visible = true;
			this._vesselColor3DataColumn.VisibleIndex = 6;
			this._vesselColor3DataColumn.Width = 60;
			// 
			// _vesselColor3NameColumn
			// 
			this._vesselColor3NameColumn.Caption = "Color3 Name";
			this._vesselColor3NameColumn.FieldName = "Color3Name";
			this._vesselColor3NameColumn.Name = "_vesselColor3NameColumn";
			this._vesselColor3NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselColor3NameColumn.Width = 50;
			// 
			// _vesselPhaseDataColumn
			// 
			this._vesselPhaseDataColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._vesselPhaseDataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselPhaseDataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._vesselPhaseDataColumn.Caption = "Phase Data";
			this._vesselPhaseDataColumn.ColumnEdit = this.repositoryItemTextEdit1;
			this._vesselPhaseDataColumn.FieldName = "PhaseOn";
			this._vesselPhaseDataColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this._vesselPhaseDataColumn.Name = "_vesselPhaseDataColumn";
			this._vesselPhaseDataColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselPhaseDataColumn.Visible = true;
			this._vesselPhaseDataColumn.VisibleIndex = 7;
			this._vesselPhaseDataColumn.Width = 58;
			// 
			// _vesselMagnificationColumn
			// 
			this._vesselMagnificationColumn.Caption = "Magnification";
			this._vesselMagnificationColumn.FieldName = "Magnification";
			this._vesselMagnificationColumn.Name = "_vesselMagnificationColumn";
			this._vesselMagnificationColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselMagnificationColumn.Visible = true;
			this._vesselMagnificationColumn.VisibleIndex = 8;
			this._vesselMagnificationColumn.Width = 105;
			// 
			// _vesselTypeColumn
			// 
			this._vesselTypeColumn.Caption = "Vessel Type";
			this._vesselTypeColumn.FieldName = "VesselTypeName";
			this._vesselTypeColumn.Name = "_vesselTypeColumn";
			this._vesselTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this._vesselTypeColumn.Width = 113;
			// 
			// _catalogNumbersRepositoryItemMemoEdit
			// 
			this._catalogNumbersRepositoryItemMemoEdit.Appearance.Options.UseTextOptions = true;
			this._catalogNumbersRepositoryItemMemoEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._catalogNumbersRepositoryItemMemoEdit.Name = "_catalogNumbersRepositoryItemMemoEdit";
			this._catalogNumbersRepositoryItemMemoEdit.ReadOnly = true;
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselLayoutControlItem,
            this._vesselSearchLayoutControlItem});
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(947, 374);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _vesselLayoutControlItem
			// 
			this._vesselLayoutControlItem.Control = this._vesselGridControl;
			this._vesselLayoutControlItem.Location = new System.Drawing.Point(0, 34);
			this._vesselLayoutControlItem.Name = "_vesselLayoutControlItem";
			this._vesselLayoutControlItem.Size = new System.Drawing.Size(927, 320);
			this._vesselLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._vesselLayoutControlItem.TextVisible = false;
			// 
			// _vesselSearchLayoutControlItem
			// 
			this._vesselSearchLayoutControlItem.Control = this._vesselSearchControl;
			this._vesselSearchLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._vesselSearchLayoutControlItem.Name = "_vesselSearchLayoutControlItem";
			this._vesselSearchLayoutControlItem.Size = new System.Drawing.Size(927, 34);
			this._vesselSearchLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._vesselSearchLayoutControlItem.TextVisible = false;
			// 
			// ScannedVesselSearchWizardPageView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._layoutControl);
			this.MinimumSize = new System.Drawing.Size(947, 374);
			this.Name = "ScannedVesselSearchWizardPageView";
			this.Size = new System.Drawing.Size(947, 374);
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._vesselSearchControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._catalogNumbersRepositoryItemMemoEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselSearchLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

      }      
            
      #endregion
   }
}
