namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
	partial class ScrollableDeepViewControl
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
				if(_dvUtilities!=null)
					_dvUtilities.Dispose();
				// The repaint timer is not in components; left running it pumps messages (DoEvents) after the
				// view is gone, and takes the WM_QUIT that ends the program's message loop.
				_repaintTimer.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private DevExpress.XtraBars.BarManager _menuManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu _popupMenu;
		private DevExpress.XtraBars.BarButtonItem _copyToClipboardBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _exportAsDisplayedBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _exportAsStoredBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _viewCellTraceBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _viewGatingHistogramBarButtonItem;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this._copyToClipboardBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._exportAsDisplayedBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._exportAsStoredBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._viewCellTraceBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._viewGatingHistogramBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// _menuManager
			// 
			this._menuManager.DockControls.Add(this.barDockControlTop);
			this._menuManager.DockControls.Add(this.barDockControlBottom);
			this._menuManager.DockControls.Add(this.barDockControlLeft);
			this._menuManager.DockControls.Add(this.barDockControlRight);
			this._menuManager.Form = this;
			this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._copyToClipboardBarButtonItem,
            this._exportAsDisplayedBarButtonItem,
            this._exportAsStoredBarButtonItem,
            this._viewCellTraceBarButtonItem,
            this._viewGatingHistogramBarButtonItem});
			this._menuManager.MaxItemId = 6;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this._menuManager;
			this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
			this.barDockControlBottom.Manager = this._menuManager;
			this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this._menuManager;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
			this.barDockControlRight.Manager = this._menuManager;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
			// 
			// _copyToClipboardBarButtonItem
			// 
			this._copyToClipboardBarButtonItem.Caption = "Copy Viewing Area to Clipboard";
			this._copyToClipboardBarButtonItem.Id = 0;
			this._copyToClipboardBarButtonItem.Name = "_copyToClipboardBarButtonItem";
			this._copyToClipboardBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyViewportToClipboard);
			// 
			// _exportAsDisplayedBarButtonItem
			// 
			this._exportAsDisplayedBarButtonItem.Caption = "Export Image via Designer";
			this._exportAsDisplayedBarButtonItem.Id = 1;
			this._exportAsDisplayedBarButtonItem.Name = "_exportAsDisplayedBarButtonItem";
			this._exportAsDisplayedBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AsDisplayedQuickExportClick);
			// 
			// _exportAsStoredBarButtonItem
			// 
			this._exportAsStoredBarButtonItem.Caption = "Export Image as Stored";
			this._exportAsStoredBarButtonItem.Id = 2;
			this._exportAsStoredBarButtonItem.Name = "_exportAsStoredBarButtonItem";
			this._exportAsStoredBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AsStoredQuickExportClick);
			// 
			// _viewCellTraceBarButtonItem
			// 
			this._viewCellTraceBarButtonItem.Caption = "View Object Trace";
			this._viewCellTraceBarButtonItem.Id = 3;
			this._viewCellTraceBarButtonItem.Name = "_viewCellTraceBarButtonItem";
			this._viewCellTraceBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ViewCellTraceClick);
			// 
			// _viewGatingHistogramBarButtonItem
			// 
			this._viewGatingHistogramBarButtonItem.Caption = "View Histogram";
			this._viewGatingHistogramBarButtonItem.Id = 5;
			this._viewGatingHistogramBarButtonItem.Name = "_viewGatingHistogramBarButtonItem";
			this._viewGatingHistogramBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ViewGatingHistogramClick);
			// 
			// _popupMenu
			// 
			this._popupMenu.Manager = this._menuManager;
			this._popupMenu.Name = "_popupMenu";
			this._popupMenu.CloseUp += new System.EventHandler(this.RightClickContextMenu_CloseUp);
			this._popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.RightClickContextMenu_BeforePopup);
			// 
			// ScrollableDeepViewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ScrollableDeepViewControl";
			((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
