namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public partial class CellTraceGraphView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.Animation.PushTransition pushTransition1 = new DevExpress.Utils.Animation.PushTransition();
            this._splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::Solletra.IncuCyte.Win.IncuCyteWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._cellTraceChartControl = new DevExpress.XtraCharts.ChartControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._cellTraceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainMenuBar = new DevExpress.XtraBars.Bar();
            this._fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._saveAsImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._printBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._closeGraphBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._viewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._dragAndDropBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._graphOnGraphBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._imageToDocumentBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._rawDataToDocumentBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this._zoomInBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._zoomOutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._zoomResetBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._toolsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._customizeChartBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barWorkspaceMenuItem1 = new DevExpress.XtraBars.BarWorkspaceMenuItem();
            this.workspaceManager1 = new DevExpress.Utils.WorkspaceManager();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this._popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cellTraceChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTraceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // _splashScreenManager
            // 
            this._splashScreenManager.ClosingDelay = 500;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.CellTraceGraphViewModel);
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._cellTraceChartControl);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 22);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(884, 539);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _cellTraceChartControl
            // 
            this._cellTraceChartControl.DataBindings = null;
            // 
            // 
            // 
            this._cellTraceChartControl.Legend.Name = "Default Legend";
            this._cellTraceChartControl.Location = new System.Drawing.Point(2, 2);
            this._cellTraceChartControl.Name = "_cellTraceChartControl";
            this._cellTraceChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this._cellTraceChartControl.Size = new System.Drawing.Size(880, 535);
            this._cellTraceChartControl.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._cellTraceLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(884, 539);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _cellTraceLayoutControlItem
            // 
            this._cellTraceLayoutControlItem.Control = this._cellTraceChartControl;
            this._cellTraceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._cellTraceLayoutControlItem.Name = "_cellTraceLayoutControlItem";
            this._cellTraceLayoutControlItem.Size = new System.Drawing.Size(884, 539);
            this._cellTraceLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cellTraceLayoutControlItem.TextVisible = false;
            // 
            // _barManager
            // 
            this._barManager.AllowCustomization = false;
            this._barManager.AllowQuickCustomization = false;
            this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainMenuBar});
            this._barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("b771c531-0432-4fd1-aba8-fca05c705a6c")),
            new DevExpress.XtraBars.BarManagerCategory("Tools", new System.Guid("f1a756df-30ea-41ff-a20a-2a661671ea5b"))});
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._fileBarSubItem,
            this._saveAsImageBarButtonItem,
            this._printBarButtonItem,
            this._closeGraphBarButtonItem,
            this._toolsBarSubItem,
            this._customizeChartBarButtonItem,
            this._viewBarSubItem,
            this._dragAndDropBarSubItem,
            this._graphOnGraphBarCheckItem,
            this._imageToDocumentBarCheckItem,
            this._rawDataToDocumentBarCheckItem,
            this.barSubItem1,
            this.barSubItem2,
            this.barSubItem3,
            this.barSubItem4,
            this.barSubItem5,
            this.barEditItem1,
            this.barButtonItem1,
            this.barWorkspaceMenuItem1,
            this._zoomInBarButtonItem,
            this.barButtonItem3,
            this._zoomOutBarButtonItem,
            this._zoomResetBarButtonItem});
            this._barManager.MainMenu = this._mainMenuBar;
            this._barManager.MaxItemId = 28;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this._toolsBarSubItem)});
            this._mainMenuBar.OptionsBar.DrawDragBorder = false;
            this._mainMenuBar.OptionsBar.MultiLine = true;
            this._mainMenuBar.OptionsBar.UseWholeRow = true;
            this._mainMenuBar.Text = "Main menu";
            // 
            // _fileBarSubItem
            // 
            this._fileBarSubItem.Caption = "&File";
            this._fileBarSubItem.CategoryGuid = new System.Guid("b771c531-0432-4fd1-aba8-fca05c705a6c");
            this._fileBarSubItem.Id = 0;
            this._fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._printBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._closeGraphBarButtonItem, true)});
            this._fileBarSubItem.Name = "_fileBarSubItem";
            // 
            // _saveAsImageBarButtonItem
            // 
            this._saveAsImageBarButtonItem.Caption = "Save &As Image";
            this._saveAsImageBarButtonItem.CategoryGuid = new System.Guid("b771c531-0432-4fd1-aba8-fca05c705a6c");
            this._saveAsImageBarButtonItem.Id = 1;
            this._saveAsImageBarButtonItem.Name = "_saveAsImageBarButtonItem";
            // 
            // _printBarButtonItem
            // 
            this._printBarButtonItem.Caption = "&Print...";
            this._printBarButtonItem.CategoryGuid = new System.Guid("b771c531-0432-4fd1-aba8-fca05c705a6c");
            this._printBarButtonItem.Id = 2;
            this._printBarButtonItem.Name = "_printBarButtonItem";
            // 
            // _closeGraphBarButtonItem
            // 
            this._closeGraphBarButtonItem.Caption = "&Close Graph";
            this._closeGraphBarButtonItem.CategoryGuid = new System.Guid("b771c531-0432-4fd1-aba8-fca05c705a6c");
            this._closeGraphBarButtonItem.Id = 3;
            this._closeGraphBarButtonItem.Name = "_closeGraphBarButtonItem";
            // 
            // _viewBarSubItem
            // 
            this._viewBarSubItem.Caption = "&View";
            this._viewBarSubItem.Id = 8;
            this._viewBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._dragAndDropBarSubItem)});
            this._viewBarSubItem.Name = "_viewBarSubItem";
            // 
            // _dragAndDropBarSubItem
            // 
            this._dragAndDropBarSubItem.Caption = "&Drag and Drop";
            this._dragAndDropBarSubItem.Id = 9;
            this._dragAndDropBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._graphOnGraphBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._imageToDocumentBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._rawDataToDocumentBarCheckItem)});
            this._dragAndDropBarSubItem.Name = "_dragAndDropBarSubItem";
            // 
            // _graphOnGraphBarCheckItem
            // 
            this._graphOnGraphBarCheckItem.Caption = "&Graph On Graph";
            this._graphOnGraphBarCheckItem.GroupIndex = 1;
            this._graphOnGraphBarCheckItem.Id = 13;
            this._graphOnGraphBarCheckItem.Name = "_graphOnGraphBarCheckItem";
            // 
            // _imageToDocumentBarCheckItem
            // 
            this._imageToDocumentBarCheckItem.Caption = "&Image To Document";
            this._imageToDocumentBarCheckItem.GroupIndex = 1;
            this._imageToDocumentBarCheckItem.Id = 14;
            this._imageToDocumentBarCheckItem.Name = "_imageToDocumentBarCheckItem";
            // 
            // _rawDataToDocumentBarCheckItem
            // 
            this._rawDataToDocumentBarCheckItem.Caption = "&Raw Data To Document";
            this._rawDataToDocumentBarCheckItem.GroupIndex = 1;
            this._rawDataToDocumentBarCheckItem.Id = 15;
            this._rawDataToDocumentBarCheckItem.Name = "_rawDataToDocumentBarCheckItem";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "&Zoom";
            this.barSubItem1.Id = 16;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomInBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomOutBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._zoomResetBarButtonItem, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // _zoomInBarButtonItem
            // 
            this._zoomInBarButtonItem.Caption = "Zoom &In";
            this._zoomInBarButtonItem.Id = 24;
            this._zoomInBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.Control));
            this._zoomInBarButtonItem.Name = "_zoomInBarButtonItem";
            this._zoomInBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._zoomInBarButtonItem_ItemClick);
            // 
            // _zoomOutBarButtonItem
            // 
            this._zoomOutBarButtonItem.Caption = "Zoom &Out";
            this._zoomOutBarButtonItem.Id = 26;
            this._zoomOutBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.Control));
            this._zoomOutBarButtonItem.Name = "_zoomOutBarButtonItem";
            this._zoomOutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._zoomOutBarButtonItem_ItemClick);
            // 
            // _zoomResetBarButtonItem
            // 
            this._zoomResetBarButtonItem.Caption = "Zoom &Reset";
            this._zoomResetBarButtonItem.Id = 27;
            this._zoomResetBarButtonItem.Name = "_zoomResetBarButtonItem";
            this._zoomResetBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._zoomResetBarButtonItem_ItemClick);
            // 
            // _toolsBarSubItem
            // 
            this._toolsBarSubItem.Caption = "&Tools";
            this._toolsBarSubItem.CategoryGuid = new System.Guid("f1a756df-30ea-41ff-a20a-2a661671ea5b");
            this._toolsBarSubItem.Id = 5;
            this._toolsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._customizeChartBarButtonItem)});
            this._toolsBarSubItem.Name = "_toolsBarSubItem";
            // 
            // _customizeChartBarButtonItem
            // 
            this._customizeChartBarButtonItem.Caption = "&Customize Chart...";
            this._customizeChartBarButtonItem.CategoryGuid = new System.Guid("f1a756df-30ea-41ff-a20a-2a661671ea5b");
            this._customizeChartBarButtonItem.Id = 6;
            this._customizeChartBarButtonItem.Name = "_customizeChartBarButtonItem";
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
            // barSubItem2
            // 
            this.barSubItem2.Caption = "&Zoom In (Ctrl++)";
            this.barSubItem2.Id = 17;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "&Zoom Out (Ctrl--)";
            this.barSubItem3.Id = 18;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "barSubItem4";
            this.barSubItem4.Id = 19;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "barSubItem5";
            this.barSubItem5.Id = 20;
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = 21;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 22;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barWorkspaceMenuItem1
            // 
            this.barWorkspaceMenuItem1.Caption = "barWorkspaceMenuItem1";
            this.barWorkspaceMenuItem1.Id = 23;
            this.barWorkspaceMenuItem1.Name = "barWorkspaceMenuItem1";
            this.barWorkspaceMenuItem1.WorkspaceManager = this.workspaceManager1;
            // 
            // workspaceManager1
            // 
            this.workspaceManager1.TargetControl = this;
            this.workspaceManager1.TransitionType = pushTransition1;
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 25;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // _popupMenu
            // 
            this._popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._customizeChartBarButtonItem)});
            this._popupMenu.Manager = this._barManager;
            this._popupMenu.Name = "_popupMenu";
            // 
            // CellTraceGraphView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CellTraceGraphView";
            this._barManager.SetPopupContextMenu(this, this._popupMenu);
            this.Size = new System.Drawing.Size(884, 561);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cellTraceChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTraceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraCharts.ChartControl _cellTraceChartControl;
        private DevExpress.XtraLayout.LayoutControlItem _cellTraceLayoutControlItem;
        private DevExpress.XtraSplashScreen.SplashScreenManager _splashScreenManager;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.Bar _mainMenuBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem _fileBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _saveAsImageBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _printBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _closeGraphBarButtonItem;
        private DevExpress.XtraBars.PopupMenu _popupMenu;
        private DevExpress.XtraBars.BarSubItem _toolsBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _customizeChartBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _viewBarSubItem;
        private DevExpress.XtraBars.BarSubItem _dragAndDropBarSubItem;
        private DevExpress.XtraBars.BarCheckItem _graphOnGraphBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _imageToDocumentBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _rawDataToDocumentBarCheckItem;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem _zoomInBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _zoomOutBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _zoomResetBarButtonItem;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarWorkspaceMenuItem barWorkspaceMenuItem1;
        private DevExpress.Utils.WorkspaceManager workspaceManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
    }
}
