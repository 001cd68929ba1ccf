namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
	partial class GraphCustomizationView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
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
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			this._splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(Solletra.IncuCyte.Win.IncuCyteWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
			this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._okSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
			this._optionsNavigationFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
			this._elementTreeList = new DevExpress.XtraTreeList.TreeList();
			this._addButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this._removeButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this._defaultButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this._chartControl = new DevExpress.XtraCharts.ChartControl();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._chartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._elementListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._optionsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._optionsNavigationFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._elementTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._addButtonEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._removeButtonEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._defaultButtonEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._chartControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._chartLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._elementListLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._optionsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _splashScreenManager
			// 
			this._splashScreenManager.ClosingDelay = 500;
			// 
			// _mvvmContext
			// 
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.GraphCustomizationViewModel);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(this._okSimpleButton);
			this._layoutControl.Controls.Add(this._optionsNavigationFrame);
			this._layoutControl.Controls.Add(this._elementTreeList);
			this._layoutControl.Controls.Add(this._chartControl);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2567, 481, 250, 350);
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(1200, 750);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "snLayoutControl1";
			// 
			// _okSimpleButton
			// 
			this._okSimpleButton.Location = new System.Drawing.Point(1165, 716);
			this._okSimpleButton.Name = "_okSimpleButton";
			this._okSimpleButton.Size = new System.Drawing.Size(23, 22);
			this._okSimpleButton.TabIndex = 7;
			this._okSimpleButton.Text = "OK";
			// 
			// _optionsNavigationFrame
			// 
			this._optionsNavigationFrame.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
			this._optionsNavigationFrame.Location = new System.Drawing.Point(958, 31);
			this._optionsNavigationFrame.Name = "_optionsNavigationFrame";
			this._optionsNavigationFrame.SelectedPage = null;
			this._optionsNavigationFrame.Size = new System.Drawing.Size(230, 681);
			this._optionsNavigationFrame.TabIndex = 6;
			this._optionsNavigationFrame.Text = "navigationFrame1";
			// 
			// _elementTreeList
			// 
			this._elementTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._elementTreeList.Location = new System.Drawing.Point(12, 31);
			this._elementTreeList.Name = "_elementTreeList";
			this._elementTreeList.OptionsCustomization.AllowBandMoving = false;
			this._elementTreeList.OptionsCustomization.AllowBandResizing = false;
			this._elementTreeList.OptionsCustomization.AllowColumnMoving = false;
			this._elementTreeList.OptionsCustomization.AllowColumnResizing = false;
			this._elementTreeList.OptionsCustomization.AllowQuickHideColumns = false;
			this._elementTreeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this._elementTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._elementTreeList.OptionsSelection.MultiSelect = true;
			this._elementTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this._elementTreeList.OptionsView.ShowButtons = false;
			this._elementTreeList.OptionsView.ShowColumns = false;
			this._elementTreeList.OptionsView.ShowHorzLines = false;
			this._elementTreeList.OptionsView.ShowIndentAsRowStyle = true;
			this._elementTreeList.OptionsView.ShowIndicator = false;
			this._elementTreeList.OptionsView.ShowRoot = false;
			this._elementTreeList.OptionsView.ShowVertLines = false;
			this._elementTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._addButtonEdit,
            this._removeButtonEdit,
            this._defaultButtonEdit});
			this._elementTreeList.Size = new System.Drawing.Size(229, 681);
			this._elementTreeList.TabIndex = 5;
			// 
			// _addButtonEdit
			// 
			this._addButtonEdit.AutoHeight = false;
			this._addButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((DevExpress.Utils.SuperToolTip)(null)))});
			this._addButtonEdit.Name = "_addButtonEdit";
			this._addButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			editorButtonImageOptions1.Image = Solletra.IncuCyte.Win.Properties.Resources.addflat_16x16;
			// 
			// _removeButtonEdit
			// 
			this._removeButtonEdit.AutoHeight = false;
			this._removeButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions2, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((DevExpress.Utils.SuperToolTip)(null)))});
			this._removeButtonEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
			this._removeButtonEdit.Name = "_removeButtonEdit";
			this._removeButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			editorButtonImageOptions2.Image = Solletra.IncuCyte.Win.Properties.Resources.deleteflat_16x16;
			// 
			// _defaultButtonEdit
			// 
			this._defaultButtonEdit.AutoHeight = false;
			this._defaultButtonEdit.Name = "_defaultButtonEdit";
			this._defaultButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// _chartControl
			// 
			this._chartControl.DataBindings = null;
			this._chartControl.EmptyChartText.Text = "There are no visible series to display.";
			this._chartControl.Legend.Name = "Default Legend";
			this._chartControl.Location = new System.Drawing.Point(250, 31);
			this._chartControl.Name = "_chartControl";
			this._chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
			this._chartControl.Size = new System.Drawing.Size(699, 681);
			this._chartControl.TabIndex = 4;
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._chartLayoutControlItem,
            this._elementListLayoutControlItem,
            this._optionsLayoutControlItem,
            this.splitterItem1,
            this.splitterItem2,
            this.emptySpaceItem1,
            this._okLayoutControlItem});
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "Root";
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(1200, 750);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _chartLayoutControlItem
			// 
			this._chartLayoutControlItem.Control = this._chartControl;
			this._chartLayoutControlItem.Location = new System.Drawing.Point(238, 0);
			this._chartLayoutControlItem.Name = "_chartLayoutControlItem";
			this._chartLayoutControlItem.Size = new System.Drawing.Size(703, 704);
			this._chartLayoutControlItem.Text = "Graph Preview";
			this._chartLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._chartLayoutControlItem.TextSize = new System.Drawing.Size(104, 16);
			// 
			// _elementListLayoutControlItem
			// 
			this._elementListLayoutControlItem.Control = this._elementTreeList;
			this._elementListLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._elementListLayoutControlItem.Name = "_elementListLayoutControlItem";
			this._elementListLayoutControlItem.Size = new System.Drawing.Size(233, 704);
			this._elementListLayoutControlItem.Text = "Graph Elements";
			this._elementListLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._elementListLayoutControlItem.TextSize = new System.Drawing.Size(104, 16);
			// 
			// _optionsLayoutControlItem
			// 
			this._optionsLayoutControlItem.Control = this._optionsNavigationFrame;
			this._optionsLayoutControlItem.Location = new System.Drawing.Point(946, 0);
			this._optionsLayoutControlItem.Name = "_optionsLayoutControlItem";
			this._optionsLayoutControlItem.Size = new System.Drawing.Size(234, 704);
			this._optionsLayoutControlItem.Text = "Element Options";
			this._optionsLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._optionsLayoutControlItem.TextSize = new System.Drawing.Size(104, 16);
			// 
			// splitterItem1
			// 
			this.splitterItem1.AllowHotTrack = true;
			this.splitterItem1.Location = new System.Drawing.Point(233, 0);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(5, 704);
			// 
			// splitterItem2
			// 
			this.splitterItem2.AllowHotTrack = true;
			this.splitterItem2.Location = new System.Drawing.Point(941, 0);
			this.splitterItem2.Name = "splitterItem2";
			this.splitterItem2.Size = new System.Drawing.Size(5, 704);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 704);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(1153, 26);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// _okLayoutControlItem
			// 
			this._okLayoutControlItem.Control = this._okSimpleButton;
			this._okLayoutControlItem.Location = new System.Drawing.Point(1153, 704);
			this._okLayoutControlItem.Name = "_okLayoutControlItem";
			this._okLayoutControlItem.Size = new System.Drawing.Size(27, 26);
			this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._okLayoutControlItem.TextVisible = false;
			// 
			// GraphCustomizationView
			// 
			this.Controls.Add(this._layoutControl);
			this.Name = "GraphCustomizationView";
			this.Size = new System.Drawing.Size(1200, 750);
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._optionsNavigationFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._elementTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._addButtonEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._removeButtonEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._defaultButtonEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._chartControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._chartLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._elementListLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._optionsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraSplashScreen.SplashScreenManager _splashScreenManager;
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private DevExpress.XtraBars.Navigation.NavigationFrame _optionsNavigationFrame;
		private DevExpress.XtraTreeList.TreeList _elementTreeList;
		private DevExpress.XtraCharts.ChartControl _chartControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _chartLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _elementListLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _optionsLayoutControlItem;
		private Solletra.Win.Controls.SnSimpleButton _okSimpleButton;
		private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _addButtonEdit;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraLayout.SplitterItem splitterItem2;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _removeButtonEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _defaultButtonEdit;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	}
}
