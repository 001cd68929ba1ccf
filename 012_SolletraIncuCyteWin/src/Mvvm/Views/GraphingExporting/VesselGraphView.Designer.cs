namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    partial class VesselGraphView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private  DevExpress.XtraBars.BarManager _mainBarManager;
        private  DevExpress.XtraBars.Bar _menuBar;
        private  DevExpress.XtraBars.BarSubItem _fileBarSubItem;
        private  DevExpress.XtraBars.BarDockControl barDockControlTop;
        private  DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private  DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private  DevExpress.XtraBars.BarDockControl barDockControlRight;
        private  DevExpress.XtraBars.BarButtonItem _saveAsBarButtonItem;
        private  DevExpress.XtraBars.BarSubItem _editBarSubItem;
        private  DevExpress.XtraBars.BarSubItem _viewBarSubItem;
        private  DevExpress.XtraBars.BarButtonItem _printBarButtonItem;
        private  DevExpress.XtraBars.BarButtonItem _printPreviewBarButtonItem;
        private  DevExpress.XtraBars.BarButtonItem _closeBarButtonItem;
        private  DevExpress.XtraBars.BarButtonItem _titlesBarButtonItem;
        private  DevExpress.XtraBars.BarButtonItem _axisScalesBarButtonItem;
        private  DevExpress.XtraBars.BarCheckItem _logarithmicYAxisBarCheckItem;
        private  DevExpress.XtraBars.BarCheckItem _timeAxisBarCheckItem;
        private  DevExpress.XtraBars.BarCheckItem _plateMapColorsBarCheckItem;
        private  DevExpress.XtraBars.BarSubItem _markerSizeBarSubItem;
        private  DevExpress.XtraBars.BarCheckItem _smallMarkerBarCheckItem;
        private  DevExpress.XtraBars.BarCheckItem _mediumMarkerBarSubItem;
        private  DevExpress.XtraBars.BarCheckItem _largeMarkerBurSubItem;
        private  DevExpress.XtraLayout.LayoutControl _rootLayoutControl;
        private  Solletra.IncuCyte.Win.Controls.GraphingExporting.VesselGraph _vesselGraph;
        private  DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private  DevExpress.XtraLayout.LayoutControlItem _vesselGraphLayoutControl;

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
            this.components = new System.ComponentModel.Container();
            this._mainBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this._menuBar = new DevExpress.XtraBars.Bar();
            this._fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._saveAsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._printBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._printPreviewBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._closeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._editBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._titlesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._axisScalesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._viewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._logarithmicYAxisBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._timeAxisBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._plateMapColorsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._markerSizeBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._smallMarkerBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._mediumMarkerBarSubItem = new DevExpress.XtraBars.BarCheckItem();
            this._largeMarkerBurSubItem = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._vesselGraph = new Solletra.IncuCyte.Win.Controls.GraphingExporting.VesselGraph();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselGraphLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mainBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGraphLayoutControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainBarManager
            // 
            this._mainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._menuBar});
            this._mainBarManager.DockControls.Add(this.barDockControlTop);
            this._mainBarManager.DockControls.Add(this.barDockControlBottom);
            this._mainBarManager.DockControls.Add(this.barDockControlLeft);
            this._mainBarManager.DockControls.Add(this.barDockControlRight);
            this._mainBarManager.Form = this;
            this._mainBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._fileBarSubItem,
            this._editBarSubItem,
            this._viewBarSubItem,
            this._saveAsBarButtonItem,
            this._printBarButtonItem,
            this._printPreviewBarButtonItem,
            this._closeBarButtonItem,
            this._titlesBarButtonItem,
            this._axisScalesBarButtonItem,
            this._logarithmicYAxisBarCheckItem,
            this._timeAxisBarCheckItem,
            this._plateMapColorsBarCheckItem,
            this._markerSizeBarSubItem,
            this._smallMarkerBarCheckItem,
            this._mediumMarkerBarSubItem,
            this._largeMarkerBurSubItem});
            this._mainBarManager.MainMenu = this._menuBar;
            this._mainBarManager.MaxItemId = 16;
            // 
            // _menuBar
            // 
            this._menuBar.BarName = "Main menu";
            this._menuBar.DockCol = 0;
            this._menuBar.DockRow = 0;
            this._menuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._menuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._fileBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._editBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._viewBarSubItem)});
            this._menuBar.OptionsBar.AllowQuickCustomization = false;
            this._menuBar.OptionsBar.DrawDragBorder = false;
            this._menuBar.OptionsBar.MultiLine = true;
            this._menuBar.OptionsBar.UseWholeRow = true;
            this._menuBar.Text = "Main menu";
            //
            // _fileBarSubItem
            // 
            this._fileBarSubItem.Caption = "&File";
            this._fileBarSubItem.Id = 0;
            this._fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._printBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._printPreviewBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._closeBarButtonItem, true)});
            this._fileBarSubItem.Name = "_fileBarSubItem";
            // 
            // _saveAsBarButtonItem
            // 
            this._saveAsBarButtonItem.Caption = "Save &As Image...";
            this._saveAsBarButtonItem.Glyph = global::Solletra.IncuCyte.Win.Properties.Resources.SaveAs_16x16;
            this._saveAsBarButtonItem.Id = 3;
            this._saveAsBarButtonItem.Name = "_saveAsBarButtonItem";
            this._saveAsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_saveAsBarButtonItem_ItemClick);
            // 
            // _printBarButtonItem
            // 
            this._printBarButtonItem.Caption = "&Print...";
            this._printBarButtonItem.Glyph = global::Solletra.IncuCyte.Win.Properties.Resources.print_16x16;
            this._printBarButtonItem.Id = 4;
            this._printBarButtonItem.Name = "_printBarButtonItem";
            this._printBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_printBarButtonItem_ItemClick);
            // 
            // _printPreviewBarButtonItem
            // 
            this._printPreviewBarButtonItem.Caption = "Print Pre&view...";
            this._printPreviewBarButtonItem.Glyph = global::Solletra.IncuCyte.Win.Properties.Resources.preview_16x16;
            this._printPreviewBarButtonItem.Id = 5;
            this._printPreviewBarButtonItem.Name = "_printPreviewBarButtonItem";
            this._printPreviewBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_printPreviewBarButtonItem_ItemClick);
            // 
            // _closeBarButtonItem
            // 
            this._closeBarButtonItem.Caption = "&Close";
            this._closeBarButtonItem.Id = 6;
            this._closeBarButtonItem.Name = "_closeBarButtonItem";
            // 
            // _editBarSubItem
            // 
            this._editBarSubItem.Caption = "&Edit";
            this._editBarSubItem.Id = 1;
            this._editBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._titlesBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._axisScalesBarButtonItem)});
            this._editBarSubItem.Name = "_editBarSubItem";
            // 
            // _titlesBarButtonItem
            // 
            this._titlesBarButtonItem.Caption = "&Titles and Subtitles...";
            this._titlesBarButtonItem.Id = 7;
            this._titlesBarButtonItem.Name = "_titlesBarButtonItem";
            // 
            // _axisScalesBarButtonItem
            // 
            this._axisScalesBarButtonItem.Caption = "Axis &Scales...";
            this._axisScalesBarButtonItem.Id = 8;
            this._axisScalesBarButtonItem.Name = "_axisScalesBarButtonItem";
            // 
            // _viewBarSubItem
            // 
            this._viewBarSubItem.Caption = "&View";
            this._viewBarSubItem.Id = 2;
            this._viewBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._logarithmicYAxisBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._timeAxisBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._plateMapColorsBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._markerSizeBarSubItem)});
            this._viewBarSubItem.Name = "_viewBarSubItem";
            // 
            // _logarithmicYAxisBarCheckItem
            // 
            this._logarithmicYAxisBarCheckItem.Caption = "Logarithmic &Y-Axis";
            this._logarithmicYAxisBarCheckItem.Id = 9;
            this._logarithmicYAxisBarCheckItem.Name = "_logarithmicYAxisBarCheckItem";
            // 
            // _timeAxisBarCheckItem
            // 
            this._timeAxisBarCheckItem.Caption = "Show &Time Axis";
            this._timeAxisBarCheckItem.Id = 10;
            this._timeAxisBarCheckItem.Name = "_timeAxisBarCheckItem";
            // 
            // _plateMapColorsBarCheckItem
            // 
            this._plateMapColorsBarCheckItem.Caption = "Show &Plate Map Colors";
            this._plateMapColorsBarCheckItem.Id = 11;
            this._plateMapColorsBarCheckItem.Name = "_plateMapColorsBarCheckItem";
            // 
            // _markerSizeBarSubItem
            // 
            this._markerSizeBarSubItem.Caption = "&Marker Size";
            this._markerSizeBarSubItem.Id = 12;
            this._markerSizeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._smallMarkerBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._mediumMarkerBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._largeMarkerBurSubItem)});
            this._markerSizeBarSubItem.Name = "_markerSizeBarSubItem";
            // 
            // _smallMarkerBarCheckItem
            // 
            this._smallMarkerBarCheckItem.Caption = "&Small";
            this._smallMarkerBarCheckItem.Id = 13;
            this._smallMarkerBarCheckItem.Name = "_smallMarkerBarCheckItem";
            // 
            // _mediumMarkerBarSubItem
            // 
            this._mediumMarkerBarSubItem.Caption = "&Medium";
            this._mediumMarkerBarSubItem.Id = 14;
            this._mediumMarkerBarSubItem.Name = "_mediumMarkerBarSubItem";
            // 
            // _largeMarkerBurSubItem
            // 
            this._largeMarkerBurSubItem.Caption = "&Large";
            this._largeMarkerBurSubItem.Id = 15;
            this._largeMarkerBurSubItem.Name = "_largeMarkerBurSubItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(674, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 485);
            this.barDockControlBottom.Size = new System.Drawing.Size(674, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 463);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(674, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 463);
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._vesselGraph);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 22);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(674, 463);
            this._rootLayoutControl.TabIndex = 14;
            this._rootLayoutControl.Text = "layoutControl1";
            //
            // _vesselGraph
            // 
            this._vesselGraph.GraphFont = null;
            this._vesselGraph.GraphFontSize = 22F;
            this._vesselGraph.GraphGrid = null;
            this._vesselGraph.GraphTitles = null;
            this._vesselGraph.Location = new System.Drawing.Point(12, 12);
            this._vesselGraph.LogarithmicYAxisChecked = false;
            this._vesselGraph.MarkerSize = 0F;
            this._vesselGraph.Name = "_vesselGraph";
            this._vesselGraph.PlateMapColorsChecked = false;
            this._vesselGraph.Size = new System.Drawing.Size(650, 439);
            this._vesselGraph.TabIndex = 5;
            this._vesselGraph.TimeAxisChecked = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _vesselGraphLayoutControl});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(674, 463);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _vesselGraphLayoutControl
            // 
            this._vesselGraphLayoutControl.Control = this._vesselGraph;
            this._vesselGraphLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._vesselGraphLayoutControl.Name = "_vesselGraphLayoutControl";
            this._vesselGraphLayoutControl.Size = new System.Drawing.Size(654, 443);
            this._vesselGraphLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this._vesselGraphLayoutControl.TextVisible = false;
            // 
            // VesselGraphView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VesselGraphView";
            this.Size = new System.Drawing.Size(674, 485);
            ((System.ComponentModel.ISupportInitialize)(this._mainBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGraphLayoutControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
