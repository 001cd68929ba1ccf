namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling {
    partial class TimelineView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Controls.Main.Scheduling.Timeline _timeline;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.BarButtonItem _deleteAllBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _setIntervalBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _editScheduleBarButtonItem;
        private DevExpress.XtraBars.PopupMenu _timelinePopupMenu;
        private DevExpress.Utils.ToolTipController _toolTipController;
        private DevExpress.XtraBars.BarSubItem _scanBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _deleteScanBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveScanMinus5BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveScanMinus1BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveScanPlus1BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveScanPlus5BarButtonItem;
        private DevExpress.XtraBars.BarSubItem _scanGroupBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _deleteGroupScansBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveGroupMinus5BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveGroupMinus1BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveGroupPlus1BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _moveGroupPlus5BarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _setGroupIntervalBarButtonItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._timeline = new Solletra.IncuCyte.Win.Controls.Main.Scheduling.Timeline();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._timelinePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this._setIntervalBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._deleteAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._scanBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._deleteScanBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveScanMinus5BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveScanMinus1BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveScanPlus1BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveScanPlus5BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._scanGroupBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._deleteGroupScansBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveGroupMinus5BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveGroupMinus1BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveGroupPlus1BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveGroupPlus5BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._setGroupIntervalBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._editScheduleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelinePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.TimelineViewModel);
            // 
            // _timeline
            // 
            this._timeline.ActiveEvent = null;
            this._timeline.ActiveScheduleGroupId = 0;
            this._timeline.Api = null;
            this._timeline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._timeline.CurrentTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this._timeline.Dock = System.Windows.Forms.DockStyle.Fill;
            this._timeline.Editable = true;
            this._timeline.Location = new System.Drawing.Point(0, 0);
            this._timeline.MinMinutesPerEvent = 6;
            this._timeline.Name = "_timeline";
            this._timeline.OnDemandOnly = false;
            this._barManager.SetPopupContextMenu(this._timeline, this._timelinePopupMenu);
            this._timeline.ScheduleGroupSections = null;
            this._timeline.Size = new System.Drawing.Size(566, 92);
            this._timeline.TabIndex = 5;
            this._timeline.TabStop = false;
            this._timeline.TicksPerDay = 24;
            // 
            // _barManager
            // 
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._deleteAllBarButtonItem,
            this._setIntervalBarButtonItem,
            this._editScheduleBarButtonItem,
            this._scanBarSubItem,
            this._scanGroupBarSubItem,
            this._deleteScanBarButtonItem,
            this._moveScanMinus5BarButtonItem,
            this._moveScanMinus1BarButtonItem,
            this._moveScanPlus1BarButtonItem,
            this._moveScanPlus5BarButtonItem,
            this._deleteGroupScansBarButtonItem,
            this._moveGroupMinus5BarButtonItem,
            this._moveGroupMinus1BarButtonItem,
            this._moveGroupPlus1BarButtonItem,
            this._moveGroupPlus5BarButtonItem,
            this._setGroupIntervalBarButtonItem});
            this._barManager.MaxItemId = 22;
            this._timelinePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._setIntervalBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteAllBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._scanBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._scanGroupBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._editScheduleBarButtonItem)});
            this._timelinePopupMenu.Manager = this._barManager;
            this._timelinePopupMenu.Name = "_timelinePopupMenu";
            // 
            // _setIntervalBarButtonItem
            // 
            this._setIntervalBarButtonItem.Caption = "Set Selected Scan Group Interval...";
            this._setIntervalBarButtonItem.Id = 6;
            this._setIntervalBarButtonItem.Name = "_setIntervalBarButtonItem";
            this._setIntervalBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // _deleteAllBarButtonItem
            // 
            this._deleteAllBarButtonItem.Caption = "Delete All Scans In All Scan Groups";
            this._deleteAllBarButtonItem.Id = 1;
            this._deleteAllBarButtonItem.Name = "_deleteAllBarButtonItem";
            this._deleteAllBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // _scanBarSubItem
            // 
            this._scanBarSubItem.Caption = "Scan";
            this._scanBarSubItem.Id = 9;
            this._scanBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteScanBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveScanMinus5BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveScanMinus1BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveScanPlus1BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveScanPlus5BarButtonItem)});
            this._scanBarSubItem.Name = "_scanBarSubItem";
            // 
            // _deleteScanBarButtonItem
            // 
            this._deleteScanBarButtonItem.Caption = "Delete";
            this._deleteScanBarButtonItem.Id = 11;
            this._deleteScanBarButtonItem.Name = "_deleteScanBarButtonItem";
            // 
            // _moveScanMinus5BarButtonItem
            // 
            this._moveScanMinus5BarButtonItem.Caption = "-5 Min";
            this._moveScanMinus5BarButtonItem.Id = 12;
            this._moveScanMinus5BarButtonItem.Name = "_moveScanMinus5BarButtonItem";
            // 
            // _moveScanMinus1BarButtonItem
            // 
            this._moveScanMinus1BarButtonItem.Caption = "-1 Min";
            this._moveScanMinus1BarButtonItem.Id = 13;
            this._moveScanMinus1BarButtonItem.Name = "_moveScanMinus1BarButtonItem";
            // 
            // _moveScanPlus1BarButtonItem
            // 
            this._moveScanPlus1BarButtonItem.Caption = "+1 Min";
            this._moveScanPlus1BarButtonItem.Id = 14;
            this._moveScanPlus1BarButtonItem.Name = "_moveScanPlus1BarButtonItem";
            // 
            // _moveScanPlus5BarButtonItem
            // 
            this._moveScanPlus5BarButtonItem.Caption = "+5 Min";
            this._moveScanPlus5BarButtonItem.Id = 15;
            this._moveScanPlus5BarButtonItem.Name = "_moveScanPlus5BarButtonItem";
            // 
            // _scanGroupBarSubItem
            // 
            this._scanGroupBarSubItem.Caption = "Scan Group";
            this._scanGroupBarSubItem.Id = 10;
            this._scanGroupBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteGroupScansBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveGroupMinus5BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveGroupMinus1BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveGroupPlus1BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveGroupPlus5BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._setGroupIntervalBarButtonItem)});
            this._scanGroupBarSubItem.Name = "_scanGroupBarSubItem";
            // 
            // _deleteGroupScansBarButtonItem
            // 
            this._deleteGroupScansBarButtonItem.Caption = "Delete All Scans";
            this._deleteGroupScansBarButtonItem.Id = 16;
            this._deleteGroupScansBarButtonItem.Name = "_deleteGroupScansBarButtonItem";
            // 
            // _moveGroupMinus5BarButtonItem
            // 
            this._moveGroupMinus5BarButtonItem.Caption = "-5 Min";
            this._moveGroupMinus5BarButtonItem.Id = 17;
            this._moveGroupMinus5BarButtonItem.Name = "_moveGroupMinus5BarButtonItem";
            // 
            // _moveGroupMinus1BarButtonItem
            // 
            this._moveGroupMinus1BarButtonItem.Caption = "-1 Min";
            this._moveGroupMinus1BarButtonItem.Id = 18;
            this._moveGroupMinus1BarButtonItem.Name = "_moveGroupMinus1BarButtonItem";
            // 
            // _moveGroupPlus1BarButtonItem
            // 
            this._moveGroupPlus1BarButtonItem.Caption = "+1 Min";
            this._moveGroupPlus1BarButtonItem.Id = 19;
            this._moveGroupPlus1BarButtonItem.Name = "_moveGroupPlus1BarButtonItem";
            // 
            // _moveGroupPlus5BarButtonItem
            // 
            this._moveGroupPlus5BarButtonItem.Caption = "+5 Min";
            this._moveGroupPlus5BarButtonItem.Id = 20;
            this._moveGroupPlus5BarButtonItem.Name = "_moveGroupPlus5BarButtonItem";
            // 
            // _setGroupIntervalBarButtonItem
            // 
            this._setGroupIntervalBarButtonItem.Caption = "Add Scans at Intervals...";
            this._setGroupIntervalBarButtonItem.Id = 21;
            this._setGroupIntervalBarButtonItem.Name = "_setGroupIntervalBarButtonItem";
            // 
            // _editScheduleBarButtonItem
            // 
            this._editScheduleBarButtonItem.Caption = "Edit Schedule";
            this._editScheduleBarButtonItem.Id = 7;
            this._editScheduleBarButtonItem.Name = "_editScheduleBarButtonItem";
            this._editScheduleBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(566, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 92);
            this.barDockControlBottom.Size = new System.Drawing.Size(566, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 92);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(566, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 92);
            // 
            // _toolTipController
            // 
            this._toolTipController.AllowHtmlText = true;
            this._toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // TimelineView
            // 
            this.Controls.Add(this._timeline);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TimelineView";
            this.Size = new System.Drawing.Size(566, 92);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelinePopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
