namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	partial class CurrentStatusView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
		private DevExpress.XtraCharts.ChartControl _hardDiskCapacityChart;
		private DevExpress.XtraLayout.LayoutControlItem _analysisHeaderLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _archiveHeaderLayoutControlItem;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private System.Windows.Forms.Label _temperatureHeaderLabel;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private System.Windows.Forms.Label _archiveHeaderLabel;
		private System.Windows.Forms.Label _analysisHeaderLabel;
		private Solletra.IncuCyte.Win.Archives.Jobs.Statusing.ArchiveJobStatusControl _archiveStatusGrid;
		private Solletra.IncuCyte.Win.Jobs.Statusing.AlysJobStatusControl _analysisStatusGrid;
		private DevExpress.XtraLayout.LayoutControlItem _analysisStatusGridLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _archiveStatusGridLayoutControlItem;
		private Solletra.IncuCyte.Win.Temperatures.TemperatureHistoryControl _temperatureHistoryGraph;
		private DevExpress.XtraGauges.Win.GaugeControl _temperatureGaugeControl;
		private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge _temperatureGauge;
		private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent _temperatureGaugeBackground;
		private DevExpress.XtraLayout.LayoutControlGroup _temperatureLayoutControlGroup;
		private DevExpress.XtraEditors.LabelControl _hardDiskFreeSpaceLabelControl;
		private DevExpress.XtraEditors.LabelControl _hardDiskUsedSpaceLabelControl;
		private DevExpress.XtraEditors.LabelControl _hardDiskCapacityLabelControl;
		private DevExpress.XtraEditors.LabelControl _filterModuleLabelControl;
		private DevExpress.XtraLayout.LayoutControlGroup _systemLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskChartLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _filterModuleLayoutControlItem;
		private DevExpress.XtraLayout.SimpleLabelItem _hardDiskSimpleLabelItem;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskCapacityLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskUsedSpaceLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskFreeSpaceLayoutControlItem;
		private DevExpress.XtraEditors.LabelControl _hardDiskFreeSpaceUnitsLabelControl;
		private DevExpress.XtraEditors.LabelControl _hardDiskUsedSpaceUnitsLabelControl;
		private DevExpress.XtraEditors.LabelControl _hardDiskCapacityUnitsLabelControl;
		private DevExpress.XtraLayout.LayoutControlGroup _hardDiskLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskCapacityUnitsLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskUsedSpaceUnitsLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskFreeSpaceUnitsLayoutControlItem;
		private DevExpress.XtraEditors.PanelControl _hardDiskFreeSpaceLegendPanelControl;
		private DevExpress.XtraEditors.PanelControl _hardDiskUsedSpaceLegendPanelControl;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskUsedSpaceLegendLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _hardDiskFreeSpaceLegendLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup _archiveLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlGroup _analysisLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _temperatureHeaderLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _temperatureHistoryGraphLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _temperatureGaugeLayoutControlItem;
		private System.Windows.Forms.Label _systemHeaderLabel;
		private DevExpress.XtraLayout.LayoutControlItem _systemHeaderLayoutControlItem;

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
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Free", new object[] { ((object)(50D)) }, 0);
			DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Used", new object[] { ((object)(50D)) }, 1);
			DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition13 = new DevExpress.XtraLayout.RowDefinition();
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._systemHeaderLabel = new System.Windows.Forms.Label();
			this._hardDiskFreeSpaceLegendPanelControl = new DevExpress.XtraEditors.PanelControl();
			this._hardDiskUsedSpaceLegendPanelControl = new DevExpress.XtraEditors.PanelControl();
			this._hardDiskFreeSpaceUnitsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._hardDiskUsedSpaceUnitsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._hardDiskCapacityUnitsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._hardDiskFreeSpaceLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._hardDiskUsedSpaceLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._hardDiskCapacityLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._filterModuleLabelControl = new DevExpress.XtraEditors.LabelControl();
			this._hardDiskCapacityChart = new DevExpress.XtraCharts.ChartControl();
			this._temperatureGaugeControl = new DevExpress.XtraGauges.Win.GaugeControl();
			this._temperatureGauge = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
			this._temperatureGaugeBackground = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
			this._temperatureHistoryGraph = new Solletra.IncuCyte.Win.Temperatures.TemperatureHistoryControl();
			this._archiveStatusGrid = new Solletra.IncuCyte.Win.Archives.Jobs.Statusing.ArchiveJobStatusControl();
			this._analysisStatusGrid = new Solletra.IncuCyte.Win.Jobs.Statusing.AlysJobStatusControl();
			this._archiveHeaderLabel = new System.Windows.Forms.Label();
			this._analysisHeaderLabel = new System.Windows.Forms.Label();
			this._temperatureHeaderLabel = new System.Windows.Forms.Label();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._temperatureLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._temperatureHistoryGraphLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._temperatureGaugeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._temperatureHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._systemLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._hardDiskSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._hardDiskLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._hardDiskCapacityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskUsedSpaceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskFreeSpaceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskCapacityUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskUsedSpaceUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskFreeSpaceUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskUsedSpaceLegendLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskFreeSpaceLegendLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hardDiskChartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._filterModuleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._systemHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._archiveLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._archiveStatusGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._archiveHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._analysisLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._analysisStatusGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._analysisHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendPanelControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendPanelControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureGauge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeBackground)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureHistoryGraphLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureHeaderLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._systemLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityUnitsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceUnitsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceUnitsLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskChartLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._filterModuleLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._systemHeaderLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._archiveLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._archiveStatusGridLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._archiveHeaderLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisStatusGridLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisHeaderLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
			this.SuspendLayout();
			// 
			// _layoutControl
			// 
			this._layoutControl.AllowCustomization = false;
			this._layoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._layoutControl.Controls.Add(this._systemHeaderLabel);
			this._layoutControl.Controls.Add(this._hardDiskFreeSpaceLegendPanelControl);
			this._layoutControl.Controls.Add(this._hardDiskUsedSpaceLegendPanelControl);
			this._layoutControl.Controls.Add(this._hardDiskFreeSpaceUnitsLabelControl);
			this._layoutControl.Controls.Add(this._hardDiskUsedSpaceUnitsLabelControl);
			this._layoutControl.Controls.Add(this._hardDiskCapacityUnitsLabelControl);
			this._layoutControl.Controls.Add(this._hardDiskFreeSpaceLabelControl);
			this._layoutControl.Controls.Add(this._hardDiskUsedSpaceLabelControl);
			this._layoutControl.Controls.Add(this._hardDiskCapacityLabelControl);
			this._layoutControl.Controls.Add(this._filterModuleLabelControl);
			this._layoutControl.Controls.Add(this._hardDiskCapacityChart);
			this._layoutControl.Controls.Add(this._temperatureGaugeControl);
			this._layoutControl.Controls.Add(this._temperatureHistoryGraph);
			this._layoutControl.Controls.Add(this._archiveStatusGrid);
			this._layoutControl.Controls.Add(this._analysisStatusGrid);
			this._layoutControl.Controls.Add(this._archiveHeaderLabel);
			this._layoutControl.Controls.Add(this._analysisHeaderLabel);
			this._layoutControl.Controls.Add(this._temperatureHeaderLabel);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(531, 540, 834, 643);
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(1128, 820);
			this._layoutControl.TabIndex = 33;
			this._layoutControl.Text = "layoutControl2";
			// 
			// _systemHeaderLabel
			// 
			this._systemHeaderLabel.Location = new System.Drawing.Point(2, 2);
			this._systemHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this._systemHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this._systemHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this._systemHeaderLabel.Name = "_systemHeaderLabel";
			this._systemHeaderLabel.Size = new System.Drawing.Size(516, 36);
			this._systemHeaderLabel.TabIndex = 46;
			this._systemHeaderLabel.Text = "System";
			// 
			// _hardDiskFreeSpaceLegendPanelControl
			// 
			this._hardDiskFreeSpaceLegendPanelControl.Location = new System.Drawing.Point(356, 165);
			this._hardDiskFreeSpaceLegendPanelControl.Name = "_hardDiskFreeSpaceLegendPanelControl";
			this._hardDiskFreeSpaceLegendPanelControl.Size = new System.Drawing.Size(156, 13);
			this._hardDiskFreeSpaceLegendPanelControl.TabIndex = 45;
			// 
			// _hardDiskUsedSpaceLegendPanelControl
			// 
			this._hardDiskUsedSpaceLegendPanelControl.Location = new System.Drawing.Point(356, 142);
			this._hardDiskUsedSpaceLegendPanelControl.Name = "_hardDiskUsedSpaceLegendPanelControl";
			this._hardDiskUsedSpaceLegendPanelControl.Size = new System.Drawing.Size(156, 13);
			this._hardDiskUsedSpaceLegendPanelControl.TabIndex = 44;
			// 
			// _hardDiskFreeSpaceUnitsLabelControl
			// 
			this._hardDiskFreeSpaceUnitsLabelControl.Location = new System.Drawing.Point(184, 165);
			this._hardDiskFreeSpaceUnitsLabelControl.Name = "_hardDiskFreeSpaceUnitsLabelControl";
			this._hardDiskFreeSpaceUnitsLabelControl.Size = new System.Drawing.Size(157, 13);
			this._hardDiskFreeSpaceUnitsLabelControl.TabIndex = 43;
			// 
			// _hardDiskUsedSpaceUnitsLabelControl
			// 
			this._hardDiskUsedSpaceUnitsLabelControl.Location = new System.Drawing.Point(184, 142);
			this._hardDiskUsedSpaceUnitsLabelControl.Name = "_hardDiskUsedSpaceUnitsLabelControl";
			this._hardDiskUsedSpaceUnitsLabelControl.Size = new System.Drawing.Size(157, 13);
			this._hardDiskUsedSpaceUnitsLabelControl.TabIndex = 42;
			// 
			// _hardDiskCapacityUnitsLabelControl
			// 
			this._hardDiskCapacityUnitsLabelControl.Location = new System.Drawing.Point(184, 119);
			this._hardDiskCapacityUnitsLabelControl.Name = "_hardDiskCapacityUnitsLabelControl";
			this._hardDiskCapacityUnitsLabelControl.Size = new System.Drawing.Size(157, 13);
			this._hardDiskCapacityUnitsLabelControl.TabIndex = 41;
			// 
			// _hardDiskFreeSpaceLabelControl
			// 
			this._hardDiskFreeSpaceLabelControl.Location = new System.Drawing.Point(109, 165);
			this._hardDiskFreeSpaceLabelControl.Name = "_hardDiskFreeSpaceLabelControl";
			this._hardDiskFreeSpaceLabelControl.Size = new System.Drawing.Size(60, 13);
			this._hardDiskFreeSpaceLabelControl.TabIndex = 40;
			// 
			// _hardDiskUsedSpaceLabelControl
			// 
			this._hardDiskUsedSpaceLabelControl.Location = new System.Drawing.Point(109, 142);
			this._hardDiskUsedSpaceLabelControl.Name = "_hardDiskUsedSpaceLabelControl";
			this._hardDiskUsedSpaceLabelControl.Size = new System.Drawing.Size(60, 13);
			this._hardDiskUsedSpaceLabelControl.TabIndex = 39;
			// 
			// _hardDiskCapacityLabelControl
			// 
			this._hardDiskCapacityLabelControl.Location = new System.Drawing.Point(109, 119);
			this._hardDiskCapacityLabelControl.Name = "_hardDiskCapacityLabelControl";
			this._hardDiskCapacityLabelControl.Size = new System.Drawing.Size(60, 13);
			this._hardDiskCapacityLabelControl.TabIndex = 38;
			// 
			// _filterModuleLabelControl
			// 
			this._filterModuleLabelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._filterModuleLabelControl.Location = new System.Drawing.Point(104, 58);
			this._filterModuleLabelControl.Name = "_filterModuleLabelControl";
			this._filterModuleLabelControl.Size = new System.Drawing.Size(408, 13);
			this._filterModuleLabelControl.TabIndex = 37;
			// 
			// _hardDiskCapacityChart
			// 
			this._hardDiskCapacityChart.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._hardDiskCapacityChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._hardDiskCapacityChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this._hardDiskCapacityChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
			this._hardDiskCapacityChart.Legend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._hardDiskCapacityChart.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this._hardDiskCapacityChart.Legend.Name = "Default Legend";
			this._hardDiskCapacityChart.Location = new System.Drawing.Point(68, 198);
			this._hardDiskCapacityChart.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._hardDiskCapacityChart.LookAndFeel.UseDefaultLookAndFeel = false;
			this._hardDiskCapacityChart.MaximumSize = new System.Drawing.Size(519, 0);
			this._hardDiskCapacityChart.Name = "_hardDiskCapacityChart";
			this._hardDiskCapacityChart.Padding.Bottom = 0;
			this._hardDiskCapacityChart.Padding.Left = 0;
			this._hardDiskCapacityChart.Padding.Right = 0;
			this._hardDiskCapacityChart.Padding.Top = 0;
			this._hardDiskCapacityChart.PaletteBaseColorNumber = 1;
			series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
			series1.Name = "Capacity";
			series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
			seriesPoint1,
			seriesPoint2});
			series1.ShowInLegend = false;
			doughnutSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
			doughnutSeriesView1.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
			series1.View = doughnutSeriesView1;
			this._hardDiskCapacityChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
			series1};
			this._hardDiskCapacityChart.Size = new System.Drawing.Size(444, 184);
			this._hardDiskCapacityChart.TabIndex = 1;
			this._hardDiskCapacityChart.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.hardDiskCapacityChart_CustomDrawSeriesPoint);
			// 
			// _temperatureGaugeControl
			// 
			this._temperatureGaugeControl.AutoLayout = false;
			this._temperatureGaugeControl.BackColor = System.Drawing.Color.Transparent;
			this._temperatureGaugeControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._temperatureGaugeControl.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
			this._temperatureGauge});
			this._temperatureGaugeControl.Location = new System.Drawing.Point(562, 53);
			this._temperatureGaugeControl.Margin = new System.Windows.Forms.Padding(0);
			this._temperatureGaugeControl.MaximumSize = new System.Drawing.Size(149, 32);
			this._temperatureGaugeControl.MinimumSize = new System.Drawing.Size(149, 32);
			this._temperatureGaugeControl.Name = "_temperatureGaugeControl";
			this._temperatureGaugeControl.Size = new System.Drawing.Size(149, 32);
			this._temperatureGaugeControl.TabIndex = 36;
			// 
			// _temperatureGauge
			// 
			this._temperatureGauge.AppearanceOff.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#404040");
			this._temperatureGauge.AppearanceOn.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#FFFFFA");
			this._temperatureGauge.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent[] {
			this._temperatureGaugeBackground});
			this._temperatureGauge.Bounds = new System.Drawing.Rectangle(0, 0, 91, 31);
			this._temperatureGauge.DigitCount = 5;
			this._temperatureGauge.Name = "_temperatureGauge";
			this._temperatureGauge.ProportionalStretch = false;
			this._temperatureGauge.Text = "00,000";
			// 
			// _temperatureGaugeBackground
			// 
			this._temperatureGaugeBackground.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(259.8125F, 99.9625F);
			this._temperatureGaugeBackground.Name = "bg1";
			this._temperatureGaugeBackground.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Style11;
			this._temperatureGaugeBackground.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(20F, 0F);
			this._temperatureGaugeBackground.ZOrder = 1000;
			// 
			// _temperatureHistoryGraph
			// 
			this._temperatureHistoryGraph.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._temperatureHistoryGraph.Appearance.Options.UseBackColor = true;
			this._temperatureHistoryGraph.AutoRefreshEnabled = false;
			this._temperatureHistoryGraph.AutoRefreshInterval = 30000D;
			this._temperatureHistoryGraph.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._temperatureHistoryGraph.Location = new System.Drawing.Point(562, 85);
			this._temperatureHistoryGraph.Margin = new System.Windows.Forms.Padding(0);
			this._temperatureHistoryGraph.Name = "_temperatureHistoryGraph";
			this._temperatureHistoryGraph.Size = new System.Drawing.Size(543, 302);
			this._temperatureHistoryGraph.TabIndex = 35;
			// 
			// _archiveStatusGrid
			// 
			this._archiveStatusGrid.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._archiveStatusGrid.Appearance.Options.UseBackColor = true;
			this._archiveStatusGrid.AutoRefreshEnabled = false;
			this._archiveStatusGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._archiveStatusGrid.Location = new System.Drawing.Point(3, 448);
			this._archiveStatusGrid.Name = "_archiveStatusGrid";
			this._archiveStatusGrid.Padding = new System.Windows.Forms.Padding(20);
			this._archiveStatusGrid.ShowFindOptions = false;
			this._archiveStatusGrid.Size = new System.Drawing.Size(514, 369);
			this._archiveStatusGrid.TabIndex = 9;
			// 
			// _analysisStatusGrid
			// 
			this._analysisStatusGrid.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._analysisStatusGrid.Appearance.Options.UseBackColor = true;
			this._analysisStatusGrid.AutoRefreshEnabled = false;
			this._analysisStatusGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._analysisStatusGrid.Location = new System.Drawing.Point(542, 448);
			this._analysisStatusGrid.Margin = new System.Windows.Forms.Padding(0);
			this._analysisStatusGrid.Name = "_analysisStatusGrid";
			this._analysisStatusGrid.Padding = new System.Windows.Forms.Padding(20);
			this._analysisStatusGrid.ShowFindOptions = false;
			this._analysisStatusGrid.Size = new System.Drawing.Size(583, 369);
			this._analysisStatusGrid.TabIndex = 8;
			// 
			// _archiveHeaderLabel
			// 
			this._archiveHeaderLabel.Location = new System.Drawing.Point(2, 412);
			this._archiveHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this._archiveHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this._archiveHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this._archiveHeaderLabel.Name = "_archiveHeaderLabel";
			this._archiveHeaderLabel.Size = new System.Drawing.Size(516, 36);
			this._archiveHeaderLabel.TabIndex = 6;
			this._archiveHeaderLabel.Text = "Archive";
			// 
			// _analysisHeaderLabel
			// 
			this._analysisHeaderLabel.Location = new System.Drawing.Point(541, 412);
			this._analysisHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this._analysisHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this._analysisHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this._analysisHeaderLabel.Name = "_analysisHeaderLabel";
			this._analysisHeaderLabel.Size = new System.Drawing.Size(585, 36);
			this._analysisHeaderLabel.TabIndex = 5;
			this._analysisHeaderLabel.Text = "Analysis";
			// 
			// _temperatureHeaderLabel
			// 
			this._temperatureHeaderLabel.Location = new System.Drawing.Point(541, 2);
			this._temperatureHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this._temperatureHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this._temperatureHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this._temperatureHeaderLabel.Name = "_temperatureHeaderLabel";
			this._temperatureHeaderLabel.Size = new System.Drawing.Size(585, 36);
			this._temperatureHeaderLabel.TabIndex = 4;
			this._temperatureHeaderLabel.Text = "Temperature";
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._temperatureLayoutControlGroup,
			this._systemLayoutControlGroup,
			this._archiveLayoutControlGroup,
			this._analysisLayoutControlGroup});
			this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "Root";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition1.Width = 47.75339602925809D;
			columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition2.Width = 52.2466039707419D;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
			columnDefinition1,
			columnDefinition2});
			rowDefinition1.Height = 50D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition2.Height = 50D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
			rowDefinition1,
			rowDefinition2});
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(1128, 820);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _temperatureLayoutControlGroup
			// 
			this._temperatureLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._temperatureLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._temperatureLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._temperatureLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._temperatureHistoryGraphLayoutControlItem,
			this._temperatureGaugeLayoutControlItem,
			this._temperatureHeaderLayoutControlItem});
			this._temperatureLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._temperatureLayoutControlGroup.Location = new System.Drawing.Point(539, 0);
			this._temperatureLayoutControlGroup.Name = "_temperatureLayoutControlGroup";
			columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition3.Width = 100D;
			this._temperatureLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
			columnDefinition3});
			rowDefinition3.Height = 35D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition4.Height = 47D;
			rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition5.Height = 322D;
			rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
			this._temperatureLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
			rowDefinition3,
			rowDefinition4,
			rowDefinition5});
			this._temperatureLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
			this._temperatureLayoutControlGroup.Size = new System.Drawing.Size(589, 410);
			this._temperatureLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this._temperatureLayoutControlGroup.TextVisible = false;
			// 
			// _temperatureHistoryGraphLayoutControlItem
			// 
			this._temperatureHistoryGraphLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._temperatureHistoryGraphLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
			this._temperatureHistoryGraphLayoutControlItem.Control = this._temperatureHistoryGraph;
			this._temperatureHistoryGraphLayoutControlItem.Location = new System.Drawing.Point(0, 82);
			this._temperatureHistoryGraphLayoutControlItem.Name = "_temperatureHistoryGraphLayoutControlItem";
			this._temperatureHistoryGraphLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._temperatureHistoryGraphLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 0, 20);
			this._temperatureHistoryGraphLayoutControlItem.Size = new System.Drawing.Size(583, 322);
			this._temperatureHistoryGraphLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._temperatureHistoryGraphLayoutControlItem.TextVisible = false;
			// 
			// _temperatureGaugeLayoutControlItem
			// 
			this._temperatureGaugeLayoutControlItem.Control = this._temperatureGaugeControl;
			this._temperatureGaugeLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._temperatureGaugeLayoutControlItem.Name = "_temperatureGaugeLayoutControlItem";
			this._temperatureGaugeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._temperatureGaugeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
			this._temperatureGaugeLayoutControlItem.Size = new System.Drawing.Size(583, 47);
			this._temperatureGaugeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._temperatureGaugeLayoutControlItem.TextVisible = false;
			// 
			// _temperatureHeaderLayoutControlItem
			// 
			this._temperatureHeaderLayoutControlItem.AppearanceItemCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this._temperatureHeaderLayoutControlItem.AppearanceItemCaption.Options.UseBorderColor = true;
			this._temperatureHeaderLayoutControlItem.Control = this._temperatureHeaderLabel;
			this._temperatureHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._temperatureHeaderLayoutControlItem.Name = "_temperatureHeaderLayoutControlItem";
			this._temperatureHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
			this._temperatureHeaderLayoutControlItem.Size = new System.Drawing.Size(583, 35);
			this._temperatureHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._temperatureHeaderLayoutControlItem.TextVisible = false;
			// 
			// _systemLayoutControlGroup
			// 
			this._systemLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._systemLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._systemLayoutControlGroup.CaptionImagePadding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._systemLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._hardDiskSimpleLabelItem,
			this._hardDiskLayoutControlGroup,
			this._hardDiskChartLayoutControlItem,
			this._filterModuleLayoutControlItem,
			this._systemHeaderLayoutControlItem});
			this._systemLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._systemLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._systemLayoutControlGroup.Name = "_systemLayoutControlGroup";
			this._systemLayoutControlGroup.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.CustomSize;
			this._systemLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
			columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition4.Width = 100D;
			this._systemLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
			columnDefinition4});
			rowDefinition6.Height = 35D;
			rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition7.Height = 38D;
			rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition8.Height = 38D;
			rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition9.Height = 69D;
			rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition10.Height = 224D;
			rowDefinition10.SizeType = System.Windows.Forms.SizeType.AutoSize;
			this._systemLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
			rowDefinition6,
			rowDefinition7,
			rowDefinition8,
			rowDefinition9,
			rowDefinition10});
			this._systemLayoutControlGroup.Size = new System.Drawing.Size(539, 410);
			this._systemLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 20, 1, 1);
			this._systemLayoutControlGroup.TextVisible = false;
			// 
			// _hardDiskSimpleLabelItem
			// 
			this._hardDiskSimpleLabelItem.AllowHotTrack = false;
			this._hardDiskSimpleLabelItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._hardDiskSimpleLabelItem.AppearanceItemCaption.Options.UseBackColor = true;
			this._hardDiskSimpleLabelItem.Location = new System.Drawing.Point(0, 73);
			this._hardDiskSimpleLabelItem.Name = "_hardDiskSimpleLabelItem";
			this._hardDiskSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 2;
			this._hardDiskSimpleLabelItem.Size = new System.Drawing.Size(514, 38);
			this._hardDiskSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
			this._hardDiskSimpleLabelItem.Text = "Hard Disk";
			this._hardDiskSimpleLabelItem.TextSize = new System.Drawing.Size(56, 13);
			// 
			// _hardDiskLayoutControlGroup
			// 
			this._hardDiskLayoutControlGroup.GroupBordersVisible = false;
			this._hardDiskLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._hardDiskCapacityLayoutControlItem,
			this._hardDiskUsedSpaceLayoutControlItem,
			this._hardDiskFreeSpaceLayoutControlItem,
			this._hardDiskCapacityUnitsLayoutControlItem,
			this._hardDiskUsedSpaceUnitsLayoutControlItem,
			this._hardDiskFreeSpaceUnitsLayoutControlItem,
			this._hardDiskUsedSpaceLegendLayoutControlItem,
			this._hardDiskFreeSpaceLegendLayoutControlItem});
			this._hardDiskLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._hardDiskLayoutControlGroup.Location = new System.Drawing.Point(0, 111);
			this._hardDiskLayoutControlGroup.Name = "_hardDiskLayoutControlGroup";
			columnDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
			columnDefinition5.Width = 171D;
			columnDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
			columnDefinition6.Width = 172D;
			columnDefinition7.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition7.Width = 100D;
			this._hardDiskLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
			columnDefinition5,
			columnDefinition6,
			columnDefinition7});
			rowDefinition11.Height = 23D;
			rowDefinition11.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition12.Height = 23D;
			rowDefinition12.SizeType = System.Windows.Forms.SizeType.AutoSize;
			rowDefinition13.Height = 23D;
			rowDefinition13.SizeType = System.Windows.Forms.SizeType.AutoSize;
			this._hardDiskLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
			rowDefinition11,
			rowDefinition12,
			rowDefinition13});
			this._hardDiskLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 3;
			this._hardDiskLayoutControlGroup.Size = new System.Drawing.Size(514, 69);
			// 
			// _hardDiskCapacityLayoutControlItem
			// 
			this._hardDiskCapacityLayoutControlItem.Control = this._hardDiskCapacityLabelControl;
			this._hardDiskCapacityLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this._hardDiskCapacityLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._hardDiskCapacityLayoutControlItem.Name = "_hardDiskCapacityLayoutControlItem";
			this._hardDiskCapacityLayoutControlItem.Size = new System.Drawing.Size(171, 23);
			this._hardDiskCapacityLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._hardDiskCapacityLayoutControlItem.Text = "Capacity";
			this._hardDiskCapacityLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
			// 
			// _hardDiskUsedSpaceLayoutControlItem
			// 
			this._hardDiskUsedSpaceLayoutControlItem.Control = this._hardDiskUsedSpaceLabelControl;
			this._hardDiskUsedSpaceLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this._hardDiskUsedSpaceLayoutControlItem.Location = new System.Drawing.Point(0, 23);
			this._hardDiskUsedSpaceLayoutControlItem.Name = "_hardDiskUsedSpaceLayoutControlItem";
			this._hardDiskUsedSpaceLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._hardDiskUsedSpaceLayoutControlItem.Size = new System.Drawing.Size(171, 23);
			this._hardDiskUsedSpaceLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._hardDiskUsedSpaceLayoutControlItem.Text = "Used Space";
			this._hardDiskUsedSpaceLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
			// 
			// _hardDiskFreeSpaceLayoutControlItem
			// 
			this._hardDiskFreeSpaceLayoutControlItem.Control = this._hardDiskFreeSpaceLabelControl;
			this._hardDiskFreeSpaceLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this._hardDiskFreeSpaceLayoutControlItem.Location = new System.Drawing.Point(0, 46);
			this._hardDiskFreeSpaceLayoutControlItem.Name = "_hardDiskFreeSpaceLayoutControlItem";
			this._hardDiskFreeSpaceLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._hardDiskFreeSpaceLayoutControlItem.Size = new System.Drawing.Size(171, 23);
			this._hardDiskFreeSpaceLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._hardDiskFreeSpaceLayoutControlItem.Text = "Free Space";
			this._hardDiskFreeSpaceLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
			// 
			// _hardDiskCapacityUnitsLayoutControlItem
			// 
			this._hardDiskCapacityUnitsLayoutControlItem.Control = this._hardDiskCapacityUnitsLabelControl;
			this._hardDiskCapacityUnitsLayoutControlItem.Location = new System.Drawing.Point(171, 0);
			this._hardDiskCapacityUnitsLayoutControlItem.Name = "_hardDiskCapacityUnitsLayoutControlItem";
			this._hardDiskCapacityUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._hardDiskCapacityUnitsLayoutControlItem.Size = new System.Drawing.Size(172, 23);
			this._hardDiskCapacityUnitsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
			this._hardDiskCapacityUnitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hardDiskCapacityUnitsLayoutControlItem.TextVisible = false;
			// 
			// _hardDiskUsedSpaceUnitsLayoutControlItem
			// 
			this._hardDiskUsedSpaceUnitsLayoutControlItem.Control = this._hardDiskUsedSpaceUnitsLabelControl;
			this._hardDiskUsedSpaceUnitsLayoutControlItem.Location = new System.Drawing.Point(171, 23);
			this._hardDiskUsedSpaceUnitsLayoutControlItem.Name = "_hardDiskUsedSpaceUnitsLayoutControlItem";
			this._hardDiskUsedSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._hardDiskUsedSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._hardDiskUsedSpaceUnitsLayoutControlItem.Size = new System.Drawing.Size(172, 23);
			this._hardDiskUsedSpaceUnitsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
			this._hardDiskUsedSpaceUnitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hardDiskUsedSpaceUnitsLayoutControlItem.TextVisible = false;
			// 
			// _hardDiskFreeSpaceUnitsLayoutControlItem
			// 
			this._hardDiskFreeSpaceUnitsLayoutControlItem.Control = this._hardDiskFreeSpaceUnitsLabelControl;
			this._hardDiskFreeSpaceUnitsLayoutControlItem.Location = new System.Drawing.Point(171, 46);
			this._hardDiskFreeSpaceUnitsLayoutControlItem.Name = "_hardDiskFreeSpaceUnitsLayoutControlItem";
			this._hardDiskFreeSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._hardDiskFreeSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._hardDiskFreeSpaceUnitsLayoutControlItem.Size = new System.Drawing.Size(172, 23);
			this._hardDiskFreeSpaceUnitsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
			this._hardDiskFreeSpaceUnitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hardDiskFreeSpaceUnitsLayoutControlItem.TextVisible = false;
			// 
			// _hardDiskUsedSpaceLegendLayoutControlItem
			// 
			this._hardDiskUsedSpaceLegendLayoutControlItem.Control = this._hardDiskUsedSpaceLegendPanelControl;
			this._hardDiskUsedSpaceLegendLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this._hardDiskUsedSpaceLegendLayoutControlItem.Location = new System.Drawing.Point(343, 23);
			this._hardDiskUsedSpaceLegendLayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
			this._hardDiskUsedSpaceLegendLayoutControlItem.Name = "_hardDiskUsedSpaceLegendLayoutControlItem";
			this._hardDiskUsedSpaceLegendLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
			this._hardDiskUsedSpaceLegendLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._hardDiskUsedSpaceLegendLayoutControlItem.Size = new System.Drawing.Size(171, 23);
			this._hardDiskUsedSpaceLegendLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._hardDiskUsedSpaceLegendLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
			this._hardDiskUsedSpaceLegendLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hardDiskUsedSpaceLegendLayoutControlItem.TextVisible = false;
			// 
			// _hardDiskFreeSpaceLegendLayoutControlItem
			// 
			this._hardDiskFreeSpaceLegendLayoutControlItem.Control = this._hardDiskFreeSpaceLegendPanelControl;
			this._hardDiskFreeSpaceLegendLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this._hardDiskFreeSpaceLegendLayoutControlItem.Location = new System.Drawing.Point(343, 46);
			this._hardDiskFreeSpaceLegendLayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
			this._hardDiskFreeSpaceLegendLayoutControlItem.Name = "_hardDiskFreeSpaceLegendLayoutControlItem";
			this._hardDiskFreeSpaceLegendLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
			this._hardDiskFreeSpaceLegendLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._hardDiskFreeSpaceLegendLayoutControlItem.Size = new System.Drawing.Size(171, 23);
			this._hardDiskFreeSpaceLegendLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._hardDiskFreeSpaceLegendLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
			this._hardDiskFreeSpaceLegendLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hardDiskFreeSpaceLegendLayoutControlItem.TextVisible = false;
			// 
			// _hardDiskChartLayoutControlItem
			// 
			this._hardDiskChartLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._hardDiskChartLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
			this._hardDiskChartLayoutControlItem.Control = this._hardDiskCapacityChart;
			this._hardDiskChartLayoutControlItem.FillControlToClientArea = false;
			this._hardDiskChartLayoutControlItem.Location = new System.Drawing.Point(0, 180);
			this._hardDiskChartLayoutControlItem.Name = "_hardDiskChartLayoutControlItem";
			this._hardDiskChartLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
			this._hardDiskChartLayoutControlItem.Size = new System.Drawing.Size(514, 224);
			this._hardDiskChartLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 10, 20);
			this._hardDiskChartLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hardDiskChartLayoutControlItem.TextVisible = false;
			// 
			// _filterModuleLayoutControlItem
			// 
			this._filterModuleLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._filterModuleLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
			this._filterModuleLayoutControlItem.Control = this._filterModuleLabelControl;
			this._filterModuleLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._filterModuleLayoutControlItem.Name = "_filterModuleLayoutControlItem";
			this._filterModuleLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._filterModuleLayoutControlItem.Size = new System.Drawing.Size(514, 38);
			this._filterModuleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
			this._filterModuleLayoutControlItem.Text = "Set by code";
			this._filterModuleLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._filterModuleLayoutControlItem.TextSize = new System.Drawing.Size(61, 13);
			this._filterModuleLayoutControlItem.TextToControlDistance = 15;
			// 
			// _systemHeaderLayoutControlItem
			// 
			this._systemHeaderLayoutControlItem.Control = this._systemHeaderLabel;
			this._systemHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._systemHeaderLayoutControlItem.Name = "_systemHeaderLayoutControlItem";
			this._systemHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
			this._systemHeaderLayoutControlItem.Size = new System.Drawing.Size(514, 35);
			this._systemHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._systemHeaderLayoutControlItem.TextVisible = false;
			// 
			// _archiveLayoutControlGroup
			// 
			this._archiveLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._archiveStatusGridLayoutControlItem,
			this._archiveHeaderLayoutControlItem});
			this._archiveLayoutControlGroup.Location = new System.Drawing.Point(0, 410);
			this._archiveLayoutControlGroup.Name = "_archiveLayoutControlGroup";
			this._archiveLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
			this._archiveLayoutControlGroup.Size = new System.Drawing.Size(539, 410);
			this._archiveLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 20, 1, 1);
			this._archiveLayoutControlGroup.TextVisible = false;
			// 
			// _archiveStatusGridLayoutControlItem
			// 
			this._archiveStatusGridLayoutControlItem.Control = this._archiveStatusGrid;
			this._archiveStatusGridLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._archiveStatusGridLayoutControlItem.Name = "_archiveStatusGridLayoutControlItem";
			this._archiveStatusGridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
			this._archiveStatusGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._archiveStatusGridLayoutControlItem.Size = new System.Drawing.Size(514, 369);
			this._archiveStatusGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._archiveStatusGridLayoutControlItem.TextVisible = false;
			// 
			// _archiveHeaderLayoutControlItem
			// 
			this._archiveHeaderLayoutControlItem.Control = this._archiveHeaderLabel;
			this._archiveHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._archiveHeaderLayoutControlItem.Name = "_archiveHeaderLayoutControlItem";
			this._archiveHeaderLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._archiveHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
			this._archiveHeaderLayoutControlItem.Size = new System.Drawing.Size(514, 35);
			this._archiveHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._archiveHeaderLayoutControlItem.TextVisible = false;
			// 
			// _analysisLayoutControlGroup
			// 
			this._analysisLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._analysisStatusGridLayoutControlItem,
			this._analysisHeaderLayoutControlItem});
			this._analysisLayoutControlGroup.Location = new System.Drawing.Point(539, 410);
			this._analysisLayoutControlGroup.Name = "_analysisLayoutControlGroup";
			this._analysisLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
			this._analysisLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
			this._analysisLayoutControlGroup.Size = new System.Drawing.Size(589, 410);
			this._analysisLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this._analysisLayoutControlGroup.TextVisible = false;
			// 
			// _analysisStatusGridLayoutControlItem
			// 
			this._analysisStatusGridLayoutControlItem.Control = this._analysisStatusGrid;
			this._analysisStatusGridLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._analysisStatusGridLayoutControlItem.Name = "_analysisStatusGridLayoutControlItem";
			this._analysisStatusGridLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._analysisStatusGridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
			this._analysisStatusGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._analysisStatusGridLayoutControlItem.Size = new System.Drawing.Size(583, 369);
			this._analysisStatusGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._analysisStatusGridLayoutControlItem.TextVisible = false;
			// 
			// _analysisHeaderLayoutControlItem
			// 
			this._analysisHeaderLayoutControlItem.Control = this._analysisHeaderLabel;
			this._analysisHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._analysisHeaderLayoutControlItem.Name = "_analysisHeaderLayoutControlItem";
			this._analysisHeaderLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._analysisHeaderLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._analysisHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
			this._analysisHeaderLayoutControlItem.Size = new System.Drawing.Size(583, 35);
			this._analysisHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._analysisHeaderLayoutControlItem.TextVisible = false;
			// 
			// mvvmContext
			// 
			this.mvvmContext.ContainerControl = this;
			this.mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.CurrentStatusViewModel);
			// 
			// CurrentStatusView
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this._layoutControl);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CurrentStatusView";
			this.Size = new System.Drawing.Size(1128, 820);
			this.Load += new System.EventHandler(this.CurrentStatusView_Load);
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendPanelControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendPanelControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureGauge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeBackground)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureHistoryGraphLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._temperatureHeaderLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._systemLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityUnitsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceUnitsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceUnitsLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hardDiskChartLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._filterModuleLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._systemHeaderLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._archiveLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._archiveStatusGridLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._archiveHeaderLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisStatusGridLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisHeaderLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
