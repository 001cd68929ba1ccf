/*
 * A WinForms user control that browses completed scans: on the left a tree of years, months, days
 * and scan times; in the middle the loaded scan's trays and cutouts; on the right a compact view
 * of the selected vessel. Tree levels load lazily as nodes expand, and focusing a time leaf calls
 * LoadScan, which fetches the scan through Api, rebuilds the tray controls and selects a vessel.
 * Each selection change refreshes the vessel view and then raises SelectedVesselChanged. The
 * selection lives only in selectedTrayControl and the first entry of its SelectedCutouts, and the
 * tray and cutout indices are derived from those. A one-minute timer re-fetches the scan while
 * vessels with images still lack saved metrics. OnActivateView must run before tree or scan work,
 * because it sets Api and ScanTimeInfoProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    /// <summary>
    /// Registers this view with the DevExpress MVVM view locator under the name
    /// "Status.ScanHistory".
    /// </summary>
    [DevExpress.Utils.MVVM.UI.ViewType("Status.ScanHistory")]
    public class ScanHistoryView
        : ScanHistoryViewBase
    {
        #region Just Layout

        /// <summary>
        /// Owns the timer, bar manager, popup menu and MVVM context created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table layout with three columns (a fixed 200 px tree column, an auto-sized 351
        /// px scan column and a 100% vessel column) and two rows (a 32 px header and a 100% body).
        /// The tree and the scan group each span both rows, and the vessel header and vessel view
        /// fill column 2. The metrics timer interval is 60000 ms, so it ticks once a minute while
        /// enabled.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            this._pollForMetricsTimer = new System.Windows.Forms.Timer(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._VesselViewFormButton = new DevExpress.XtraEditors.SimpleButton();
            this._scanTreeList = new DevExpress.XtraTreeList.TreeList();
            this._scanDateTimeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._scanLayoutControl = new Solletra.IncuCyte.Win.MainViews.ViewCompletedScans.ScanLayoutControl();
            this._compactVesselView = new Solletra.IncuCyte.Win.Vessels.CompactVesselViewControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scanTreeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.__vesselPropertiesHeaderLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselPropertiesHeaderSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._viewVesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselViewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scanTimeLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._scanLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._viewVesselBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._trayPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._scanTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTreeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.__vesselPropertiesHeaderLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselPropertiesHeaderSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewVesselLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselViewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTimeLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _pollForMetricsTimer
            // 
            this._pollForMetricsTimer.Interval = 60000;
            this._pollForMetricsTimer.Tick += new System.EventHandler(this.processingMetricsTimer_Tick);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._VesselViewFormButton);
            this._layoutControl.Controls.Add(this._scanTreeList);
            this._layoutControl.Controls.Add(this._scanLayoutControl);
            this._layoutControl.Controls.Add(this._compactVesselView);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2657, 374, 594, 517);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(902, 692);
            this._layoutControl.TabIndex = 57;
            // 
            // _VesselViewFormButton
            // 
            this._VesselViewFormButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this._VesselViewFormButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._VesselViewFormButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._VesselViewFormButton.Appearance.Options.UseBackColor = true;
            this._VesselViewFormButton.Appearance.Options.UseFont = true;
            this._VesselViewFormButton.Appearance.Options.UseForeColor = true;
            this._VesselViewFormButton.AutoWidthInLayoutControl = true;
            this._VesselViewFormButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._VesselViewFormButton.Location = new System.Drawing.Point(802, 4);
            this._VesselViewFormButton.MinimumSize = new System.Drawing.Size(75, 0);
            this._VesselViewFormButton.Name = "_VesselViewFormButton";
            this._VesselViewFormButton.Size = new System.Drawing.Size(88, 23);
            this._VesselViewFormButton.TabIndex = 58;
            this._VesselViewFormButton.TabStop = false;
            this._VesselViewFormButton.Text = "View Vessel";
            this._VesselViewFormButton.Click += new System.EventHandler(this._VesselViewFormButton_Click);
            // 
            // _scanTreeList
            // 
            this._scanTreeList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._scanTreeList.Appearance.Empty.Options.UseBackColor = true;
            this._scanTreeList.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F);
            this._scanTreeList.Appearance.Row.Options.UseFont = true;
            this._scanTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._scanTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._scanDateTimeTreeListColumn});
            this._scanTreeList.Location = new System.Drawing.Point(0, 0);
            this._scanTreeList.Name = "_scanTreeList";
            this._scanTreeList.OptionsBehavior.Editable = false;
            this._scanTreeList.OptionsCustomization.AllowBandMoving = false;
            this._scanTreeList.OptionsCustomization.AllowBandResizing = false;
            this._scanTreeList.OptionsCustomization.AllowColumnMoving = false;
            this._scanTreeList.OptionsCustomization.AllowColumnResizing = false;
            this._scanTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            this._scanTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this._scanTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this._scanTreeList.OptionsView.ShowColumns = false;
            this._scanTreeList.OptionsView.ShowHorzLines = false;
            this._scanTreeList.OptionsView.ShowIndicator = false;
            this._scanTreeList.OptionsView.ShowVertLines = false;
            this._scanTreeList.Size = new System.Drawing.Size(200, 692);
            this._scanTreeList.TabIndex = 57;
            this._scanTreeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this._scanTreeList_BeforeExpand);
            this._scanTreeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this._scanTreeList_BeforeFocusNode);
            this._scanTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this._scanTreeList_AfterFocusNode);
            this._scanTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this._scanTreeList_CustomDrawNodeCell);
            this._scanTreeList.CustomDrawNodeIndent += new DevExpress.XtraTreeList.CustomDrawNodeIndentEventHandler(this._scanTreeList_CustomDrawNodeIndent);
            // 
            // _scanDateTimeTreeListColumn
            // 
            this._scanDateTimeTreeListColumn.Caption = "treeListColumn1";
            this._scanDateTimeTreeListColumn.FieldName = "treeListColumn1";
            this._scanDateTimeTreeListColumn.Name = "_scanDateTimeTreeListColumn";
            this._scanDateTimeTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this._scanDateTimeTreeListColumn.Visible = true;
            this._scanDateTimeTreeListColumn.VisibleIndex = 0;
            this._scanDateTimeTreeListColumn.Width = 175;
            // 
            // _scanLayoutControl
            // 
            this._scanLayoutControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._scanLayoutControl.Appearance.Options.UseBackColor = true;
            this._scanLayoutControl.Location = new System.Drawing.Point(200, 42);
            this._scanLayoutControl.Name = "_scanLayoutControl";
            this._scanLayoutControl.ScanLayout = null;
            this._scanLayoutControl.SelectionColor = System.Drawing.Color.Pink;
            this._scanLayoutControl.Size = new System.Drawing.Size(513, 640);
            this._scanLayoutControl.TabIndex = 54;
            this._scanLayoutControl.Resize += new System.EventHandler(this._scanLayoutControl_Resize);
            // 
            // _compactVesselView
            // 
            this._compactVesselView.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._compactVesselView.Appearance.Options.UseBackColor = true;
            this._compactVesselView.Location = new System.Drawing.Point(551, 32);
            this._compactVesselView.Name = "_compactVesselView";
            this._compactVesselView.Size = new System.Drawing.Size(351, 660);
            this._compactVesselView.TabIndex = 1;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanTreeLayoutControlItem,
            this.__vesselPropertiesHeaderLayoutControlGroup,
            this._vesselViewLayoutControlItem,
            this._scanLayoutControlGroup});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 200D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition2.Width = 351D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 32D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(902, 692);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _scanTreeLayoutControlItem
            // 
            this._scanTreeLayoutControlItem.Control = this._scanTreeList;
            this._scanTreeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._scanTreeLayoutControlItem.Name = "_scanTreeLayoutControlItem";
            this._scanTreeLayoutControlItem.OptionsTableLayoutItem.RowSpan = 2;
            this._scanTreeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._scanTreeLayoutControlItem.Size = new System.Drawing.Size(200, 692);
            this._scanTreeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanTreeLayoutControlItem.TextVisible = false;
            // 
            // __vesselPropertiesHeaderLayoutControlGroup
            // 
            this.__vesselPropertiesHeaderLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.__vesselPropertiesHeaderLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this.__vesselPropertiesHeaderLayoutControlGroup.GroupBordersVisible = false;
            this.__vesselPropertiesHeaderLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselPropertiesHeaderSimpleLabelItem,
            this._viewVesselLayoutControlItem});
            this.__vesselPropertiesHeaderLayoutControlGroup.Location = new System.Drawing.Point(551, 0);
            this.__vesselPropertiesHeaderLayoutControlGroup.Name = "__vesselPropertiesHeaderLayoutControlGroup";
            this.__vesselPropertiesHeaderLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            this.__vesselPropertiesHeaderLayoutControlGroup.Size = new System.Drawing.Size(351, 32);
            // 
            // _vesselPropertiesHeaderSimpleLabelItem
            // 
            this._vesselPropertiesHeaderSimpleLabelItem.AllowHotTrack = false;
            this._vesselPropertiesHeaderSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 14F);
            this._vesselPropertiesHeaderSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._vesselPropertiesHeaderSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._vesselPropertiesHeaderSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._vesselPropertiesHeaderSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._vesselPropertiesHeaderSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._vesselPropertiesHeaderSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._vesselPropertiesHeaderSimpleLabelItem.MaxSize = new System.Drawing.Size(0, 23);
            this._vesselPropertiesHeaderSimpleLabelItem.MinSize = new System.Drawing.Size(1, 23);
            this._vesselPropertiesHeaderSimpleLabelItem.Name = "_vesselPropertiesHeaderSimpleLabelItem";
            this._vesselPropertiesHeaderSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._vesselPropertiesHeaderSimpleLabelItem.Size = new System.Drawing.Size(213, 32);
            this._vesselPropertiesHeaderSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._vesselPropertiesHeaderSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._vesselPropertiesHeaderSimpleLabelItem.Text = "Vessel Properties";
            this._vesselPropertiesHeaderSimpleLabelItem.TextSize = new System.Drawing.Size(226, 22);
            // 
            // _viewVesselLayoutControlItem
            // 
            this._viewVesselLayoutControlItem.Control = this._VesselViewFormButton;
            this._viewVesselLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this._viewVesselLayoutControlItem.FillControlToClientArea = false;
            this._viewVesselLayoutControlItem.Location = new System.Drawing.Point(213, 0);
            this._viewVesselLayoutControlItem.MinSize = new System.Drawing.Size(1, 1);
            this._viewVesselLayoutControlItem.Name = "_viewVesselLayoutControlItem";
            this._viewVesselLayoutControlItem.Size = new System.Drawing.Size(138, 32);
            this._viewVesselLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._viewVesselLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this._viewVesselLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._viewVesselLayoutControlItem.TextVisible = false;
            // 
            // _vesselViewLayoutControlItem
            // 
            this._vesselViewLayoutControlItem.Control = this._compactVesselView;
            this._vesselViewLayoutControlItem.Location = new System.Drawing.Point(551, 32);
            this._vesselViewLayoutControlItem.Name = "_vesselViewLayoutControlItem";
            this._vesselViewLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._vesselViewLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._vesselViewLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._vesselViewLayoutControlItem.Size = new System.Drawing.Size(351, 660);
            this._vesselViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._vesselViewLayoutControlItem.TextVisible = false;
            // 
            // _scanLayoutControlGroup
            // 
            this._scanLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._scanLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._scanLayoutControlGroup.GroupBordersVisible = false;
            this._scanLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanTimeLabelItem,
            this._scanLayoutControlItem});
            this._scanLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._scanLayoutControlGroup.Location = new System.Drawing.Point(200, 0);
            this._scanLayoutControlGroup.Name = "_scanLayoutControlGroup";
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 100D;
            this._scanLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4});
            rowDefinition3.Height = 32D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 100D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            this._scanLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition3,
            rowDefinition4});
            this._scanLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._scanLayoutControlGroup.OptionsTableLayoutItem.RowSpan = 2;
            this._scanLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._scanLayoutControlGroup.Size = new System.Drawing.Size(351, 692);
            // 
            // _scanTimeLabelItem
            // 
            this._scanTimeLabelItem.AllowHotTrack = false;
            this._scanTimeLabelItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._scanTimeLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 14F);
            this._scanTimeLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._scanTimeLabelItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._scanTimeLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._scanTimeLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._scanTimeLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._scanTimeLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._scanTimeLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._scanTimeLabelItem.Location = new System.Drawing.Point(0, 0);
            this._scanTimeLabelItem.Name = "_scanTimeLabelItem";
            this._scanTimeLabelItem.Size = new System.Drawing.Size(351, 32);
            this._scanTimeLabelItem.TextSize = new System.Drawing.Size(226, 22);
            // 
            // _scanLayoutControlItem
            // 
            this._scanLayoutControlItem.Control = this._scanLayoutControl;
            this._scanLayoutControlItem.Location = new System.Drawing.Point(0, 32);
            this._scanLayoutControlItem.MinSize = new System.Drawing.Size(5, 15);
            this._scanLayoutControlItem.Name = "_scanLayoutControlItem";
            this._scanLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._scanLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._scanLayoutControlItem.Size = new System.Drawing.Size(351, 660);
            this._scanLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._scanLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            this._scanLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanLayoutControlItem.TextVisible = false;
            // 
            // _menuManager
            // 
            this._menuManager.DockControls.Add(this.barDockControlTop);
            this._menuManager.DockControls.Add(this.barDockControlBottom);
            this._menuManager.DockControls.Add(this.barDockControlLeft);
            this._menuManager.DockControls.Add(this.barDockControlRight);
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._viewVesselBarButtonItem});
            this._menuManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(902, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 692);
            this.barDockControlBottom.Size = new System.Drawing.Size(902, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 692);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(902, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 692);
            // 
            // _viewVesselBarButtonItem
            // 
            this._viewVesselBarButtonItem.Caption = "View Vessel";
            this._viewVesselBarButtonItem.Id = 0;
            this._viewVesselBarButtonItem.Name = "_viewVesselBarButtonItem";
            this._viewVesselBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._viewVesselBarButtonItem_ItemClick);
            // 
            // _trayPopupMenu
            // 
            this._trayPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._viewVesselBarButtonItem)});
            this._trayPopupMenu.Manager = this._menuManager;
            this._trayPopupMenu.Name = "_trayPopupMenu";
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.ScanHistoryViewModel);
            // 
            // ScanHistoryView
            // 
            this.Appearance.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this._layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "ScanHistoryView";
            this.Size = new System.Drawing.Size(902, 692);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._scanTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTreeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.__vesselPropertiesHeaderLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselPropertiesHeaderSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewVesselLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselViewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTimeLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        System.Drawing.Color selectedDateColor = System.Drawing.Color.Blue;

        const int INTRA_TRAY_SPACING = 0;
        const int TRAY_CONTROLS_BORDER = 5;

        /// <summary>
        /// Shown in place of a scan time when Api is null, meaning no session is available.
        /// </summary>
        const string ADD_CONNECTION = "Use the File Menu to Open a Connection.";
        const string INCUCYTE_NO_SCANS = "This device does not contain any scans.";
        const string ARCHIVE_NO_SCANS = "This archive does not contain any scans.";
        /// <summary>
        /// Filled with the session type description, lowercased, when the session reports no scans.
        /// </summary>
        const string NoScansFormat = "This {0} does not contain any scans.";
        /// <summary>
        /// Shown whenever _scan is null at the time SetDateTimeLabel runs.
        /// </summary>
        const string NO_CURRENT_SCAN = "No Scan Selected";
        /// <summary>
        /// Backing field for PollForMetrics; it always matches the timer's Enabled state after the
        /// setter runs.
        /// </summary>
        bool _pollForMetrics = false;
        /// <summary>
        /// The one tray control holding the current selection, or null; SelectedTrayPosition0 and
        /// SelectedCutoutPosition0 are both computed from it.
        /// </summary>
        ScanTrayControl selectedTrayControl;
        /// <summary>
        /// Starts true so the view behaves as if no scan is loaded; it is assigned directly here,
        /// so the setter's reset does not run at construction.
        /// </summary>
        bool badLoadScan = true;
        /// <summary>
        /// Set for the duration of LoadScan so that StatusUpdate ignores calls made while a load is
        /// in progress.
        /// </summary>
        bool _ignoreStatusChanged = false;
        /// <summary>
        /// Reentry guard: a LoadScan call that arrives while another is running returns at once.
        /// </summary>
        bool _ignoreLoadScan = false;
        Solletra.IncuCyte.Models.Domain.Vessels.Labels _Labels;
        /// <summary>
        /// The currently loaded scan; null before any load and after every bad load.
        /// </summary>
        Solletra.IncuCyte.Models.Domain.Scans.Scan _scan = null;

        private System.Windows.Forms.Timer _pollForMetricsTimer;
        private Solletra.IncuCyte.Win.MainViews.ViewCompletedScans.ScanLayoutControl _scanLayoutControl;
        private DevExpress.XtraEditors.SimpleButton _VesselViewFormButton;
        private Solletra.IncuCyte.Win.Vessels.CompactVesselViewControl _compactVesselView;
        private DevExpress.XtraBars.BarManager _menuManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem _viewVesselBarButtonItem;
        private DevExpress.XtraBars.PopupMenu _trayPopupMenu;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _scanLayoutControlItem;
        private DevExpress.XtraTreeList.TreeList _scanTreeList;
        private DevExpress.XtraLayout.LayoutControlItem _scanTreeLayoutControlItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _scanDateTimeTreeListColumn;
        private DevExpress.XtraLayout.LayoutControlGroup __vesselPropertiesHeaderLayoutControlGroup;
        private DevExpress.XtraLayout.SimpleLabelItem _vesselPropertiesHeaderSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlItem _viewVesselLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _vesselViewLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _scanTimeLabelItem;
        private DevExpress.XtraLayout.LayoutControlGroup _scanLayoutControlGroup;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        /// <summary>
        /// Relies on _scanLayoutControl and _mvvmContext already existing, so InitializeComponent
        /// must have run before this body.
        /// </summary>
        public ScanHistoryView()
        {
            this.InitializeEventing();

            this.ViewModel = this._mvvmContext.GetViewModel<Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.ScanHistoryViewModel>();
            // Registers this view as a service in the MVVM context so the view model can reach it
            // through service lookup.
            this._mvvmContext.RegisterService(this);

            DevExpress.Utils.MVVM.MVVMContextFluentAPI<Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.ScanHistoryViewModel> fluentApi = this._mvvmContext.OfType<Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.ScanHistoryViewModel>();
            this.InitializeBindings(fluentApi);
            this.BindCommands(fluentApi);
        }

        void InitializeEventing()
        {
            // Every mouse-down on a cutout in the tray area goes to
            // scanLayoutControl_CutoutMouseDown, which owns click selection.
            this._scanLayoutControl.CutoutMouseDown += new ScanTrayControl.TrayControlMouseEventHandler(this.scanLayoutControl_CutoutMouseDown);
        }

        void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.ScanHistoryViewModel> fluentApi)
        {
        }

        void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.ScanHistoryViewModel> fluentApi)
        {
        }

        /// <summary>
        /// Read from the view model on each activation; null means no session, and BadLoadScan then
        /// shows ADD_CONNECTION.
        /// </summary>
        Solletra.IncuCyte.Apis.IViewCompletedScansApi Api { get; set; }
        /// <summary>
        /// Supplies the year, month, day and time lists that the scan tree is built from.
        /// </summary>
        Solletra.IncuCyte.Models.Domain.Scans.IScanTimeInfoProvider ScanTimeInfoProvider { get; set; }



        /// <summary>
        /// Re-reads the API on every activation and returns without touching labels or the tree
        /// when either the API or its time provider is missing.
        /// </summary>
        protected override void OnActivateView()
        {
            this.Api = this.ViewModel.ViewCompletedScansApi;
            this.ScanTimeInfoProvider = Api?.ScanTimeInfoServices();
            if (Api == null || ScanTimeInfoProvider == null) return;

            // The Metrics label is added only when the session processes metrics and the Phase
            // flag is already set.
            if (Api.SessionProcessesMetrics() && (this.Labels & Solletra.IncuCyte.Models.Domain.Vessels.Labels.Phase) == Solletra.IncuCyte.Models.Domain.Vessels.Labels.Phase)
            {
                this.Labels = this.Labels | Solletra.IncuCyte.Models.Domain.Vessels.Labels.Metrics;
            }
            else
            {
                // For a single-bit Metrics flag, Metrics - 1 has every lower bit set, so the AND
                // clears Metrics and any higher bits. For example, with Metrics = 8 the mask is
                // 0b0111, and 0b1101 becomes 0b0101.
                this.Labels = this.Labels & (Solletra.IncuCyte.Models.Domain.Vessels.Labels.Metrics - 1);
            }

            // Rebuilds the whole tree, so any lazily loaded months, days and times from an earlier
            // activation are dropped.
            this.RefreshScanDates();
        }

        public Solletra.IncuCyte.Models.Domain.Vessels.Labels Labels
        {
            get { return _Labels; }
            // Pushes the flags to every non-null tray control, then UpdateLabels re-syncs the
            // trays with _scan and repaints.
            set
            {
                _Labels = value;

                foreach (ScanTrayControl trayControl in this._scanLayoutControl.TrayControls)
                {
                    if (trayControl != null) trayControl.Labels = value;
                }

                this.UpdateLabels();
            }
        }

        public event EventHandler<SelectedVesselChangedEventArgs> SelectedVesselChanged;
        /// <summary>
        /// The vessel view is refreshed before subscribers are notified; keepEditModeProperties
        /// goes only to the vessel view, not into the event args.
        /// </summary>
        protected virtual void OnSelectedVesselChanged(SelectedVesselChangedEventArgs args, bool keepEditModeProperties)
        {
            UpdateVesselView(keepEditModeProperties);

            if (this.SelectedVesselChanged != null)
                this.SelectedVesselChanged(this, args);
        }

        /// <summary>
        /// Delegates to the scan layout control, which draws the selected cutout in this color.
        /// </summary>
        public System.Drawing.Color SelectionColor { get { return _scanLayoutControl.SelectionColor; } set { _scanLayoutControl.SelectionColor = value; } }
        public System.Drawing.Color SelectedDateColor { get { return selectedDateColor; } set { selectedDateColor = value; } }

        public Solletra.IncuCyte.Models.Domain.Scans.ScanVessel SelectedVessel
        {
            // Maps the selected tray control and its first selected cutout back onto the _scan
            // model by index. It returns null when there is no scan or layout, when either index
            // is -1, when an index is out of range, or when the cutout is empty. For example,
            // trayPos 1 and cutoutPos 3 need at least 2 trays, and at least 4 cutouts in tray 1.
            get
            {
                //Updated to use the currently selected tray control and cutouts
                Int32 trayPos = this.SelectedTrayPosition0;
                Int32 cutoutPos = this.SelectedCutoutPosition0;
                if (_scan != null && _scan.ScanLayout != null && trayPos > -1 && cutoutPos > -1 && _scan.ScanLayout.Trays.Count() > trayPos && _scan.ScanLayout.Trays.ElementAt<Solletra.IncuCyte.Models.Domain.Scans.ScanTray>(trayPos).Cutouts.Count() > cutoutPos && _scan.ScanLayout.Trays.ElementAt<Solletra.IncuCyte.Models.Domain.Scans.ScanTray>(trayPos).Cutouts.ElementAt<Solletra.IncuCyte.Models.Domain.Scans.ScanCutout>(cutoutPos).Vessel != null)
                {
                    return _scan.ScanLayout.Trays.ElementAt<Solletra.IncuCyte.Models.Domain.Scans.ScanTray>(trayPos).Cutouts.ElementAt<Solletra.IncuCyte.Models.Domain.Scans.ScanCutout>(cutoutPos).Vessel;
                }
                else
                {
                    return null;
                }
            }
        }

        public Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime ScanDateTime
        {
            get
            {
                // Null whenever no scan is loaded; callers such as ValidToProcessMetrics treat
                // null as "nothing to poll".
                if (_scan == null) return null;
                return _scan.ScanDateTime;
            }
        }

        void SetDateTimeLabel()
        {
            if (_scan != null)
            {
                // Safe to read here because ScanDateTime is non-null whenever _scan is.
                this._scanTimeLabelItem.Text = ScanDateTime.ToString();
            }
            else
            {
                this._scanTimeLabelItem.Text = ScanHistoryView.NO_CURRENT_SCAN;
            }
        }

        bool PollForMetrics
        {
            get
            {
                return _pollForMetrics;
            }

            set
            {
                // Every assignment also calls UpdateLabels, so tray controls are re-synced and
                // redrawn even when the value does not change.
                _pollForMetrics = value;

                this._pollForMetricsTimer.Enabled = _pollForMetrics;

                this.UpdateLabels();
            }
        }

        int SelectedTrayPosition0
        {
            // Zero-based index of the selected control within TrayControls, or -1 when nothing is
            // selected or the control has no tray; a control absent from the list also gives
            // IndexOf's -1.
            get
            {
                if (selectedTrayControl != null && selectedTrayControl.Tray != null)
                {
                    return this._scanLayoutControl.TrayControls.IndexOf(selectedTrayControl);
                }
                else
                {
                    return -1;
                }
            }
        }

        int SelectedCutoutPosition0
        {
            // Only the first selected cutout counts; its index is looked up within the control's
            // Tray, and -1 means no cutout is selected.
            get
            {
                if (selectedTrayControl != null && selectedTrayControl.Tray != null && selectedTrayControl.SelectedCutouts != null && selectedTrayControl.SelectedCutouts.Count > 0)
                {
                    return selectedTrayControl.Tray.IndexOf(selectedTrayControl.SelectedCutouts[0]);
                }
                else
                {
                    return -1;
                }
            }
        }

        bool BadLoadScan
        {
            get
            {
                return badLoadScan;
            }

            // Setting false only stores the flag. Setting true resets the view: the layout and
            // selection are cleared, and the vessel change is raised with positions -1/-1. _scan
            // is nulled only after that event, so UpdateVesselView still sees the previous scan. A
            // null Api shows ADD_CONNECTION; otherwise SetBestBadLoadScanDateTimeLabel may replace
            // whatever label the caller set beforehand.
            set
            {
                badLoadScan = value;

                if (BadLoadScan)
                {
                    this._scanLayoutControl.ScanLayout = null;
                    ClearSelectedTrayControl();
                    OnSelectedVesselChanged(new SelectedVesselChangedEventArgs("", this.SelectedTrayPosition0, this.SelectedCutoutPosition0), false);
                    _scan = null;

                    RedrawTrays();

                    if (Api == null)
                    {
                        this._scanTimeLabelItem.Text = ScanHistoryView.ADD_CONNECTION;
                        return;
                    }

                    SetBestBadLoadScanDateTimeLabel();
                }
            }
        }

        /// <summary>
        /// Changes the label only when the session reports no scans; otherwise the label set
        /// earlier stays. Any API exception is logged and blanks the label. Api must be non-null,
        /// which the BadLoadScan setter checks before calling.
        /// </summary>
        void SetBestBadLoadScanDateTimeLabel()
        {
            try
            {
                if (!Api.ScansExist())
                {
                    this._scanTimeLabelItem.Text = NoScansFormat.FormatSafe(Api.SessionSimpleTypeDescription().ToLower());
                }
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                this._scanTimeLabelItem.Text = "";
            }
        }

        void LoadScan(Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt, int preferredTrayPosition, int preferredCutoutPosition, Boolean keepEditModeProperties)
        {
            // Both guards are raised before the disposal and thread checks, but the finally block
            // lowers them on every return. A call posted through BeginInvoke therefore runs later
            // with the guards clear.
            if (_ignoreLoadScan) return;

            try
            {
                _ignoreStatusChanged = true;
                _ignoreLoadScan = true;

                if (this.IsDisposed) return;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new System.Action(() => LoadScan(sdt, preferredTrayPosition, preferredCutoutPosition, keepEditModeProperties)));
                    return;
                }

                // With no session or no date there is nothing to load, so the view is reset;
                // SetDateTimeLabel runs first and shows NO_CURRENT_SCAN once _scan is null.
                if (Api == null || sdt == null)
                {
                    this.BadLoadScan = true;
                    SetDateTimeLabel();
                    return;
                }

                try
                {
                    // GetScan returns null when the API has no such scan; that null is rejected
                    // below by IsValid, not here.
                    this._scan = GetScan(sdt);
                }
                catch (System.Exception e)
                {
                    Solletra.SnTrace.WriteLine(e);
                    ShowCouldNotGetScanMessage();
                    SetDateTimeLabel();
                    this.BadLoadScan = true;
                    return;
                }

                // An invalid scan either no longer exists, in which case the tree is rebuilt, or
                // could not be read, in which case the error path runs.
                if (!IsValid(this._scan))
                {
                    // Maybe the scan was deleted and the tree needs refreshing
                    if (this.WasAbleToVerifyScanDoesNotExist(sdt))
                    {
                        var messageService = DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IScanMessageService>(DevExpress.Mvvm.ServiceContainer.Default);
                        messageService.ShouldIRemoveAllDeletedScansFromTreeAfterCurrent(this);
                        // The reentry guard is lowered before RefreshScanDates, so any LoadScan
                        // reached while the tree rebuilds is not skipped.
                        _ignoreLoadScan = false;//Don't want to endup looping this
                        RefreshScanDates();
                    }
                    else
                    {
                        ShowCouldNotGetScanMessage();
                        SetDateTimeLabel();
                        this.BadLoadScan = true;
                    }
                    return;
                }

                // Order matters: labels are corrected from the reference layout before the trays
                // take the layout, and polling is decided before the redraw. SelectVessel runs
                // last and falls back to the first vessel when the preferred position is not valid
                // in the new scan.
                UpdateCutoutLabels();
                SetDateTimeLabel();
                UpdateTrayControls();
                this.PollForMetrics = ShouldPollForMetricsInScan;
                RedrawTrays();
                this.BadLoadScan = false;
                SelectVessel(preferredTrayPosition, preferredCutoutPosition, keepEditModeProperties);
            }
            finally
            {
                _ignoreStatusChanged = false;
                _ignoreLoadScan = false;
            }
        }

        /// <summary>
        /// IncuCyte has a bug where it will place a different layout with the scan
        /// _assuming_ the vessel was the same as a previous scan.  It just places the
        /// previous scan in new wells and forgets to update the label.  So we need to
        /// supply the labels from another reference layout.
        /// </summary>
        void UpdateCutoutLabels()
        {
            // Skips the work when there is no reference layout, when the reference is the scan's
            // own layout, or when the layout has no vessels. A failed or null reference fetch
            // keeps the scan's own labels, and exceptions are only logged.
            if (!_scan.ReferenceScanLayoutID.HasValue) return;
            if (_scan.ReferenceScanLayoutID.Value == _scan.ScanLayout.ID) return;//No need to update
            if (!_scan.ScanLayout.Vessels.Any()) return; //No need to update if its null or empty

            try
            {
                Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts.ReferenceLayout refLayout = this.Api.GetReferenceScanLayout(_scan.ReferenceScanLayoutID.Value);
                if (refLayout == null) return;
                _scan.UpdateCutoutLabels(refLayout);
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
            }
            return;
        }

        /// <summary>
        /// True only when the API positively reports the scan missing; an exception yields false,
        /// so "could not check" takes the error-message path rather than the tree refresh.
        /// </summary>
        bool WasAbleToVerifyScanDoesNotExist(Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt)
        {
            try
            {
                return !Api.DoesScanExist(sdt);
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                return false;
            }
        }

        /// <summary>
        /// Loads the scan while keeping the current tray and cutout indices, then moves the
        /// selection to the requested vessel's position if it differs. Positions that are not a
        /// valid vessel position make SelectVessel fall back to the first vessel.
        /// </summary>
        public void LoadScan(Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt, int preferredVesselID)
        {
            LoadScan(sdt);

            if (!this.BadLoadScan)
            {
                int preferredTrayPosition = -1;
                int preferredCutoutPostion = -1;
                _scan.ScanLayout.GetPosition(preferredVesselID, out preferredTrayPosition, out preferredCutoutPostion);
                if (this.SelectedTrayPosition0 != preferredTrayPosition || this.SelectedCutoutPosition0 != preferredCutoutPostion)
                {
                    this.SelectVessel(preferredTrayPosition, preferredCutoutPostion, false);
                }
            }
        }

        /// <summary>
        /// Passing the current indices as the preferred position keeps the same tray and cutout
        /// selected in the newly loaded scan when that spot holds a vessel.
        /// </summary>
        public void LoadScan(Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt)
        {
            this.LoadScan(sdt, this.SelectedTrayPosition0, this.SelectedCutoutPosition0, false);
        }

        /// <summary>
        /// Reloads the current scan in place and keeps the vessel view's edit-mode state. It is
        /// skipped during a load, when the session cannot connect, or when no valid vessel is
        /// selected.
        /// </summary>
        public void StatusUpdate()
        {
            if (_ignoreStatusChanged) return;
            if (Api == null || !Api.SessionCanConnect()) return;
            if (!Solletra.IncuCyte.Models.Domain.Scans.ScanVessel.IsValid(this.SelectedVessel)) return;

            this.LoadScan(this.ScanDateTime, this.SelectedTrayPosition0, this.SelectedCutoutPosition0, true);
        }

        public void UpdateVessel(int vesselID)
        {
            // When BadLoadScan is true, the conditional never reads _scan, so a null scan is not
            // dereferenced.
            Solletra.IncuCyte.Models.Domain.Scans.ScanVessel vessel = this.BadLoadScan ? null : _scan.ScanLayout.GetVessel(vesselID);
            if (this.BadLoadScan || vessel == null) return;

            // Reloads only if the vessel ID belongs to the loaded layout; other IDs are ignored.
            this.LoadScan(this.ScanDateTime);
        }

        public void RedrawTrays()
        {
            // Marshals to the UI thread with BeginInvoke; Invalidate only queues a repaint of the
            // tray area.
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.Action(this.RedrawTrays));
                return;
            }

            this._scanLayoutControl.Invalidate();
        }

        public void ShowVesselViewFormOfSelected()
        {
            // Opens the full vessel form only when both a tray and a cutout are selected.
            if (this.SelectedTrayPosition0 > -1 && this.SelectedCutoutPosition0 > -1)
            {
                this._compactVesselView.ShowVesselViewForm();
            }
        }

        Solletra.IncuCyte.Models.Domain.Scans.Scan GetScan(Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt)
        {
            // A null result passes through unchanged; callers reject it through IsValid.
            Solletra.IncuCyte.Models.Domain.Scans.Scan scan = Api.GetScan(sdt);
            if (scan == null) return null;

            UpdateOutlierRemoval(scan);

            return scan;
        }

        void UpdateOutlierRemoval(Solletra.IncuCyte.Models.Domain.Scans.Scan scan)
        {
            // Applies the user's outlier removal preference to every metric of every vessel before
            // the scan is shown, so metric values reflect the current preference.
            Solletra.Statistics.OutlierRemovalMethod desiredStyle = this.ViewModel.UserPrefs.OutlierRemovalStyle;

            foreach (Solletra.IncuCyte.Models.Domain.Scans.ScanVessel sv in scan.ScanLayout.Vessels)
            {
                // Vessels whose Metrics() returns null are skipped.
                if (sv.Metrics() != null)
                {
                    foreach (Solletra.IncuCyte.Models.Domain.Metrics.Metric metric in sv.Metrics())
                    {
                        metric.OutlierRemovalStyle = desiredStyle;
                    }
                }
            }
        }

        bool IsValid(Solletra.IncuCyte.Models.Domain.Scans.Scan scan)
        {
            return Solletra.IncuCyte.Models.Domain.Scans.Scan.IsValid(scan);
        }

        void ShowCouldNotGetScanMessage()
        {
            var messageService = DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IScanMessageService>(DevExpress.Mvvm.ServiceContainer.Default);
            messageService.GetScanFailed(this, this.ScanDateTime, Api.SessionSimpleTypeDescription());
        }

        int VesselStillProcessingMetricsCount()
        {
            // Counts vessels that have images but no saved metrics, and only when the scan itself
            // reports it is reasonably still processing. For example, with 3 vessels, 2 of them
            // imaged and 1 of those already holding metrics, the count is 1.
            if (this._scan == null) return 0;

            if (!_scan.ReasonablyStillProcessingMetrics()) return 0;

            int count = 0;

            foreach (Solletra.IncuCyte.Models.Domain.Scans.ScanVessel sv in this._scan.ScanLayout.Vessels)
            {
                if (sv.ImageInfos().Any() && sv.HasNoMetricsSaved) count++;
            }

            return count;
        }

        #region Event Handlers

        private void _viewVesselBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ShowVesselViewFormOfSelected();
        }

        /// <summary>
        /// Walks trays and then cutouts in order and selects the first cutout holding a vessel.
        /// When none is found the event is still raised with -1/-1 so the vessel view clears.
        /// </summary>
        void SelectFirstVessel(bool keepEditModeProperties)
        {
            ClearSelectedTrayControl();
            this.ClearAllSelections();

            foreach (ScanTrayControl trayControl in _scanLayoutControl.TrayControls)
            {
                if (trayControl.Tray != null)
                {
                    foreach (Solletra.IncuCyte.Models.Domain.Scans.ScanCutout cutout in trayControl.Tray.Cutouts)
                    {
                        if (cutout.Vessel != null)
                        {
                            this.selectedTrayControl = trayControl;
                            this.selectedTrayControl.SelectedCutouts.Add(cutout);
                            this.selectedTrayControl.SelectedContext = cutout.Vessel;
                            this.OnSelectedVesselChanged(new SelectedVesselChangedEventArgs("", this.SelectedTrayPosition0, this.SelectedCutoutPosition0), keepEditModeProperties);
                            return;
                        }
                    }
                }
            }

            this.OnSelectedVesselChanged(new SelectedVesselChangedEventArgs("", this.SelectedTrayPosition0, this.SelectedCutoutPosition0), keepEditModeProperties);
        }

        /// <summary>
        /// Requires the tray controls and the _scan model to agree on the tray and cutout, and
        /// requires a vessel at that cutout. _scan must be non-null once both positions are
        /// non-negative and the tray index is within TrayControls.Count; the earlier checks
        /// short-circuit before _scan is read.
        /// </summary>
        bool ValidVesselPosition(int trayPosition, int cutoutPosition)
        {
            return trayPosition > -1
                && cutoutPosition > -1
                && trayPosition < this._scanLayoutControl.TrayControls.Count
                && trayPosition < this._scan.ScanLayout.Trays.Count()
                && _scanLayoutControl.TrayControls[trayPosition] != null
                && this._scanLayoutControl.TrayControls[trayPosition].Tray != null
                && cutoutPosition < this._scan.ScanLayout.Trays.ElementAt<Solletra.IncuCyte.Models.Domain.Scans.ScanTray>(trayPosition).Cutouts.Count()
                && cutoutPosition < _scanLayoutControl.TrayControls[trayPosition].Tray.Cutouts.Count()
                && _scanLayoutControl.TrayControls[trayPosition].Tray.CutoutAt(cutoutPosition).Vessel != null;

        }

        void SelectVessel(int trayPosition, int cutoutPosition, bool keepEditModeProperties)
        {
            if (ValidVesselPosition(trayPosition, cutoutPosition))
            {
                ClearSelectedTrayControl();
                this.selectedTrayControl = this._scanLayoutControl.TrayControls[trayPosition];
                this.selectedTrayControl.SelectedCutouts.Add(_scanLayoutControl.TrayControls[trayPosition].Tray.CutoutAt(cutoutPosition));
                // Because ValidVesselPosition already requires a vessel, the context set here is
                // always the cutout's vessel.
                this.selectedTrayControl.SelectedContext = _scanLayoutControl.TrayControls[trayPosition].Tray.CutoutAt(cutoutPosition).Vessel == null ? (object)_scanLayoutControl.TrayControls[trayPosition].Tray.CutoutAt(cutoutPosition) : _scanLayoutControl.TrayControls[trayPosition].Tray.CutoutAt(cutoutPosition).Vessel;
                this.OnSelectedVesselChanged(new SelectedVesselChangedEventArgs("", this.SelectedTrayPosition0, this.SelectedCutoutPosition0), keepEditModeProperties);
            }
            else
            {
                SelectFirstVessel(keepEditModeProperties);
            }
        }

        void UpdateVesselView(bool keepEditModeProperties)
        {
            // Three outcomes: no scan clears the view entirely; a missing vessel at the selected
            // position clears it but passes the vessel count; otherwise the view loads with a
            // per-session API, the positions and the scan time. The last case needs a non-null
            // Api.
            if (this._scan == null)
            {
                this._compactVesselView.ClearContext();
                return;
            }

            int vesselCount = this._scan.ScanLayout.Vessels.Count();
            Solletra.IncuCyte.Models.Domain.Scans.ScanVessel vessel = this._scan.ScanLayout.GetVessel(this.SelectedTrayPosition0, this.SelectedCutoutPosition0);
            if (vessel == null)
            {
                this._compactVesselView.ClearContext(vesselCount);
                return;
            }

            this._compactVesselView.LoadContext(Api.CompactVesselViewApi(), vessel, this.SelectedTrayPosition0, this.SelectedCutoutPosition0, this.ScanDateTime.ToDateTime(), vesselCount, keepEditModeProperties);
        }


        /// <summary>
        /// Empties the old control's selected cutouts so its highlight disappears, then drops the
        /// reference; the positions then read -1.
        /// </summary>
        void ClearSelectedTrayControl()
        {
            if (selectedTrayControl != null && selectedTrayControl.SelectedCutouts != null)
            {
                selectedTrayControl.SelectedCutouts.Clear();
            }

            selectedTrayControl = null;
        }

        void ClearAllSelections()
        {
            // Clears SelectedContext on every tray control, not only the selected one.
            this._scanLayoutControl.TrayControls.ForEach(c => c.SelectedContext = null);
        }

        void UpdateLabels()
        {
            UpdateTrayControls();
            RedrawTrays();
        }

        void UpdateTrayControls()
        {
            if (_scan != null && _scan.ScanLayout.Trays != null)
            {
                // The cutout index must be captured before SelectedCutouts is cleared below,
                // because SelectedCutoutPosition0 is computed from that list.
                int cutoutPos = this.SelectedCutoutPosition0;
                this._scanLayoutControl.ScanLayout = _scan.ScanLayout;

                if (selectedTrayControl != null)
                {
                    selectedTrayControl.SelectedCutouts.Clear();

                    // The same cutout index is re-selected in the control's tray only if a vessel
                    // sits there; otherwise the control stays selected with no cutout.
                    if (VesselAtCutoutExists(selectedTrayControl, cutoutPos))
                    {
                        selectedTrayControl.SelectedCutouts.Add(selectedTrayControl.Tray.CutoutAt(cutoutPos));
                    }
                }
            }
            else
            {
                // Without a scan the trays are emptied and the selection is dropped entirely.
                this._scanLayoutControl.ScanLayout = null;
                if (selectedTrayControl != null)
                {
                    selectedTrayControl.SelectedCutouts.Clear();
                }

                selectedTrayControl = null;
            }
        }

        bool VesselAtCutoutExists(ScanTrayControl trayControl, int cutoutPosition)
        {
            // Returns false for a missing tray or cutout list, a negative index, an index past the
            // end, or an empty cutout; a cutoutPosition of -1 fails the third check.
            return trayControl.Tray != null
                && trayControl.Tray.Cutouts != null
                && cutoutPosition >= 0
                && trayControl.Tray.Cutouts.Count() > cutoutPosition
                && trayControl.Tray.Cutouts.ElementAt(cutoutPosition).Vessel != null;
        }

        private void scanLayoutControl_CutoutMouseDown(ScanTrayControl trayControl, ScanTrayControl.TrayControlMouseEventArgs e)
        {
            // The old selection is cleared first, so clicking an empty cutout leaves nothing
            // selected and the event below reports -1/-1.
            ClearSelectedTrayControl();

            if (e.Cutout != null && e.Cutout.Vessel != null)
            {
                this.selectedTrayControl = trayControl;

                if (selectedTrayControl == null) return;

                this.selectedTrayControl.SelectedCutouts.Add(e.Cutout);

                if (e.Button == MouseButtons.Right)
                {
                    this.RedrawTrays();
                    // A right-click on a vessel repaints the new selection, then opens the context
                    // menu at the click point converted from tray-control coordinates to screen
                    // coordinates.
                    this._trayPopupMenu.ShowPopup(_menuManager, this.selectedTrayControl.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
                }
            }

            OnSelectedVesselChanged(new SelectedVesselChangedEventArgs("", this.SelectedTrayPosition0, this.SelectedCutoutPosition0), false);

            // A double left-click (Clicks > 1) on a vessel opens the full vessel form after the
            // selection event has updated the compact view.
            if (e.Cutout != null && e.Cutout.Vessel != null && e.Button == MouseButtons.Left && e.Clicks > 1)
            {
                this.ShowVesselViewFormOfSelected();
            }

            RedrawTrays();
        }

        bool ValidToProcessMetrics()
        {
            // Polling also needs the main form's scan tree to contain any scans; any failed
            // condition makes UpdateMetrics stop the timer.
            return (this.IsDisposed == false)
                && Api != null
                && Api.SessionProcessesMetrics()
                && this.ScanDateTime != null
                        && MainForm.Current.ViewCompletedScansDateTreeHasAnyScans();
        }

        /// <summary>
        /// Runs on each timer tick: it re-fetches the current scan, stops polling when the fetch
        /// fails or the scan is invalid, recomputes whether to keep polling, and refreshes only the
        /// vessel view while keeping edit-mode state. Tray controls are not reassigned here.
        /// Unexpected exceptions are logged and swallowed so the timer keeps working.
        /// </summary>
        public void UpdateMetrics()
        {
            if (this.IsDisposed) return;

            try
            {
                if (!ValidToProcessMetrics())
                {
                    PollForMetrics = false;
                    return;
                }

                try
                {
                    this._scan = GetScan(this.ScanDateTime);
                }
                catch (System.Exception e)
                {
                    Solletra.SnTrace.WriteLine(e);
                    // A failed fetch leaves _scan null, which then fails IsValid and stops
                    // polling.
                    this._scan = null;
                }

                if (!IsValid(this._scan))
                {
                    PollForMetrics = false;
                    return;
                }

                PollForMetrics = ShouldPollForMetricsInScan;

                this.UpdateVesselView(true);
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
            }
        }

        bool ShouldPollForMetricsInScan
        {
            get
            {
                // Keeps polling while at least one imaged vessel lacks saved metrics and the
                // session processes metrics.
                return VesselStillProcessingMetricsCount() > 0 && Api != null && Api.SessionProcessesMetrics();
            }
        }

        void processingMetricsTimer_Tick(object sender, EventArgs e)
        {
            this.UpdateMetrics();
        }


        private void _VesselViewFormButton_Click(object sender, EventArgs e)
        {
            // Opens the form for whatever the compact view currently holds, without the selection
            // check in ShowVesselViewFormOfSelected.
            this._compactVesselView.ShowVesselViewForm();
        }



        #endregion Event Handlers

        #region Scan Date Tree

        /// <summary>
        /// Adds one node per year in ascending order, each flagged HasChildren so it shows an
        /// expand button and tagged with January 1 of that year. Setting Expanded raises
        /// BeforeExpand, which loads the children, so the latest year, month and day are opened in
        /// turn and the latest time leaf is selected. ScanTimeInfoProvider must be non-null.
        /// </summary>
        public void RefreshScanDates()
        {
            this._scanTreeList.ClearNodes();
            this._scanTreeList.BeginUnboundLoad();

            this.ScanTimeInfoProvider.AllScanYears().OrderBy(y => y).ToList().ForEach(y =>
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this._scanTreeList.AppendNode(new object[] { $"{y}" }, null);
                node.HasChildren = true;
                node.Tag = new DateTime(y, 1, 1);
            });
            this._scanTreeList.EndUnboundLoad();

            DevExpress.XtraTreeList.Nodes.TreeListNode yearNode = this._scanTreeList.Nodes.LastNode;
            // Each step stops early when a level has no children, leaving the tree partly
            // expanded.
            if (yearNode == null) return;
            yearNode.Expanded = true;
            DevExpress.XtraTreeList.Nodes.TreeListNode monthNode = yearNode.LastNode;
            if (monthNode == null) return;
            monthNode.Expanded = true;
            DevExpress.XtraTreeList.Nodes.TreeListNode dayNode = monthNode.LastNode;
            if (dayNode == null) return;
            dayNode.Expanded = true;
            if (dayNode.LastNode == null) return;
            dayNode.LastNode.Selected = true;
        }

        private void _scanTreeList_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            // Children are loaded only once per node and stay cached until RefreshScanDates
            // rebuilds the tree.
            if (e.Node.Nodes.Count > 0) return;

            // Levels are 0 year, 1 month, 2 day and 3 time; level 3 leaves never expand.
            switch (e.Node.Level)
            {
                case 0: //Loading months
                    LoadScanMonths(e.Node);
                    break;
                case 1: //Loading days
                    LoadScanDays(e.Node);
                    break;
                case 2: //Loading Times
                    LoadScanTimes(e.Node);
                    break;
                default:
                    break;
            }

        }

        private void LoadScanMonths(DevExpress.XtraTreeList.Nodes.TreeListNode yearNode)
        {
            // The tag holds January 1 of the year; only its Year part is used.
            DateTime scanYear = (DateTime)yearNode.Tag;


            this._scanTreeList.BeginUnboundLoad();
            this.ScanTimeInfoProvider.AllScanMonths(scanYear.Year).OrderBy(m => m).ToList().ForEach(m =>
            {
                DateTime scanMonth = new DateTime(scanYear.Year, m, 1);
                // Month names use the invariant culture, so they stay in English whatever the
                // user's locale.
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this._scanTreeList.AppendNode(new object[] { scanMonth.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture) }, yearNode);
                node.HasChildren = true;
                node.Tag = scanMonth;
            });
            this._scanTreeList.EndUnboundLoad();


        }

        private void LoadScanDays(DevExpress.XtraTreeList.Nodes.TreeListNode monthNode)
        {
            DateTime scanMonth = (DateTime)monthNode.Tag;


            this._scanTreeList.BeginUnboundLoad();
            this.ScanTimeInfoProvider.AllScanDays(scanMonth.Year,scanMonth.Month).OrderBy(d => d).ToList().ForEach(d =>
            {
                DateTime scanDay = new DateTime(scanMonth.Year, scanMonth.Month, d);
                // Gives a two-digit day followed by the abbreviated weekday in invariant culture,
                // such as "05 (Mon)".
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this._scanTreeList.AppendNode(new object[] { scanDay.ToString("dd (ddd)", System.Globalization.CultureInfo.InvariantCulture) }, monthNode);
                node.HasChildren = true;
                node.Tag = scanDay;
            });
            this._scanTreeList.EndUnboundLoad();
        }

        private void LoadScanTimes(DevExpress.XtraTreeList.Nodes.TreeListNode dayNode)
        {
            DateTime scanDay = (DateTime)dayNode.Tag;

            this._scanTreeList.BeginUnboundLoad();
            this.ScanTimeInfoProvider.AllScanTimes(scanDay.Year, scanDay.Month,scanDay.Day).OrderBy(t => t).ToList().ForEach(t =>
            {
                // Time leaves keep HasChildren false, which makes them the only focusable nodes;
                // the tag holds the full scan DateTime while the text uses the current culture's
                // short time format.
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this._scanTreeList.AppendNode(new object[] { t.ToShortTimeString() }, dayNode);
                node.Tag = t;
            });
            this._scanTreeList.EndUnboundLoad();
        }

        private void _scanTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Only time leaves load scans; the invalidate repaints every node so the sibling and
            // ancestor colors follow the new selection.
            if (e.Node.Level != 3) return;
            this._scanTreeList.Invalidate();
            //NOTE:  I update the background color in the _scanTreeList_CustomDrawNodeCell event handler

            Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt = Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime.Create((DateTime?)e.Node.Tag);
            LoadScan(sdt);
        }

        private void _scanTreeList_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            // Year, month and day nodes refuse focus, so focus and the scan load apply only to
            // time leaves.
            e.CanFocus = !e.Node.HasChildren;
        }

        private void _scanLayoutControl_Resize(object sender, EventArgs e)
        {
            // Keeps the scan group's width equal to the tray control's; the equality check stops a
            // repeated resize and refresh cycle.
            if (_scanLayoutControlGroup.Width == _scanLayoutControl.Width) return;
            _scanLayoutControlGroup.Width = _scanLayoutControl.Width;
            _layoutControl.Refresh();
        }

        #endregion Scan Date Tree


        private void _scanTreeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Foreground rules: a focused node is white; expanded ancestors of the selected scan
            // use the active color; every other node is gray.
            e.Appearance.Options.UseBackColor = true;
            e.Appearance.Options.UseForeColor = true;
            e.Appearance.BackColor = this.GetScanNodeBackColor(e.Node);
            if (e.Node.Focused)
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }
            else if (!e.Node.HasChildren)
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            }
            else if (e.Node.Expanded)
            {
                if (IsParentToSelectedScan(e.Node))
                {
                    e.Appearance.ForeColor = Solletra.Win.SolletraWinConstants.ActiveColor;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
                }
            }
            else
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            }

        }

        private void _scanTreeList_CustomDrawNodeIndent(object sender, DevExpress.XtraTreeList.CustomDrawNodeIndentEventArgs e)
        {
            e.Appearance.Options.UseBackColor = true;
            e.Appearance.BackColor = this.GetScanNodeBackColor(e.Node);
        }

        System.Drawing.Color GetScanNodeBackColor(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // A focused node gets the active color. Siblings of the selected scan and expanded
            // ancestors of it get the darker shade. Every other node gets the shade the tree uses
            // for its empty area.
            if (node.Focused)
            {
                return Solletra.Win.SolletraWinConstants.ActiveColor;
            }
            else if (!node.HasChildren)
            {
                if (IsSiblingToSelectedScan(node))
                {
                    return System.Drawing.Color.FromArgb(43, 46, 48);
                }
                else
                {
                    return System.Drawing.Color.FromArgb(60, 66, 69);
                }
            }
            else if (node.Expanded)
            {
                if (IsParentToSelectedScan(node))
                {
                    return System.Drawing.Color.FromArgb(43, 46, 48);
                }
                else
                {
                    return System.Drawing.Color.FromArgb(60, 66, 69);
                }
            }
            else
            {
                return System.Drawing.Color.FromArgb(60, 66, 69);
            }
        }

        Boolean IsSiblingToSelectedScan(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // The selected node counts as its own sibling, since it shares its own parent.
            if (this._scanTreeList.Selection.Count == 0) return false;
            return this._scanTreeList.Selection[0].ParentNode == node.ParentNode;
        }

        Boolean IsParentToSelectedScan(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (this._scanTreeList.Selection.Count == 0) return false;

            // Walks up from the first selected node's parent, so a node is never counted as its
            // own parent.
            for (DevExpress.XtraTreeList.Nodes.TreeListNode parent = this._scanTreeList.Selection[0].ParentNode; parent != null; parent = parent.ParentNode)
            {
                if (parent == node) return true;
            }

            return false;
        }

        private delegate void RedrawTraysDelegate();
    }
}
