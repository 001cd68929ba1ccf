namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    partial class DoubleGatingHistogramView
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView3 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView4 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView5 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView6 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainMenuBar = new DevExpress.XtraBars.Bar();
            this._fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._saveAsImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._titleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._gateXTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._gateYTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._histogramYChartControl = new DevExpress.XtraCharts.ChartControl();
            this._histogramXChartControl = new DevExpress.XtraCharts.ChartControl();
            this._scatterChartControl = new DevExpress.XtraCharts.ChartControl();
            this._gateYLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._gateXLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._metricCardList = new Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation.MetricCardListView();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._metricCardListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateYTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateYLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._histogramYLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._histogramXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this._scatterChartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.DoubleGatingHistogramViewModel);
            // 
            // _barManager
            // 
            this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainMenuBar});
            this._barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("ee8b69f8-befc-4fa3-95c1-ec21634db3d6"))});
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._fileBarSubItem,
            this._saveAsImageBarButtonItem});
            this._barManager.MainMenu = this._mainMenuBar;
            this._barManager.MaxItemId = 7;
            // 
            // _mainMenuBar
            // 
            this._mainMenuBar.BarName = "Main Menu";
            this._mainMenuBar.DockCol = 0;
            this._mainMenuBar.DockRow = 0;
            this._mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._fileBarSubItem)});
            this._mainMenuBar.OptionsBar.AllowQuickCustomization = false;
            this._mainMenuBar.OptionsBar.DrawDragBorder = false;
            this._mainMenuBar.OptionsBar.MultiLine = true;
            this._mainMenuBar.OptionsBar.UseWholeRow = true;
            this._mainMenuBar.Text = "Main Menu";
            // 
            // _fileBarSubItem
            // 
            this._fileBarSubItem.Caption = "&File";
            this._fileBarSubItem.CategoryGuid = new System.Guid("ee8b69f8-befc-4fa3-95c1-ec21634db3d6");
            this._fileBarSubItem.Id = 4;
            this._fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsImageBarButtonItem)});
            this._fileBarSubItem.Name = "_fileBarSubItem";
            // 
            // _saveAsImageBarButtonItem
            // 
            this._saveAsImageBarButtonItem.Caption = "Save &As Image";
            this._saveAsImageBarButtonItem.CategoryGuid = new System.Guid("ee8b69f8-befc-4fa3-95c1-ec21634db3d6");
            this._saveAsImageBarButtonItem.Id = 6;
            this._saveAsImageBarButtonItem.Name = "_saveAsImageBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1250, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 765);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1250, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 743);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1250, 22);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 743);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._titleLabelControl);
            this._layoutControl.Controls.Add(this._gateXTextEdit);
            this._layoutControl.Controls.Add(this._gateYTextEdit);
            this._layoutControl.Controls.Add(this._histogramYChartControl);
            this._layoutControl.Controls.Add(this._histogramXChartControl);
            this._layoutControl.Controls.Add(this._scatterChartControl);
            this._layoutControl.Controls.Add(this._gateYLabelControl);
            this._layoutControl.Controls.Add(this._gateXLabelControl);
            this._layoutControl.Controls.Add(this._metricCardList);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 22);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1250, 743);
            this._layoutControl.TabIndex = 4;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _titleLabelControl
            // 
            this._titleLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this._titleLabelControl.Appearance.Options.UseFont = true;
            this._titleLabelControl.Appearance.Options.UseTextOptions = true;
            this._titleLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._titleLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._titleLabelControl.Location = new System.Drawing.Point(12, 12);
            this._titleLabelControl.Name = "_titleLabelControl";
            this._titleLabelControl.Size = new System.Drawing.Size(1226, 22);
            this._titleLabelControl.StyleController = this._layoutControl;
            this._titleLabelControl.TabIndex = 30;
            this._titleLabelControl.Text = "Histogram: Cell-by-Cell Classification Objects for Well {swellSiteDescription} @ {" +
    "firstScanTime.ToDateTime()}";
            // 
            // _gateXTextEdit
            // 
            this._gateXTextEdit.EditValue = "1.234567";
            this._gateXTextEdit.Location = new System.Drawing.Point(824, 55);
            this._gateXTextEdit.MenuManager = this._barManager;
            this._gateXTextEdit.Name = "_gateXTextEdit";
            this._gateXTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gateXTextEdit.Properties.Appearance.Options.UseFont = true;
            this._gateXTextEdit.Properties.MaxLength = 5;
            this._gateXTextEdit.Properties.ReadOnly = true;
            this._gateXTextEdit.Size = new System.Drawing.Size(68, 20);
            this._gateXTextEdit.StyleController = this._layoutControl;
            this._gateXTextEdit.TabIndex = 28;
            // 
            // _gateYTextEdit
            // 
            this._gateYTextEdit.EditValue = "1.234567";
            this._gateYTextEdit.Location = new System.Drawing.Point(824, 96);
            this._gateYTextEdit.MenuManager = this._barManager;
            this._gateYTextEdit.Name = "_gateYTextEdit";
            this._gateYTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gateYTextEdit.Properties.Appearance.Options.UseFont = true;
            this._gateYTextEdit.Properties.MaxLength = 5;
            this._gateYTextEdit.Properties.ReadOnly = true;
            this._gateYTextEdit.Size = new System.Drawing.Size(68, 20);
            this._gateYTextEdit.StyleController = this._layoutControl;
            this._gateYTextEdit.TabIndex = 29;
            // 
            // _histogramYChartControl
            // 
            this._histogramYChartControl.DataBindings = null;
            xyDiagram1.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram1.AxisX.Title.Text = "Metric 2";
            xyDiagram1.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram1.AxisY.Title.Text = "Count";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.Rotated = true;
            this._histogramYChartControl.Diagram = xyDiagram1;
            this._histogramYChartControl.Legend.Name = "Default Legend";
            this._histogramYChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._histogramYChartControl.Location = new System.Drawing.Point(12, 38);
            this._histogramYChartControl.Name = "_histogramYChartControl";
            series1.Name = "Replicate 1";
            splineSeriesView1.ColorEach = true;
            series1.View = splineSeriesView1;
            series2.Name = "Replicate 2";
            series2.View = splineSeriesView2;
            this._histogramYChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this._histogramYChartControl.SeriesTemplate.View = splineSeriesView3;
            this._histogramYChartControl.Size = new System.Drawing.Size(246, 498);
            this._histogramYChartControl.TabIndex = 27;
            // 
            // _histogramXChartControl
            // 
            this._histogramXChartControl.DataBindings = null;
            xyDiagram2.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram2.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram2.AxisX.Title.Text = "Metric 1";
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram2.AxisY.Label.MaxLineCount = 1;
            xyDiagram2.AxisY.Label.MaxWidth = 40;
            xyDiagram2.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram2.AxisY.Title.Text = "Count";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this._histogramXChartControl.Diagram = xyDiagram2;
            this._histogramXChartControl.Legend.Name = "Default Legend";
            this._histogramXChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._histogramXChartControl.Location = new System.Drawing.Point(262, 540);
            this._histogramXChartControl.Name = "_histogramXChartControl";
            series3.Name = "Replicate 1";
            splineSeriesView4.ColorEach = true;
            series3.View = splineSeriesView4;
            series4.Name = "Replicate 2";
            series4.View = splineSeriesView5;
            this._histogramXChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3,
        series4};
            this._histogramXChartControl.SeriesTemplate.View = splineSeriesView6;
            this._histogramXChartControl.Size = new System.Drawing.Size(546, 191);
            this._histogramXChartControl.TabIndex = 26;
            // 
            // _scatterChartControl
            // 
            this._scatterChartControl.DataBindings = null;
            xyDiagram3.AxisX.GridLines.Visible = true;
            xyDiagram3.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram3.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram3.AxisX.Title.Text = "Metric 1";
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram3.AxisY.Label.MaxLineCount = 1;
            xyDiagram3.AxisY.Label.MaxWidth = 40;
            xyDiagram3.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram3.AxisY.Title.Text = "Metric 2";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            this._scatterChartControl.Diagram = xyDiagram3;
            this._scatterChartControl.Legend.Name = "Default Legend";
            this._scatterChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._scatterChartControl.Location = new System.Drawing.Point(262, 38);
            this._scatterChartControl.Name = "_scatterChartControl";
            series5.Name = "Series 1";
            pointSeriesView1.PointMarkerOptions.Size = 4;
            series5.View = pointSeriesView1;
            this._scatterChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5};
            this._scatterChartControl.Size = new System.Drawing.Size(546, 498);
            this._scatterChartControl.TabIndex = 25;
            // 
            // _gateYLabelControl
            // 
            this._gateYLabelControl.Location = new System.Drawing.Point(824, 79);
            this._gateYLabelControl.Name = "_gateYLabelControl";
            this._gateYLabelControl.Size = new System.Drawing.Size(128, 13);
            this._gateYLabelControl.StyleController = this._layoutControl;
            this._gateYLabelControl.TabIndex = 24;
            this._gateYLabelControl.Text = "Metric2 Gate Label";
            // 
            // _gateXLabelControl
            // 
            this._gateXLabelControl.Location = new System.Drawing.Point(824, 38);
            this._gateXLabelControl.Name = "_gateXLabelControl";
            this._gateXLabelControl.Size = new System.Drawing.Size(128, 13);
            this._gateXLabelControl.StyleController = this._layoutControl;
            this._gateXLabelControl.TabIndex = 23;
            this._gateXLabelControl.Text = "Metric1 Gate Label";
            // 
            // _metricCardList
            // 
            this._metricCardList.Location = new System.Drawing.Point(812, 120);
            this._metricCardList.Name = "_metricCardList";
            this._metricCardList.Size = new System.Drawing.Size(426, 611);
            this._metricCardList.TabIndex = 17;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.CustomizationFormText = "Root";
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._metricCardListLayoutControlItem,
            this._gateYTextLayoutControlItem,
            this._gateXLabelLayoutControlItem,
            this._gateXTextLayoutControlItem,
            this._gateYLabelLayoutControlItem,
            this._histogramYLayoutControlItem,
            this._histogramXLayoutControlItem,
            this.EmptySpace,
            this._scatterChartLayoutControlItem,
            this.layoutControlItem1});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1250, 743);
            this._rootLayoutControlGroup.Text = "Root";
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _metricCardListLayoutControlItem
            // 
            this._metricCardListLayoutControlItem.Control = this._metricCardList;
            this._metricCardListLayoutControlItem.Location = new System.Drawing.Point(800, 108);
            this._metricCardListLayoutControlItem.Name = "_metricCardListLayoutControlItem";
            this._metricCardListLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._metricCardListLayoutControlItem.Size = new System.Drawing.Size(430, 615);
            this._metricCardListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._metricCardListLayoutControlItem.TextVisible = false;
            // 
            // _gateYTextLayoutControlItem
            // 
            this._gateYTextLayoutControlItem.Control = this._gateYTextEdit;
            this._gateYTextLayoutControlItem.Location = new System.Drawing.Point(800, 84);
            this._gateYTextLayoutControlItem.MaxSize = new System.Drawing.Size(84, 24);
            this._gateYTextLayoutControlItem.MinSize = new System.Drawing.Size(66, 24);
            this._gateYTextLayoutControlItem.Name = "_gateYTextLayoutControlItem";
            this._gateYTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._gateYTextLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateYTextLayoutControlItem.Size = new System.Drawing.Size(430, 24);
            this._gateYTextLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._gateYTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateYTextLayoutControlItem.TextVisible = false;
            // 
            // _gateXLabelLayoutControlItem
            // 
            this._gateXLabelLayoutControlItem.Control = this._gateXLabelControl;
            this._gateXLabelLayoutControlItem.Location = new System.Drawing.Point(800, 26);
            this._gateXLabelLayoutControlItem.Name = "_gateXLabelLayoutControlItem";
            this._gateXLabelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._gateXLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._gateXLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateXLabelLayoutControlItem.Size = new System.Drawing.Size(430, 17);
            this._gateXLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateXLabelLayoutControlItem.TextVisible = false;
            // 
            // _gateXTextLayoutControlItem
            // 
            this._gateXTextLayoutControlItem.Control = this._gateXTextEdit;
            this._gateXTextLayoutControlItem.Location = new System.Drawing.Point(800, 43);
            this._gateXTextLayoutControlItem.MaxSize = new System.Drawing.Size(84, 24);
            this._gateXTextLayoutControlItem.MinSize = new System.Drawing.Size(66, 24);
            this._gateXTextLayoutControlItem.Name = "_gateXTextLayoutControlItem";
            this._gateXTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._gateXTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._gateXTextLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateXTextLayoutControlItem.Size = new System.Drawing.Size(430, 24);
            this._gateXTextLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._gateXTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateXTextLayoutControlItem.TextVisible = false;
            // 
            // _gateYLabelLayoutControlItem
            // 
            this._gateYLabelLayoutControlItem.Control = this._gateYLabelControl;
            this._gateYLabelLayoutControlItem.Location = new System.Drawing.Point(800, 67);
            this._gateYLabelLayoutControlItem.Name = "_gateYLabelLayoutControlItem";
            this._gateYLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._gateYLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateYLabelLayoutControlItem.Size = new System.Drawing.Size(430, 17);
            this._gateYLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateYLabelLayoutControlItem.TextVisible = false;
            // 
            // _histogramYLayoutControlItem
            // 
            this._histogramYLayoutControlItem.Control = this._histogramYChartControl;
            this._histogramYLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this._histogramYLayoutControlItem.MaxSize = new System.Drawing.Size(250, 0);
            this._histogramYLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this._histogramYLayoutControlItem.Name = "_histogramYLayoutControlItem";
            this._histogramYLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._histogramYLayoutControlItem.Size = new System.Drawing.Size(250, 502);
            this._histogramYLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._histogramYLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._histogramYLayoutControlItem.TextVisible = false;
            // 
            // _histogramXLayoutControlItem
            // 
            this._histogramXLayoutControlItem.Control = this._histogramXChartControl;
            this._histogramXLayoutControlItem.Location = new System.Drawing.Point(250, 528);
            this._histogramXLayoutControlItem.MaxSize = new System.Drawing.Size(550, 0);
            this._histogramXLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this._histogramXLayoutControlItem.Name = "_histogramXLayoutControlItem";
            this._histogramXLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._histogramXLayoutControlItem.Size = new System.Drawing.Size(550, 195);
            this._histogramXLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._histogramXLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._histogramXLayoutControlItem.TextVisible = false;
            // 
            // EmptySpace
            // 
            this.EmptySpace.AllowHotTrack = false;
            this.EmptySpace.Location = new System.Drawing.Point(0, 528);
            this.EmptySpace.Name = "EmptySpace";
            this.EmptySpace.OptionsTableLayoutItem.ColumnIndex = 1;
            this.EmptySpace.OptionsTableLayoutItem.RowIndex = 1;
            this.EmptySpace.Size = new System.Drawing.Size(250, 195);
            this.EmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _scatterChartLayoutControlItem
            // 
            this._scatterChartLayoutControlItem.Control = this._scatterChartControl;
            this._scatterChartLayoutControlItem.Location = new System.Drawing.Point(250, 26);
            this._scatterChartLayoutControlItem.MaxSize = new System.Drawing.Size(550, 0);
            this._scatterChartLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this._scatterChartLayoutControlItem.Name = "_scatterChartLayoutControlItem";
            this._scatterChartLayoutControlItem.Size = new System.Drawing.Size(550, 502);
            this._scatterChartLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._scatterChartLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scatterChartLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._titleLabelControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1230, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // DoubleGatingHistogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DoubleGatingHistogramView";
            this.Size = new System.Drawing.Size(1250, 765);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar _mainMenuBar;
        private DevExpress.XtraBars.BarSubItem _fileBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _saveAsImageBarButtonItem;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private MetricCardListView _metricCardList;
        private DevExpress.XtraLayout.LayoutControlItem _metricCardListLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _gateYLabelControl;
        private DevExpress.XtraEditors.LabelControl _gateXLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _gateXLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _gateYLabelLayoutControlItem;
        private DevExpress.XtraCharts.ChartControl _scatterChartControl;
        private DevExpress.XtraLayout.LayoutControlItem _scatterChartLayoutControlItem;
        private DevExpress.XtraCharts.ChartControl _histogramXChartControl;
        private DevExpress.XtraLayout.LayoutControlItem _histogramXLayoutControlItem;
        private DevExpress.XtraCharts.ChartControl _histogramYChartControl;
        private DevExpress.XtraLayout.LayoutControlItem _histogramYLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem EmptySpace;
        private DevExpress.XtraEditors.TextEdit _gateXTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _gateXTextLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit _gateYTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _gateYTextLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _titleLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
