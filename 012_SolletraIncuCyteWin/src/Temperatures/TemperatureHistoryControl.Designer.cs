namespace Solletra.IncuCyte.Win.Temperatures
{
    partial class TemperatureHistoryControl
    {
        #region Component Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
			this.temperatureLayout = new Solletra.Win.Controls.SnLayoutControl();
			this.temperatureHistoryRange = new Solletra.Win.Controls.SnComboBoxEdit();
			this.temperatureHistoryChart = new DevExpress.XtraCharts.ChartControl();
			this.temperatureLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.temperatureChartLayout = new DevExpress.XtraLayout.LayoutControlItem();
			this._headerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.temperatureEmptyItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.temperatureHistoryRangeLayout = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.temperatureLayout)).BeginInit();
			this.temperatureLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.temperatureHistoryRange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureHistoryChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureChartLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._headerLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureEmptyItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureHistoryRangeLayout)).BeginInit();
			this.SuspendLayout();
			// 
			// temperatureLayout
			// 
			this.temperatureLayout.Controls.Add(this.temperatureHistoryRange);
			this.temperatureLayout.Controls.Add(this.temperatureHistoryChart);
			this.temperatureLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.temperatureLayout.Location = new System.Drawing.Point(0, 0);
			this.temperatureLayout.Margin = new System.Windows.Forms.Padding(20);
			this.temperatureLayout.Name = "temperatureLayout";
			this.temperatureLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(131, 225, 669, 483);
			this.temperatureLayout.Root = this.temperatureLayoutGroup;
			this.temperatureLayout.Size = new System.Drawing.Size(238, 149);
			this.temperatureLayout.TabIndex = 32;
			// 
			// temperatureHistoryRange
			// 
			this.temperatureHistoryRange.Location = new System.Drawing.Point(156, 2);
			this.temperatureHistoryRange.MaximumSize = new System.Drawing.Size(85, 0);
			this.temperatureHistoryRange.Name = "temperatureHistoryRange";
			this.temperatureHistoryRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.temperatureHistoryRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.temperatureHistoryRange.Size = new System.Drawing.Size(80, 20);
			this.temperatureHistoryRange.StyleController = this.temperatureLayout;
			this.temperatureHistoryRange.TabIndex = 30;
			this.temperatureHistoryRange.SelectedIndexChanged += new System.EventHandler(this.temperatureHistoryRange_SelectedIndexChanged);
			// 
			// temperatureHistoryChart
			// 
			this.temperatureHistoryChart.AutoLayout = false;
			this.temperatureHistoryChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this.temperatureHistoryChart.CrosshairOptions.CrosshairLabelMode = DevExpress.XtraCharts.CrosshairLabelMode.ShowForEachSeries;
			this.temperatureHistoryChart.DataBindings = null;
			this.temperatureHistoryChart.Legend.Name = "Default Legend";
			this.temperatureHistoryChart.Location = new System.Drawing.Point(2, 26);
			this.temperatureHistoryChart.Name = "temperatureHistoryChart";
			this.temperatureHistoryChart.RuntimeHitTesting = true;
			this.temperatureHistoryChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
			this.temperatureHistoryChart.Size = new System.Drawing.Size(234, 121);
			this.temperatureHistoryChart.TabIndex = 13;
			this.temperatureHistoryChart.CustomPaint += new DevExpress.XtraCharts.CustomPaintEventHandler(this.temperatureHistoryChart_CustomPaint);
			this.temperatureHistoryChart.CustomDrawCrosshair += temperatureHistoryChart_CustomDrawCrosshair;
			// 
			// temperatureLayoutGroup
			// 
			this.temperatureLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.temperatureLayoutGroup.GroupBordersVisible = false;
			this.temperatureLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.temperatureChartLayout,
            this._headerLayoutControlGroup});
			this.temperatureLayoutGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this.temperatureLayoutGroup.Location = new System.Drawing.Point(0, 0);
			this.temperatureLayoutGroup.Name = "Root";
			this.temperatureLayoutGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() {SizeType = System.Windows.Forms.SizeType.Percent, Width = 100d}});
			this.temperatureLayoutGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() {Height = 24d, SizeType = System.Windows.Forms.SizeType.AutoSize},
            new DevExpress.XtraLayout.RowDefinition() {Height = 100, SizeType = System.Windows.Forms.SizeType.Percent}});
			this.temperatureLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.temperatureLayoutGroup.Size = new System.Drawing.Size(238, 149);
			this.temperatureLayoutGroup.TextVisible = false;
			// 
			// temperatureChartLayout
			// 
			this.temperatureChartLayout.Control = this.temperatureHistoryChart;
			this.temperatureChartLayout.Location = new System.Drawing.Point(0, 24);
			this.temperatureChartLayout.Name = "temperatureChartLayout";
			this.temperatureChartLayout.OptionsTableLayoutItem.RowIndex = 1;
			this.temperatureChartLayout.Size = new System.Drawing.Size(238, 125);
			this.temperatureChartLayout.Text = "History";
			this.temperatureChartLayout.TextLocation = DevExpress.Utils.Locations.Right;
			this.temperatureChartLayout.TextSize = new System.Drawing.Size(0, 0);
			this.temperatureChartLayout.TextVisible = false;
			// 
			// _headerLayoutControlGroup
			// 
			this._headerLayoutControlGroup.GroupBordersVisible = false;
			this._headerLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.temperatureEmptyItem,
            this.temperatureHistoryRangeLayout});
			this._headerLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._headerLayoutControlGroup.Name = "_headerLayoutControlGroup";
			this._headerLayoutControlGroup.Size = new System.Drawing.Size(238, 24);
			// 
			// temperatureEmptyItem
			// 
			this.temperatureEmptyItem.AllowHotTrack = false;
			this.temperatureEmptyItem.Location = new System.Drawing.Point(0, 0);
			this.temperatureEmptyItem.Name = "temperatureEmptyItem";
			this.temperatureEmptyItem.Size = new System.Drawing.Size(117, 24);
			this.temperatureEmptyItem.TextSize = new System.Drawing.Size(0, 0);
			// 
			// temperatureHistoryRangeLayout
			// 
			this.temperatureHistoryRangeLayout.Control = this.temperatureHistoryRange;
			this.temperatureHistoryRangeLayout.Location = new System.Drawing.Point(117, 0);
			this.temperatureHistoryRangeLayout.Name = "temperatureHistoryRangeLayout";
			this.temperatureHistoryRangeLayout.Size = new System.Drawing.Size(121, 24);
			this.temperatureHistoryRangeLayout.Text = "History";
			this.temperatureHistoryRangeLayout.TextSize = new System.Drawing.Size(34, 13);
			// 
			// TemperatureHistoryControl
			// 
			this.Controls.Add(this.temperatureLayout);
			this.Name = "TemperatureHistoryControl";
			this.Size = new System.Drawing.Size(238, 149);
			((System.ComponentModel.ISupportInitialize)(this.temperatureLayout)).EndInit();
			this.temperatureLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.temperatureHistoryRange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureHistoryChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureChartLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._headerLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureEmptyItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.temperatureHistoryRangeLayout)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

        private Solletra.Win.Controls.SnLayoutControl temperatureLayout;
        private Solletra.Win.Controls.SnComboBoxEdit temperatureHistoryRange;
        private DevExpress.XtraCharts.ChartControl temperatureHistoryChart;
        private DevExpress.XtraLayout.LayoutControlGroup temperatureLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem temperatureChartLayout;
        private DevExpress.XtraLayout.LayoutControlItem temperatureHistoryRangeLayout;
        private DevExpress.XtraLayout.EmptySpaceItem temperatureEmptyItem;
        private DevExpress.XtraLayout.LayoutControlGroup _headerLayoutControlGroup;
		
    }
}
