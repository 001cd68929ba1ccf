namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    partial class DoseResponseGraphView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._chart = new DevExpress.XtraCharts.ChartControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._chartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainMenuBar = new DevExpress.XtraBars.Bar();
            this._fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._openBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveAsImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._printBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._closeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._viewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._constraintsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._errorBarsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._noErrorBarsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._standardErrorBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._standardDeviationBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._fullBarsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._topBarsOnlyBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._bottomBarsOnlyBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._errorCalculationTypeBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._errorPerImageBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._errorPerWellBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._wellMeanBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._ambiguousBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._logarithmicYAxisBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._dragAndDropBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._graphOnGraphBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._imageToDocumentBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._rawDataToDocumentBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._xAxisDisplayBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._showHoursScaleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._showDaysScaleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._showDateScaleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._zoomBarSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this._zoomInBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._zoomOutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._zoomResetBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._toolsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._customizeChartBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._exportBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._exportGraphBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._saveBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this._popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._chartLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._chart);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 22);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(884, 539);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "layoutControl1";
            // 
            // _chart
            // 
            this._chart.DataBindings = null;
            this._chart.Legend.Name = "Default Legend";
            this._chart.Location = new System.Drawing.Point(12, 12);
            this._chart.Name = "_chart";
            this._chart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this._chart.Size = new System.Drawing.Size(860, 515);
            this._chart.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._chartLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(884, 539);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _chartLayoutControlItem
            // 
            this._chartLayoutControlItem.Control = this._chart;
            this._chartLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._chartLayoutControlItem.Name = "_chartLayoutControlItem";
            this._chartLayoutControlItem.Size = new System.Drawing.Size(864, 519);
            this._chartLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._chartLayoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.DoseResponseGraphViewModel);
            // 
            // _barManager
            // 
            this._barManager.AllowCustomization = false;
            this._barManager.AllowQuickCustomization = false;
            this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainMenuBar});
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._fileBarSubItem,
            this._viewBarSubItem,
            this._zoomBarSubItem3,
            this._toolsBarSubItem,
            this._exportBarSubItem,
            this._openBarButtonItem,
            this._saveBarButtonItem,
            this._saveAsImageBarButtonItem,
            this._saveBarSubItem,
            this._printBarButtonItem,
            this._closeBarButtonItem,
            this._errorBarsBarSubItem,
            this._dragAndDropBarSubItem,
            this._zoomInBarButtonItem,
            this._zoomOutBarButtonItem,
            this._zoomResetBarButtonItem,
            this._customizeChartBarButtonItem,
            this._exportGraphBarButtonItem,
            this._errorCalculationTypeBarSubItem,
            this._noErrorBarsBarCheckItem,
            this._standardErrorBarCheckItem,
            this._standardDeviationBarCheckItem,
            this._fullBarsBarCheckItem,
            this._topBarsOnlyBarCheckItem,
            this._bottomBarsOnlyBarCheckItem,
            this._logarithmicYAxisBarCheckItem,
            this._errorPerImageBarCheckItem,
            this._errorPerWellBarCheckItem,
            this._graphOnGraphBarCheckItem,
            this._imageToDocumentBarCheckItem,
            this._rawDataToDocumentBarCheckItem,
            this._wellMeanBarCheckItem,
            this.barSubItem1,
            this._xAxisDisplayBarSubItem,
            this._showHoursScaleBarCheckItem,
            this._showDaysScaleBarCheckItem,
            this._showDateScaleBarCheckItem,
            this._ambiguousBarCheckItem,
            this._constraintsBarButtonItem});
            this._barManager.MainMenu = this._mainMenuBar;
            this._barManager.MaxItemId = 53;
            // 
            // _mainMenuBar
            // 
            this._mainMenuBar.BarName = "Main menu";
            this._mainMenuBar.DockCol = 0;
            this._mainMenuBar.DockRow = 0;
            this._mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._fileBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._viewBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomBarSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this._toolsBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._exportBarSubItem)});
            this._mainMenuBar.OptionsBar.DrawDragBorder = false;
            this._mainMenuBar.OptionsBar.MultiLine = true;
            this._mainMenuBar.OptionsBar.UseWholeRow = true;
            this._mainMenuBar.Text = "Main menu";
            // 
            // _fileBarSubItem
            // 
            this._fileBarSubItem.Caption = "&File";
            this._fileBarSubItem.Id = 0;
            this._fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._openBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._printBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._closeBarButtonItem, true)});
            this._fileBarSubItem.Name = "_fileBarSubItem";
            // 
            // _openBarButtonItem
            // 
            this._openBarButtonItem.Caption = "&Open Graph...";
            this._openBarButtonItem.Id = 5;
            this._openBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this._openBarButtonItem.Name = "_openBarButtonItem";
            // 
            // _saveBarButtonItem
            // 
            this._saveBarButtonItem.Caption = "&Save Graph...";
            this._saveBarButtonItem.Id = 6;
            this._saveBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this._saveBarButtonItem.Name = "_saveBarButtonItem";
            // 
            // _saveAsImageBarButtonItem
            // 
            this._saveAsImageBarButtonItem.Caption = "Save &As Image...";
            this._saveAsImageBarButtonItem.Id = 7;
            this._saveAsImageBarButtonItem.Name = "_saveAsImageBarButtonItem";
            // 
            // _printBarButtonItem
            // 
            this._printBarButtonItem.Caption = "&Print...";
            this._printBarButtonItem.Id = 8;
            this._printBarButtonItem.Name = "_printBarButtonItem";
            // 
            // _closeBarButtonItem
            // 
            this._closeBarButtonItem.Caption = "&Close Graph";
            this._closeBarButtonItem.Id = 9;
            this._closeBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4));
            this._closeBarButtonItem.Name = "_closeBarButtonItem";
            // 
            // _viewBarSubItem
            // 
            this._viewBarSubItem.Caption = "&View";
            this._viewBarSubItem.Id = 1;
            this._viewBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._constraintsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._errorBarsBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._wellMeanBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._ambiguousBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._logarithmicYAxisBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._dragAndDropBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._xAxisDisplayBarSubItem)});
            this._viewBarSubItem.Name = "_viewBarSubItem";
            // 
            // _constraintsBarButtonItem
            // 
            this._constraintsBarButtonItem.Caption = "&Constraints...";
            this._constraintsBarButtonItem.Id = 52;
            this._constraintsBarButtonItem.Name = "_constraintsBarButtonItem";
            // 
            // _errorBarsBarSubItem
            // 
            this._errorBarsBarSubItem.Caption = "Error &Bars";
            this._errorBarsBarSubItem.Id = 10;
            this._errorBarsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._noErrorBarsBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._standardErrorBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._standardDeviationBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._fullBarsBarCheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._topBarsOnlyBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._bottomBarsOnlyBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._errorCalculationTypeBarSubItem, true)});
            this._errorBarsBarSubItem.Name = "_errorBarsBarSubItem";
            // 
            // _noErrorBarsBarCheckItem
            // 
            this._noErrorBarsBarCheckItem.Caption = "&No Error Bars";
            this._noErrorBarsBarCheckItem.Id = 33;
            this._noErrorBarsBarCheckItem.Name = "_noErrorBarsBarCheckItem";
            // 
            // _standardErrorBarCheckItem
            // 
            this._standardErrorBarCheckItem.Caption = "Standard &Error";
            this._standardErrorBarCheckItem.Id = 34;
            this._standardErrorBarCheckItem.Name = "_standardErrorBarCheckItem";
            // 
            // _standardDeviationBarCheckItem
            // 
            this._standardDeviationBarCheckItem.Caption = "Standard &Deviation";
            this._standardDeviationBarCheckItem.Id = 35;
            this._standardDeviationBarCheckItem.Name = "_standardDeviationBarCheckItem";
            // 
            // _fullBarsBarCheckItem
            // 
            this._fullBarsBarCheckItem.Caption = "&Full Bars";
            this._fullBarsBarCheckItem.Id = 36;
            this._fullBarsBarCheckItem.Name = "_fullBarsBarCheckItem";
            // 
            // _topBarsOnlyBarCheckItem
            // 
            this._topBarsOnlyBarCheckItem.Caption = "&Top Bars Only";
            this._topBarsOnlyBarCheckItem.Id = 37;
            this._topBarsOnlyBarCheckItem.Name = "_topBarsOnlyBarCheckItem";
            // 
            // _bottomBarsOnlyBarCheckItem
            // 
            this._bottomBarsOnlyBarCheckItem.Caption = "&Bottom Bars Only";
            this._bottomBarsOnlyBarCheckItem.Id = 38;
            this._bottomBarsOnlyBarCheckItem.Name = "_bottomBarsOnlyBarCheckItem";
            // 
            // _errorCalculationTypeBarSubItem
            // 
            this._errorCalculationTypeBarSubItem.Caption = "Error &Calculation Type";
            this._errorCalculationTypeBarSubItem.Id = 30;
            this._errorCalculationTypeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._errorPerImageBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._errorPerWellBarCheckItem)});
            this._errorCalculationTypeBarSubItem.Name = "_errorCalculationTypeBarSubItem";
            // 
            // _errorPerImageBarCheckItem
            // 
            this._errorPerImageBarCheckItem.Caption = "Per &Image";
            this._errorPerImageBarCheckItem.Id = 40;
            this._errorPerImageBarCheckItem.Name = "_errorPerImageBarCheckItem";
            // 
            // _errorPerWellBarCheckItem
            // 
            this._errorPerWellBarCheckItem.Caption = "Per &Well";
            this._errorPerWellBarCheckItem.Id = 41;
            this._errorPerWellBarCheckItem.Name = "_errorPerWellBarCheckItem";
            // 
            // _wellMeanBarCheckItem
            // 
            this._wellMeanBarCheckItem.Caption = "&Well Mean Points";
            this._wellMeanBarCheckItem.Id = 45;
            this._wellMeanBarCheckItem.Name = "_wellMeanBarCheckItem";
            // 
            // _ambiguousBarCheckItem
            // 
            this._ambiguousBarCheckItem.Caption = "&Ambiguous Points";
            this._ambiguousBarCheckItem.Id = 51;
            this._ambiguousBarCheckItem.Name = "_ambiguousBarCheckItem";
            // 
            // _logarithmicYAxisBarCheckItem
            // 
            this._logarithmicYAxisBarCheckItem.Caption = "Logarithmic &Y-Axis";
            this._logarithmicYAxisBarCheckItem.Id = 39;
            this._logarithmicYAxisBarCheckItem.Name = "_logarithmicYAxisBarCheckItem";
            // 
            // _dragAndDropBarSubItem
            // 
            this._dragAndDropBarSubItem.Caption = "&Drag and Drop";
            this._dragAndDropBarSubItem.Id = 13;
            this._dragAndDropBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._graphOnGraphBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._imageToDocumentBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._rawDataToDocumentBarCheckItem)});
            this._dragAndDropBarSubItem.Name = "_dragAndDropBarSubItem";
            // 
            // _graphOnGraphBarCheckItem
            // 
            this._graphOnGraphBarCheckItem.Caption = "&Graph on Graph";
            this._graphOnGraphBarCheckItem.Id = 42;
            this._graphOnGraphBarCheckItem.Name = "_graphOnGraphBarCheckItem";
            // 
            // _imageToDocumentBarCheckItem
            // 
            this._imageToDocumentBarCheckItem.Caption = "&Image to Document";
            this._imageToDocumentBarCheckItem.Id = 43;
            this._imageToDocumentBarCheckItem.Name = "_imageToDocumentBarCheckItem";
            // 
            // _rawDataToDocumentBarCheckItem
            // 
            this._rawDataToDocumentBarCheckItem.Caption = "&Raw Data to Document";
            this._rawDataToDocumentBarCheckItem.Id = 44;
            this._rawDataToDocumentBarCheckItem.Name = "_rawDataToDocumentBarCheckItem";
            // 
            // _xAxisDisplayBarSubItem
            // 
            this._xAxisDisplayBarSubItem.Caption = "&X-Axis Display";
            this._xAxisDisplayBarSubItem.Id = 47;
            this._xAxisDisplayBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._showHoursScaleBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._showDaysScaleBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._showDateScaleBarCheckItem)});
            this._xAxisDisplayBarSubItem.Name = "_xAxisDisplayBarSubItem";
            // 
            // _showHoursScaleBarCheckItem
            // 
            this._showHoursScaleBarCheckItem.Caption = "Hours";
            this._showHoursScaleBarCheckItem.Id = 48;
            this._showHoursScaleBarCheckItem.Name = "_showHoursScaleBarCheckItem";
            // 
            // _showDaysScaleBarCheckItem
            // 
            this._showDaysScaleBarCheckItem.Caption = "Days";
            this._showDaysScaleBarCheckItem.Id = 49;
            this._showDaysScaleBarCheckItem.Name = "_showDaysScaleBarCheckItem";
            // 
            // _showDateScaleBarCheckItem
            // 
            this._showDateScaleBarCheckItem.Caption = "Date/Time";
            this._showDateScaleBarCheckItem.Id = 50;
            this._showDateScaleBarCheckItem.Name = "_showDateScaleBarCheckItem";
            // 
            // _zoomBarSubItem3
            // 
            this._zoomBarSubItem3.Caption = "&Zoom";
            this._zoomBarSubItem3.Id = 2;
            this._zoomBarSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomInBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomOutBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomResetBarButtonItem, true)});
            this._zoomBarSubItem3.Name = "_zoomBarSubItem3";
            // 
            // _zoomInBarButtonItem
            // 
            this._zoomInBarButtonItem.Caption = "Zoom &In";
            this._zoomInBarButtonItem.Id = 17;
            this._zoomInBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus));
            this._zoomInBarButtonItem.Name = "_zoomInBarButtonItem";
            // 
            // _zoomOutBarButtonItem
            // 
            this._zoomOutBarButtonItem.Caption = "Zoom &Out";
            this._zoomOutBarButtonItem.Id = 18;
            this._zoomOutBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemMinus));
            this._zoomOutBarButtonItem.Name = "_zoomOutBarButtonItem";
            // 
            // _zoomResetBarButtonItem
            // 
            this._zoomResetBarButtonItem.Caption = "Zoom &Reset";
            this._zoomResetBarButtonItem.Id = 19;
            this._zoomResetBarButtonItem.Name = "_zoomResetBarButtonItem";
            // 
            // _toolsBarSubItem
            // 
            this._toolsBarSubItem.Caption = "&Tools";
            this._toolsBarSubItem.Id = 3;
            this._toolsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._customizeChartBarButtonItem)});
            this._toolsBarSubItem.Name = "_toolsBarSubItem";
            // 
            // _customizeChartBarButtonItem
            // 
            this._customizeChartBarButtonItem.Caption = "&Customize Chart...";
            this._customizeChartBarButtonItem.Id = 20;
            this._customizeChartBarButtonItem.Name = "_customizeChartBarButtonItem";
            // 
            // _exportBarSubItem
            // 
            this._exportBarSubItem.Caption = "&Export";
            this._exportBarSubItem.Id = 4;
            this._exportBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._exportGraphBarButtonItem)});
            this._exportBarSubItem.Name = "_exportBarSubItem";
            // 
            // _exportGraphBarButtonItem
            // 
            this._exportGraphBarButtonItem.Caption = "Export Metrics...";
            this._exportGraphBarButtonItem.Id = 22;
            this._exportGraphBarButtonItem.Name = "_exportGraphBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(884, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(884, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 539);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(884, 22);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 539);
            // 
            // _saveBarSubItem
            // 
            this._saveBarSubItem.Caption = "Save";
            this._saveBarSubItem.CategoryGuid = new System.Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
            this._saveBarSubItem.Id = 16;
            this._saveBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._saveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsImageBarButtonItem)});
            this._saveBarSubItem.Name = "_saveBarSubItem";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 46;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // _popupMenu
            // 
            this._popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._constraintsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._customizeChartBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveBarSubItem)});
            this._popupMenu.Manager = this._barManager;
            this._popupMenu.Name = "_popupMenu";
            // 
            // DoseResponseGraphView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DoseResponseGraphView";
            this._barManager.SetPopupContextMenu(this, this._popupMenu);
            this.Size = new System.Drawing.Size(884, 561);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._chartLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraCharts.ChartControl _chart;
        private DevExpress.XtraLayout.LayoutControlItem _chartLayoutControlItem;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.Bar _mainMenuBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem _fileBarSubItem;
        private DevExpress.XtraBars.BarSubItem _viewBarSubItem;
        private DevExpress.XtraBars.BarSubItem _zoomBarSubItem3;
        private DevExpress.XtraBars.BarSubItem _toolsBarSubItem;
        private DevExpress.XtraBars.BarSubItem _exportBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _openBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _saveBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _saveAsImageBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _saveBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _printBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _closeBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _errorBarsBarSubItem;
        private DevExpress.XtraBars.BarSubItem _errorCalculationTypeBarSubItem;
        private DevExpress.XtraBars.BarSubItem _dragAndDropBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _zoomInBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _zoomOutBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _zoomResetBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _customizeChartBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _exportGraphBarButtonItem;
        private DevExpress.XtraBars.BarCheckItem _noErrorBarsBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _standardErrorBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _standardDeviationBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _fullBarsBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _topBarsOnlyBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _bottomBarsOnlyBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _logarithmicYAxisBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _errorPerImageBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _errorPerWellBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _graphOnGraphBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _imageToDocumentBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _rawDataToDocumentBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _wellMeanBarCheckItem;
        private DevExpress.XtraBars.PopupMenu _popupMenu;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem _xAxisDisplayBarSubItem;
        private DevExpress.XtraBars.BarCheckItem _showHoursScaleBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _showDaysScaleBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _showDateScaleBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _ambiguousBarCheckItem;
        private DevExpress.XtraBars.BarButtonItem _constraintsBarButtonItem;
    }
}
