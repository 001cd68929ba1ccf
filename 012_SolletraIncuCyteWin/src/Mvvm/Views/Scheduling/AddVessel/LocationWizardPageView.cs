/*
 * A wizard page view for choosing the tray location of a vessel in a drawer diagram, and for
 * listing the vessels that must first be removed. The constructor wires drawer and grid events,
 * gets the view model from the MVVM context, binds removal labels and the grid to view-model
 * flags, and then loads the drawer. A drawer selection pushes the tray index, tray and cutout into
 * the view model and rewrites the tray instruction. A double-click on a cutout moves the wizard
 * on. When the page is shown again, the view model's stored selection is put back into the drawer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Win.Controls.Main.Scheduling;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
	[ViewTypeAttribute("Scheduling.AddVessel.Location")]
	public class LocationWizardPageView : LocationWizardPageViewBase
	{
		private System.ComponentModel.IContainer components;

		public LocationWizardPageView()
		{
			// This replaces the false value set in InitializeComponent, so only empty tray
			// positions can be picked. InitializeComponent must therefore already have run,
			// because _drawerControl is used here.
			_drawerControl.EmptyTraySelectionOnly = true;

			SetTooltips();
			InitializeEventing();

			// ViewModel is set before the bindings and event handlers, because both read it.
			ViewModel = _mvvmContext.GetViewModel<LocationWizardPageViewModel>();
			_mvvmContext.RegisterService(this);
			var mvvmFluentApi = _mvvmContext.OfType<LocationWizardPageViewModel>();

			InitializeBindings(mvvmFluentApi);
			BindCommands(mvvmFluentApi);

			// The device edition decides whether the drawer is limited to the front tray.
			bool restrictedToFrontTray = MainForm.Current.CurrentSession.Apis().DeviceApi().GetIcEdition().RestrictedToFrontTray;
			
			_drawerControl.LoadContext(restrictedToFrontTray);
		}

		private void SetTooltips()
		{

			_removalAcknowledgementCheckEdit.SetSuperTip(
				"Vessel removal must be acknowledged before you can proceed");
		}

		private void InitializeEventing()
		{
			this._drawerControl.SelectedContextChanged += new SelectedContext(_drawerControl_SelectedContextChanged);
			this._drawerControl.CutOutDoubleClicked += new CutOutDoubleClick(_drawerControl_CutOutDoubleClicked);

			this._removalVesselsGridView.CustomColumnDisplayText += _removalVesselsGridView_CustomColumnDisplayText;
		}

		private void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<LocationWizardPageViewModel> fluentApi)
		{
			// When the schedule changes, the trigger clears the drawer selection. A selection made
			// against the old schedule does not carry over.
			fluentApi.SetBinding(_drawerControl, d => d.UpcomingScanManager, vm => vm.RepeatingSchedule);
			fluentApi.SetTrigger(vm => vm.RepeatingSchedule, OnRepeatingScheduleChanged);

			fluentApi.SetBinding(this._removalLayoutControlGroup, l => l.Visibility, vm => vm.VesselRemovalRequired, LayoutVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._removalAcknowledgementCheckEdit, c => c.Checked, vm => vm.RemovalAcknowledged);
			// The checkbox uses the reverse of the scan-on-demand flag. In that mode it is hidden,
			// and the remove-vessel label on the next line is shown in its place.
			fluentApi.SetBinding(this._removalAcknowledgementLayoutControlItem, l => l.Visibility, vm => vm.IsScanOnDemand, b => (b ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always));
			fluentApi.SetBinding(this._removeVesselSimpleLabelItem, l => l.Visibility, vm => vm.IsScanOnDemand, LayoutVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._removeTraySimpleLabelItem, l => l.Visibility, vm => vm.TrayRemovalRequired, LayoutVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._scanOnDemandSimpleLabelItem, l => l.Visibility, vm => vm.IsScanOnDemand, LayoutVisibilityConvertor.FromBoolean); // only shows if IsSCanOnDemand
			fluentApi.SetBinding(this._removalVesselsGridControl, g => g.DataSource, vm => vm.RemovalVessels);
		}

		private void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<LocationWizardPageViewModel> fluentApi)
		{
		}

		private void OnRepeatingScheduleChanged(RepeatingScheduleManager repeatingSchedule)
		{
			_drawerControl.ClearSelection();
			_drawerControl.Refresh();
		}

		/// <summary>
		/// The view model receives a null tray when nothing is selected. It receives a null cutout
		/// when the selected context is not a ScheduleCutout.
		/// </summary>
		private void _drawerControl_SelectedContextChanged(IScheduleSelectionContext selectedContext)
		{
			ViewModel.SelectedTrayIndex = _drawerControl.SelectedTrayIndex0;
			ViewModel.SelectedTray = _drawerControl.SelectedTrayLocation == null ? null : _drawerControl.SelectedTrayLocation.Tray;
			ViewModel.SelectedCutout = selectedContext as ScheduleCutout;

			// A triple-wide check wins over the tray index. For a single-width tray whose index
			// equals MiddleTray, the text becomes "Replace the middle tray.". Any index outside
			// the three trays falls to the generic text.
			if (ViewModel.IsCurrentLayoutTripleWide)
			{
				_removeTraySimpleLabelItem.Text = "Replace the tray.";
			}
			else if (ViewModel.IsSelectedTrayTripleWide)
			{
				_removeTraySimpleLabelItem.Text = "Replace all trays.";
			}
			else
			{
				switch (ViewModel.SelectedTrayIndex)
				{
					case (int)DrawerControl.TrayIndex.FrontTray:
						_removeTraySimpleLabelItem.Text = "Replace the front tray.";
						break;

					case (int)DrawerControl.TrayIndex.MiddleTray:
						_removeTraySimpleLabelItem.Text = "Replace the middle tray.";
						break;

					case (int)DrawerControl.TrayIndex.RearTray:
						_removeTraySimpleLabelItem.Text = "Replace the rear tray.";
						break;

					default:
						_removeTraySimpleLabelItem.Text = "Replace the tray.";
						break;
				}

			}
		}

		/// <summary>
		/// Navigation happens only if the wizard allows a next page. If the view model has no
		/// Manager, the assert fires before Wizard is read.
		/// </summary>
		private void _drawerControl_CutOutDoubleClicked(IScheduleSelectionContext selectedContext)
		{
			SnAssert.IsTrue(ViewModel.Manager != null);
			var wizard = ViewModel.Manager.Wizard;

			if (wizard.CanGoToNextPage())
			{
				// Confirmation is asked only when vessel removal is needed and the scan is on
				// demand. If the user declines, the page stays where it is.
				if (ViewModel.VesselRemovalRequired && ViewModel.IsScanOnDemand)
				{
					var scheduleMessageService = ViewModel.ScheduleMessageService;
					if (!scheduleMessageService.ConfirmVesselRemovalForOnDemandScan(ViewModel.ViewService.GetView()))
						return;
				}

				wizard.GoToNextPage();
			}
		}

		/// <summary>
		/// The row index Int32.MinValue is skipped, since it is not a row of the data source.
		/// Convert.ToDateTime returns DateTime.MinValue for null, so an empty first-scan value also
		/// shows "N/A".
		/// </summary>
		private void _removalVesselsGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column == this._vesselFirstScanColumn && e.ListSourceRowIndex != Int32.MinValue)
				if (Convert.ToDateTime(e.Value) == DateTime.MinValue)
					e.DisplayText = "N/A";
		}

		protected override void OnActivateView()
		{
			base.OnActivateView();
			// The selection is restored only when both tray and cutout are known. The cutout's
			// position comes from IndexOf within that tray.
			if (ViewModel.SelectedTray != null && ViewModel.SelectedCutout != null)
			{
				_drawerControl.SetSelectedLocation(ViewModel.SelectedTrayIndex, ViewModel.SelectedTray.IndexOf(ViewModel.SelectedCutout));
			}


		}

		protected override void Dispose(bool disposing)
		{
			// components holds the MVVM context created in InitializeComponent, so disposing it
			// also disposes that context.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The root group is a three-column table: two 50% columns split by a 1-pixel column for
		/// the vertical line. Its rows are the auto-sized instructions, a 1-pixel horizontal line,
		/// and the rest for the removal group. The drawer spans all three rows in the left column.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationWizardPageView));
			DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._removalAcknowledgementCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._removalVesselsGridControl = new DevExpress.XtraGrid.GridControl();
			this._removalVesselsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this._vesselIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this._vesselOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._vesselFirstScanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._horizontalLinePanelControl = new DevExpress.XtraEditors.PanelControl();
			this._verticalLinePanelControl = new DevExpress.XtraEditors.PanelControl();
			this._drawerControl = new Solletra.IncuCyte.Win.Controls.Main.Scheduling.DrawerControl();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._drawerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._instructionSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._verticalLineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._horizontalLineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._removalLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._removeTraySimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._removeVesselSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._scanOnDemandSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._removalVesselsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._removalAcknowledgementLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._drawerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._frontSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._removalAcknowledgementCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removalVesselsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removalVesselsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalLinePanelControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalLinePanelControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._instructionSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalLineLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalLineLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removalLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removeTraySimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removeVesselSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanOnDemandSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removalVesselsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removalAcknowledgementLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._frontSimpleLabelItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _mvvmContext
			// 
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.LocationWizardPageViewModel);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(this._removalAcknowledgementCheckEdit);
			this._layoutControl.Controls.Add(this._removalVesselsGridControl);
			this._layoutControl.Controls.Add(this._horizontalLinePanelControl);
			this._layoutControl.Controls.Add(this._verticalLinePanelControl);
			this._layoutControl.Controls.Add(this._drawerControl);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2905, 428, 416, 485);
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(950, 536);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "layoutControl1";
			// 
			// _removalAcknowledgementCheckEdit
			// 
			this._removalAcknowledgementCheckEdit.Location = new System.Drawing.Point(492, 211);
			this._removalAcknowledgementCheckEdit.Name = "_removalAcknowledgementCheckEdit";
			this._removalAcknowledgementCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			this._removalAcknowledgementCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			this._removalAcknowledgementCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._removalAcknowledgementCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._removalAcknowledgementCheckEdit.Properties.Caption = "Remove the following vessel(s) from the schedule:";
			this._removalAcknowledgementCheckEdit.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_removalAcknowledgementCheckEdit.Properties.PictureChecked")));
			this._removalAcknowledgementCheckEdit.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_removalAcknowledgementCheckEdit.Properties.PictureUnchecked")));
			this._removalAcknowledgementCheckEdit.Size = new System.Drawing.Size(446, 22);
			this._removalAcknowledgementCheckEdit.StyleController = this._layoutControl;
			this._removalAcknowledgementCheckEdit.TabIndex = 8;
			// 
			// _removalVesselsGridControl
			// 
			this._removalVesselsGridControl.Location = new System.Drawing.Point(490, 269);
			this._removalVesselsGridControl.MainView = this._removalVesselsGridView;
			this._removalVesselsGridControl.Name = "_removalVesselsGridControl";
			this._removalVesselsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
			this._removalVesselsGridControl.Size = new System.Drawing.Size(435, 131);
			this._removalVesselsGridControl.TabIndex = 7;
			this._removalVesselsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._removalVesselsGridView});
			// 
			// _removalVesselsGridView
			// 
			this._removalVesselsGridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this._removalVesselsGridView.Appearance.Empty.Options.UseBackColor = true;
			this._removalVesselsGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this._removalVesselsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._removalVesselsGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this._removalVesselsGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
			this._removalVesselsGridView.Appearance.HeaderPanel.Options.UseFont = true;
			this._removalVesselsGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._removalVesselsGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this._removalVesselsGridView.Appearance.HorzLine.Options.UseBackColor = true;
			this._removalVesselsGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
			this._removalVesselsGridView.Appearance.Row.Font = new System.Drawing.Font("Arial", 9F);
			this._removalVesselsGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this._removalVesselsGridView.Appearance.Row.Options.UseBackColor = true;
			this._removalVesselsGridView.Appearance.Row.Options.UseFont = true;
			this._removalVesselsGridView.Appearance.Row.Options.UseForeColor = true;
			this._removalVesselsGridView.Appearance.Row.Options.UseTextOptions = true;
			this._removalVesselsGridView.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._removalVesselsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._removalVesselsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._vesselIdColumn,
            this._vesselNameColumn,
            this._vesselOwnerColumn,
            this._vesselFirstScanColumn});
			this._removalVesselsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this._removalVesselsGridView.GridControl = this._removalVesselsGridControl;
			this._removalVesselsGridView.Name = "_removalVesselsGridView";
			this._removalVesselsGridView.OptionsBehavior.Editable = false;
			this._removalVesselsGridView.OptionsBehavior.ReadOnly = true;
			this._removalVesselsGridView.OptionsCustomization.AllowColumnMoving = false;
			this._removalVesselsGridView.OptionsCustomization.AllowColumnResizing = false;
			this._removalVesselsGridView.OptionsCustomization.AllowFilter = false;
			this._removalVesselsGridView.OptionsCustomization.AllowGroup = false;
			this._removalVesselsGridView.OptionsCustomization.AllowSort = false;
			this._removalVesselsGridView.OptionsFilter.AllowFilterEditor = false;
			this._removalVesselsGridView.OptionsFind.AllowFindPanel = false;
			this._removalVesselsGridView.OptionsView.ColumnAutoWidth = false;
			this._removalVesselsGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
			this._removalVesselsGridView.OptionsView.RowAutoHeight = true;
			this._removalVesselsGridView.OptionsView.ShowGroupPanel = false;
			this._removalVesselsGridView.OptionsView.ShowIndicator = false;
			this._removalVesselsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _vesselIdColumn
			// 
			this._vesselIdColumn.AppearanceCell.Options.UseTextOptions = true;
			this._vesselIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselIdColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._vesselIdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._vesselIdColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._vesselIdColumn.Caption = "Vessel ID";
			this._vesselIdColumn.FieldName = "VesselID";
			this._vesselIdColumn.Name = "_vesselIdColumn";
			this._vesselIdColumn.Visible = true;
			this._vesselIdColumn.VisibleIndex = 0;
			this._vesselIdColumn.Width = 50;
			// 
			// _vesselNameColumn
			// 
			this._vesselNameColumn.Caption = "Vessel Name";
			this._vesselNameColumn.ColumnEdit = this.repositoryItemMemoEdit1;
			this._vesselNameColumn.FieldName = "VesselLabel";
			this._vesselNameColumn.Name = "_vesselNameColumn";
			this._vesselNameColumn.Visible = true;
			this._vesselNameColumn.VisibleIndex = 1;
			this._vesselNameColumn.Width = 192;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// _vesselOwnerColumn
			// 
			this._vesselOwnerColumn.Caption = "Owner";
			this._vesselOwnerColumn.FieldName = "Owner";
			this._vesselOwnerColumn.Name = "_vesselOwnerColumn";
			this._vesselOwnerColumn.Visible = true;
			this._vesselOwnerColumn.VisibleIndex = 2;
			this._vesselOwnerColumn.Width = 70;
			// 
			// _vesselFirstScanColumn
			// 
			this._vesselFirstScanColumn.Caption = "First Scan";
			this._vesselFirstScanColumn.DisplayFormat.FormatString = "g";
			this._vesselFirstScanColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this._vesselFirstScanColumn.FieldName = "FirstScanDateTime";
			this._vesselFirstScanColumn.Name = "_vesselFirstScanColumn";
			this._vesselFirstScanColumn.Visible = true;
			this._vesselFirstScanColumn.VisibleIndex = 3;
			this._vesselFirstScanColumn.Width = 120;
			// 
			// _horizontalLinePanelControl
			// 
			this._horizontalLinePanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this._horizontalLinePanelControl.Appearance.Options.UseBackColor = true;
			this._horizontalLinePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._horizontalLinePanelControl.Location = new System.Drawing.Point(490, 198);
			this._horizontalLinePanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._horizontalLinePanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._horizontalLinePanelControl.Name = "_horizontalLinePanelControl";
			this._horizontalLinePanelControl.Size = new System.Drawing.Size(435, 1);
			this._horizontalLinePanelControl.TabIndex = 6;
			// 
			// _verticalLinePanelControl
			// 
			this._verticalLinePanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this._verticalLinePanelControl.Appearance.Options.UseBackColor = true;
			this._verticalLinePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._verticalLinePanelControl.Location = new System.Drawing.Point(474, 25);
			this._verticalLinePanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._verticalLinePanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._verticalLinePanelControl.Name = "_verticalLinePanelControl";
			this._verticalLinePanelControl.Size = new System.Drawing.Size(1, 486);
			this._verticalLinePanelControl.TabIndex = 5;
			// 
			// _drawerControl
			// 
			this._drawerControl.AllowEmptySelection = true;
			this._drawerControl.EmptyTraySelectionOnly = false;
			this._drawerControl.IsSelectedContextDirty = false;
			this._drawerControl.Location = new System.Drawing.Point(12, 12);
			this._drawerControl.Name = "_drawerControl";
			this._drawerControl.SchedulingItems = null;
			this._drawerControl.SelectedTrayLocation = null;
			this._drawerControl.Size = new System.Drawing.Size(460, 492);
			this._drawerControl.TabIndex = 4;
			this._drawerControl.UpcomingScanManager = null;
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._instructionSimpleLabelItem,
            this._verticalLineLayoutControlItem,
            this._horizontalLineLayoutControlItem,
            this._removalLayoutControlGroup,
            this._drawerLayoutControlGroup});
			this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "Root";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition1.Width = 50D;
			columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition2.Width = 1D;
			columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition3.Width = 50D;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
			rowDefinition1.Height = 188D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition2.Height = 1D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition3.Height = 100D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(950, 536);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _drawerLayoutControlItem
			// 
			this._drawerLayoutControlItem.Control = this._drawerControl;
			this._drawerLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._drawerLayoutControlItem.Name = "_drawerLayoutControlItem";
			this._drawerLayoutControlItem.OptionsTableLayoutItem.RowSpan = 3;
			this._drawerLayoutControlItem.Size = new System.Drawing.Size(464, 496);
			this._drawerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._drawerLayoutControlItem.TextVisible = false;
			// 
			// _instructionSimpleLabelItem
			// 
			this._instructionSimpleLabelItem.AllowHotTrack = false;
			this._instructionSimpleLabelItem.AllowHtmlStringInCaption = true;
			this._instructionSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._instructionSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._instructionSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._instructionSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._instructionSimpleLabelItem.Location = new System.Drawing.Point(465, 0);
			this._instructionSimpleLabelItem.Name = "_instructionSimpleLabelItem";
			this._instructionSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
			this._instructionSimpleLabelItem.Size = new System.Drawing.Size(465, 188);
			this._instructionSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 20, 20);
			this._instructionSimpleLabelItem.Text = resources.GetString("_instructionSimpleLabelItem.Text");
			this._instructionSimpleLabelItem.TextSize = new System.Drawing.Size(404, 144);
			// 
			// _verticalLineLayoutControlItem
			// 
			this._verticalLineLayoutControlItem.Control = this._verticalLinePanelControl;
			this._verticalLineLayoutControlItem.Location = new System.Drawing.Point(464, 0);
			this._verticalLineLayoutControlItem.Name = "_verticalLineLayoutControlItem";
			this._verticalLineLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._verticalLineLayoutControlItem.OptionsTableLayoutItem.RowSpan = 3;
			this._verticalLineLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._verticalLineLayoutControlItem.Size = new System.Drawing.Size(1, 516);
			this._verticalLineLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
			this._verticalLineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._verticalLineLayoutControlItem.TextVisible = false;
			// 
			// _horizontalLineLayoutControlItem
			// 
			this._horizontalLineLayoutControlItem.Control = this._horizontalLinePanelControl;
			this._horizontalLineLayoutControlItem.Location = new System.Drawing.Point(465, 188);
			this._horizontalLineLayoutControlItem.Name = "_horizontalLineLayoutControlItem";
			this._horizontalLineLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
			this._horizontalLineLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._horizontalLineLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._horizontalLineLayoutControlItem.Size = new System.Drawing.Size(465, 1);
			this._horizontalLineLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 0, 0);
			this._horizontalLineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._horizontalLineLayoutControlItem.TextVisible = false;
			// 
			// _removalLayoutControlGroup
			// 
			this._removalLayoutControlGroup.GroupBordersVisible = false;
			this._removalLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._removeTraySimpleLabelItem,
            this._removeVesselSimpleLabelItem,
            this._scanOnDemandSimpleLabelItem,
            this._removalVesselsLayoutControlItem,
            this._removalAcknowledgementLayoutControlItem});
			this._removalLayoutControlGroup.Location = new System.Drawing.Point(465, 189);
			this._removalLayoutControlGroup.Name = "_removalLayoutControlGroup";
			this._removalLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
			this._removalLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
			this._removalLayoutControlGroup.Size = new System.Drawing.Size(465, 327);
			// 
			// _removeTraySimpleLabelItem
			// 
			this._removeTraySimpleLabelItem.AllowHotTrack = false;
			this._removeTraySimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._removeTraySimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
			this._removeTraySimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._removeTraySimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
			this._removeTraySimpleLabelItem.Location = new System.Drawing.Point(0, 203);
			this._removeTraySimpleLabelItem.Name = "_removeTraySimpleLabelItem";
			this._removeTraySimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
			this._removeTraySimpleLabelItem.OptionsTableLayoutItem.RowIndex = 2;
			this._removeTraySimpleLabelItem.Size = new System.Drawing.Size(465, 52);
			this._removeTraySimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 15, 15);
			this._removeTraySimpleLabelItem.Text = "Remove the {set in code} tray.";
			this._removeTraySimpleLabelItem.TextSize = new System.Drawing.Size(404, 18);
			// 
			// _removeVesselSimpleLabelItem
			// 
			this._removeVesselSimpleLabelItem.AllowHotTrack = false;
			this._removeVesselSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._removeVesselSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
			this._removeVesselSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._removeVesselSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
			this._removeVesselSimpleLabelItem.Location = new System.Drawing.Point(0, 36);
			this._removeVesselSimpleLabelItem.Name = "_removeVesselSimpleLabelItem";
			this._removeVesselSimpleLabelItem.Size = new System.Drawing.Size(465, 32);
			this._removeVesselSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 10, 0);
			this._removeVesselSimpleLabelItem.Text = "Remove the following vessel(s):";
			this._removeVesselSimpleLabelItem.TextSize = new System.Drawing.Size(404, 18);
			// 
			// _scanOnDemandSimpleLabelItem
			// 
			this._scanOnDemandSimpleLabelItem.AllowHotTrack = false;
			this._scanOnDemandSimpleLabelItem.AllowHtmlStringInCaption = true;
			this._scanOnDemandSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._scanOnDemandSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
			this._scanOnDemandSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._scanOnDemandSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
			this._scanOnDemandSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._scanOnDemandSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._scanOnDemandSimpleLabelItem.Location = new System.Drawing.Point(0, 255);
			this._scanOnDemandSimpleLabelItem.Name = "_scanOnDemandSimpleLabelItem";
			this._scanOnDemandSimpleLabelItem.Size = new System.Drawing.Size(465, 72);
			this._scanOnDemandSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 20, 10);
			this._scanOnDemandSimpleLabelItem.Text = "IMPORTANT - Return the removed vessel(s)/tray(s)<br>when this vessel has completed" +
                " scanning.";
			this._scanOnDemandSimpleLabelItem.TextSize = new System.Drawing.Size(404, 38);
			// 
			// _removalVesselsLayoutControlItem
			// 
			this._removalVesselsLayoutControlItem.Control = this._removalVesselsGridControl;
			this._removalVesselsLayoutControlItem.Location = new System.Drawing.Point(0, 68);
			this._removalVesselsLayoutControlItem.Name = "_removalVesselsLayoutControlItem";
			this._removalVesselsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
			this._removalVesselsLayoutControlItem.Size = new System.Drawing.Size(465, 135);
			this._removalVesselsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 0, 0);
			this._removalVesselsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._removalVesselsLayoutControlItem.TextVisible = false;
			// 
			// _removalAcknowledgementLayoutControlItem
			// 
			this._removalAcknowledgementLayoutControlItem.Control = this._removalAcknowledgementCheckEdit;
			this._removalAcknowledgementLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._removalAcknowledgementLayoutControlItem.Name = "_removalAcknowledgementLayoutControlItem";
			this._removalAcknowledgementLayoutControlItem.Size = new System.Drawing.Size(465, 36);
			this._removalAcknowledgementLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 10, 0);
			this._removalAcknowledgementLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._removalAcknowledgementLayoutControlItem.TextVisible = false;
			// 
			// _drawerLayoutControlGroup
			// 
			this._drawerLayoutControlGroup.GroupBordersVisible = false;
			this._drawerLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._drawerLayoutControlItem,
            this._frontSimpleLabelItem});
			this._drawerLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._drawerLayoutControlGroup.Name = "_drawerLayoutControlGroup";
			this._drawerLayoutControlGroup.OptionsTableLayoutItem.RowSpan = 3;
			this._drawerLayoutControlGroup.Size = new System.Drawing.Size(464, 516);
			// 
			// _frontSimpleLabelItem
			// 
			this._frontSimpleLabelItem.AllowHotTrack = false;
			this._frontSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._frontSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._frontSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._frontSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._frontSimpleLabelItem.Location = new System.Drawing.Point(0, 496);
			this._frontSimpleLabelItem.Name = "_frontSimpleLabelItem";
			this._frontSimpleLabelItem.Size = new System.Drawing.Size(464, 20);
			this._frontSimpleLabelItem.Text = "Front of Instrument";
			this._frontSimpleLabelItem.TextSize = new System.Drawing.Size(404, 16);
			// 
			// LocationWizardPageView
			// 
			this.Controls.Add(this._layoutControl);
			this.MinimumSize = new System.Drawing.Size(950, 536);
			this.Name = "LocationWizardPageView";
			this.Size = new System.Drawing.Size(950, 536);
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._removalAcknowledgementCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removalVesselsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removalVesselsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalLinePanelControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalLinePanelControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._instructionSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalLineLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalLineLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removalLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removeTraySimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removeVesselSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanOnDemandSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removalVesselsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removalAcknowledgementLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._frontSimpleLabelItem)).EndInit();
			this.ResumeLayout(false);

		}
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private DrawerControl _drawerControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _drawerLayoutControlItem;
		private DevExpress.XtraLayout.SimpleLabelItem _instructionSimpleLabelItem;
		private DevExpress.XtraEditors.PanelControl _horizontalLinePanelControl;
		private DevExpress.XtraEditors.PanelControl _verticalLinePanelControl;
		private DevExpress.XtraLayout.LayoutControlItem _verticalLineLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _horizontalLineLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup _removalLayoutControlGroup;
		private DevExpress.XtraLayout.SimpleLabelItem _removeTraySimpleLabelItem;
		private DevExpress.XtraLayout.SimpleLabelItem _removeVesselSimpleLabelItem;
		private DevExpress.XtraLayout.SimpleLabelItem _scanOnDemandSimpleLabelItem;
		private DevExpress.XtraGrid.GridControl _removalVesselsGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView _removalVesselsGridView;
		private DevExpress.XtraLayout.LayoutControlItem _removalVesselsLayoutControlItem;
		private GridColumn _vesselIdColumn;
		private GridColumn _vesselNameColumn;
		private GridColumn _vesselOwnerColumn;
		private GridColumn _vesselFirstScanColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private Solletra.Win.Controls.SnCheckEdit _removalAcknowledgementCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem _removalAcknowledgementLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup _drawerLayoutControlGroup;
		private DevExpress.XtraLayout.SimpleLabelItem _frontSimpleLabelItem;
	}
}
