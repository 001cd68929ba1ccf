namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    partial class SingleGatingHistogramView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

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
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._titleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._gateXTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainMenuBar = new DevExpress.XtraBars.Bar();
            this._fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._saveAsImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._gateXLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._histogramXChartControl = new DevExpress.XtraCharts.ChartControl();
            this._metricCardList = new MetricCardListView();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._histogramXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._metricCardListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SingleGatingHistogramViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._titleLabelControl);
            this._layoutControl.Controls.Add(this._gateXTextEdit);
            this._layoutControl.Controls.Add(this._gateXLabelControl);
            this._layoutControl.Controls.Add(this._histogramXChartControl);
            this._layoutControl.Controls.Add(this._metricCardList);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 22);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1873, 121, 450, 400);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1300, 778);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _titleLabelControl
            // 
            this._titleLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this._titleLabelControl.Appearance.Options.UseFont = true;
            this._titleLabelControl.Appearance.Options.UseTextOptions = true;
            this._titleLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._titleLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._titleLabelControl.Location = new System.Drawing.Point(12, 12);
            this._titleLabelControl.Name = "_titleLabelControl";
            this._titleLabelControl.Size = new System.Drawing.Size(1276, 22);
            this._titleLabelControl.StyleController = this._layoutControl;
            this._titleLabelControl.TabIndex = 21;
            this._titleLabelControl.Text = "Histogram: Cell-by-Cell Objects for Well {swellSiteDescription} @ {firstScanTime.ToDateTime()}";
            // 
            // _gateXTextEdit
            // 
            this._gateXTextEdit.EditValue = "1.234567";
            this._gateXTextEdit.Location = new System.Drawing.Point(724, 55);
            this._gateXTextEdit.MenuManager = this._barManager;
            this._gateXTextEdit.Name = "_gateXTextEdit";
            this._gateXTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gateXTextEdit.Properties.Appearance.Options.UseFont = true;
            this._gateXTextEdit.Properties.MaxLength = 5;
            this._gateXTextEdit.Properties.ReadOnly = true;
            this._gateXTextEdit.Size = new System.Drawing.Size(68, 20);
            this._gateXTextEdit.StyleController = this._layoutControl;
            this._gateXTextEdit.TabIndex = 20;
            // 
            // _barManager
            // 
            this._barManager.AllowCustomization = false;
            this._barManager.AllowQuickCustomization = false;
            this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainMenuBar});
            this._barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("c690faa4-19f1-4943-bd7e-c7798295606d"))});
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
            this._mainMenuBar.OptionsBar.DrawDragBorder = false;
            this._mainMenuBar.OptionsBar.MultiLine = true;
            this._mainMenuBar.OptionsBar.UseWholeRow = true;
            this._mainMenuBar.Text = "Main Menu";
            // 
            // _fileBarSubItem
            // 
            this._fileBarSubItem.Caption = "&File";
            this._fileBarSubItem.CategoryGuid = new System.Guid("c690faa4-19f1-4943-bd7e-c7798295606d");
            this._fileBarSubItem.Id = 6;
            this._fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsImageBarButtonItem)});
            this._fileBarSubItem.Name = "_fileBarSubItem";
            // 
            // _saveAsImageBarButtonItem
            // 
            this._saveAsImageBarButtonItem.Caption = "Save &As Image";
            this._saveAsImageBarButtonItem.CategoryGuid = new System.Guid("c690faa4-19f1-4943-bd7e-c7798295606d");
            this._saveAsImageBarButtonItem.Id = 2;
            this._saveAsImageBarButtonItem.Name = "_saveAsImageBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1300, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 800);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1300, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 778);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1300, 22);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 778);
            // 
            // _gateXLabelControl
            // 
            this._gateXLabelControl.Location = new System.Drawing.Point(724, 38);
            this._gateXLabelControl.Name = "_gateXLabelControl";
            this._gateXLabelControl.Size = new System.Drawing.Size(128, 13);
            this._gateXLabelControl.StyleController = this._layoutControl;
            this._gateXLabelControl.TabIndex = 19;
            this._gateXLabelControl.Text = "MetricX Gate Label";
            // 
            // _histogramXChartControl
            // 
            this._histogramXChartControl.DataBindings = null;
            xyDiagram1.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram1.AxisX.Title.Text = "Green Fluorescence";
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram1.AxisY.Title.Text = "Count";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this._histogramXChartControl.Diagram = xyDiagram1;
            this._histogramXChartControl.Legend.Name = "Default Legend";
            this._histogramXChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._histogramXChartControl.Location = new System.Drawing.Point(12, 38);
            this._histogramXChartControl.Name = "_histogramXChartControl";
            series1.Name = "Series 1";
            series1.View = splineSeriesView1;
            series2.Name = "Series 2";
            series2.View = splineSeriesView2;
            this._histogramXChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            this._histogramXChartControl.Size = new System.Drawing.Size(696, 728);
            this._histogramXChartControl.TabIndex = 17;
            // 
            // _metricCardList
            // 
            this._metricCardList.Location = new System.Drawing.Point(712, 79);
            this._metricCardList.Name = "_metricCardList";
            this._metricCardList.Size = new System.Drawing.Size(576, 687);
            this._metricCardList.TabIndex = 16;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.CustomizationFormText = "Root";
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._histogramXLayoutControlItem,
            this._metricCardListLayoutControlItem,
            this._gateXTextLayoutControlItem,
            this._titleLayoutControlItem,
            this._gateXLabelLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1300, 778);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _histogramXLayoutControlItem
            // 
            this._histogramXLayoutControlItem.Control = this._histogramXChartControl;
            this._histogramXLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this._histogramXLayoutControlItem.MaxSize = new System.Drawing.Size(700, 0);
            this._histogramXLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this._histogramXLayoutControlItem.Name = "_histogramXLayoutControlItem";
            this._histogramXLayoutControlItem.Size = new System.Drawing.Size(700, 732);
            this._histogramXLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._histogramXLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._histogramXLayoutControlItem.TextVisible = false;
            // 
            // _metricCardListLayoutControlItem
            // 
            this._metricCardListLayoutControlItem.Control = this._metricCardList;
            this._metricCardListLayoutControlItem.Location = new System.Drawing.Point(700, 67);
            this._metricCardListLayoutControlItem.Name = "_metricCardListLayoutControlItem";
            this._metricCardListLayoutControlItem.Size = new System.Drawing.Size(580, 691);
            this._metricCardListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._metricCardListLayoutControlItem.TextVisible = false;
            // 
            // _gateXTextLayoutControlItem
            // 
            this._gateXTextLayoutControlItem.Control = this._gateXTextEdit;
            this._gateXTextLayoutControlItem.Location = new System.Drawing.Point(700, 43);
            this._gateXTextLayoutControlItem.MaxSize = new System.Drawing.Size(84, 24);
            this._gateXTextLayoutControlItem.MinSize = new System.Drawing.Size(84, 24);
            this._gateXTextLayoutControlItem.Name = "_gateXTextLayoutControlItem";
            this._gateXTextLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateXTextLayoutControlItem.Size = new System.Drawing.Size(580, 24);
            this._gateXTextLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._gateXTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateXTextLayoutControlItem.TextVisible = false;
            // 
            // _titleLayoutControlItem
            // 
            this._titleLayoutControlItem.Control = this._titleLabelControl;
            this._titleLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._titleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._titleLayoutControlItem.Name = "_titleLayoutControlItem";
            this._titleLayoutControlItem.Size = new System.Drawing.Size(1280, 26);
            this._titleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._titleLayoutControlItem.TextVisible = false;
            // 
            // _gateXLabelLayoutControlItem
            // 
            this._gateXLabelLayoutControlItem.Control = this._gateXLabelControl;
            this._gateXLabelLayoutControlItem.Location = new System.Drawing.Point(700, 26);
            this._gateXLabelLayoutControlItem.Name = "_gateXLabelLayoutControlItem";
            this._gateXLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateXLabelLayoutControlItem.Size = new System.Drawing.Size(580, 17);
            this._gateXLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateXLabelLayoutControlItem.TextVisible = false;
            // 
            // SingleGatingHistogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SingleGatingHistogramView";
            this.Size = new System.Drawing.Size(1300, 800);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
