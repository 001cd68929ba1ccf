using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public partial class VesselSchedulingView
    {
        #region MVVM - Controls
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        #endregion

        #region Methods - Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Methods - Initialization
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            var columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            var rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._resetTimelineSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._moveNextSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._movePreviousSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._createGroupSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._dividerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._gridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._dividerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hintSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._actionsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._createGroupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._movePreviousLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._moveNextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._resetTimelineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._moveBeforeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveAfterBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveToNewScanGroupBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveToPrevScanGroupBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._moveToNextScanGroupBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dividerPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dividerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hintSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createGroupLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._movePreviousLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._moveNextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetTimelineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.VesselSchedulingViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._resetTimelineSimpleButton);
            this._layoutControl.Controls.Add(this._moveNextSimpleButton);
            this._layoutControl.Controls.Add(this._movePreviousSimpleButton);
            this._layoutControl.Controls.Add(this._createGroupSimpleButton);
            this._layoutControl.Controls.Add(this._dividerPanelControl);
            this._layoutControl.Controls.Add(this._gridControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(861, 164, 514, 396);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(950, 500);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _resetTimelineSimpleButton
            // 
            this._resetTimelineSimpleButton.AutoWidthInLayoutControl = true;
            this._resetTimelineSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._resetTimelineSimpleButton.Location = new System.Drawing.Point(120, 12);
            this._resetTimelineSimpleButton.Name = "_resetTimelineSimpleButton";
            this._resetTimelineSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._resetTimelineSimpleButton.TabIndex = 10;
            // 
            // _moveNextSimpleButton
            // 
            this._moveNextSimpleButton.AutoWidthInLayoutControl = true;
            this._moveNextSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.MoveDown_24x24;
            this._moveNextSimpleButton.Location = new System.Drawing.Point(84, 12);
            this._moveNextSimpleButton.Name = "_moveNextSimpleButton";
            this._moveNextSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._moveNextSimpleButton.TabIndex = 9;
            // 
            // _movePreviousSimpleButton
            // 
            this._movePreviousSimpleButton.AutoWidthInLayoutControl = true;
            this._movePreviousSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.MoveUp_24x24;
            this._movePreviousSimpleButton.Location = new System.Drawing.Point(48, 12);
            this._movePreviousSimpleButton.Name = "_movePreviousSimpleButton";
            this._movePreviousSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._movePreviousSimpleButton.TabIndex = 8;
            // 
            // _createGroupSimpleButton
            // 
            this._createGroupSimpleButton.AutoWidthInLayoutControl = true;
            this._createGroupSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_24x24;
            this._createGroupSimpleButton.Location = new System.Drawing.Point(12, 12);
            this._createGroupSimpleButton.Name = "_createGroupSimpleButton";
            this._createGroupSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._createGroupSimpleButton.TabIndex = 7;
            // 
            // _dividerPanelControl
            // 
            this._dividerPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._dividerPanelControl.Appearance.Options.UseBackColor = true;
            this._dividerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._dividerPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._dividerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._dividerPanelControl.Location = new System.Drawing.Point(10, 454);
            this._dividerPanelControl.Name = "_dividerPanelControl";
            this._dividerPanelControl.Size = new System.Drawing.Size(930, 1);
            this._dividerPanelControl.TabIndex = 6;
            // 
            // _gridControl
            // 
            this._gridControl.Location = new System.Drawing.Point(12, 51);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.Size = new System.Drawing.Size(926, 375);
            this._gridControl.TabIndex = 5;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this._gridView.Appearance.Empty.Options.UseBackColor = true;
            this._gridView.ActiveFilterEnabled = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this._gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowColumnResizing = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsCustomization.AllowSort = false;
            this._gridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.RowHeight = 30;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._gridLayoutControlItem,
            this._dividerLayoutControlItem,
            this._hintSimpleLabelItem,
            this._actionsLayoutControlGroup});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 34D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 16D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 16D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 30D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(950, 500);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _gridLayoutControlItem
            // 
            this._gridLayoutControlItem.Control = this._gridControl;
            this._gridLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this._gridLayoutControlItem.Name = "_gridLayoutControlItem";
            this._gridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._gridLayoutControlItem.Size = new System.Drawing.Size(930, 384);
            this._gridLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this._gridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gridLayoutControlItem.TextVisible = false;
            // 
            // _dividerLayoutControlItem
            // 
            this._dividerLayoutControlItem.Control = this._dividerPanelControl;
            this._dividerLayoutControlItem.Location = new System.Drawing.Point(0, 434);
            this._dividerLayoutControlItem.MaxSize = new System.Drawing.Size(0, 16);
            this._dividerLayoutControlItem.MinSize = new System.Drawing.Size(1, 16);
            this._dividerLayoutControlItem.Name = "_dividerLayoutControlItem";
            this._dividerLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._dividerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._dividerLayoutControlItem.Size = new System.Drawing.Size(930, 16);
            this._dividerLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._dividerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 5);
            this._dividerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._dividerLayoutControlItem.TextVisible = false;
            // 
            // _hintSimpleLabelItem
            // 
            this._hintSimpleLabelItem.AllowHotTrack = false;
            this._hintSimpleLabelItem.AllowHtmlStringInCaption = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F);
            this._hintSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._hintSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._hintSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._hintSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._hintSimpleLabelItem.Location = new System.Drawing.Point(0, 450);
            this._hintSimpleLabelItem.Name = "_hintSimpleLabelItem";
            this._hintSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 4;
            this._hintSimpleLabelItem.Size = new System.Drawing.Size(930, 30);
            this._hintSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this._hintSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._hintSimpleLabelItem.TextSize = new System.Drawing.Size(155, 16);
            // 
            // _actionsLayoutControlGroup
            // 
            this._actionsLayoutControlGroup.GroupBordersVisible = false;
            this._actionsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._createGroupLayoutControlItem,
            this._movePreviousLayoutControlItem,
            this._moveNextLayoutControlItem,
            this._resetTimelineLayoutControlItem});
            this._actionsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._actionsLayoutControlGroup.Name = "_actionsLayoutControlGroup";
            this._actionsLayoutControlGroup.Size = new System.Drawing.Size(930, 34);
            // 
            // _createGroupLayoutControlItem
            // 
            this._createGroupLayoutControlItem.Control = this._createGroupSimpleButton;
            this._createGroupLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._createGroupLayoutControlItem.Name = "_createGroupLayoutControlItem";
            this._createGroupLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._createGroupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._createGroupLayoutControlItem.TextVisible = false;
            // 
            // _movePreviousLayoutControlItem
            // 
            this._movePreviousLayoutControlItem.Control = this._movePreviousSimpleButton;
            this._movePreviousLayoutControlItem.Location = new System.Drawing.Point(36, 0);
            this._movePreviousLayoutControlItem.Name = "_movePreviousLayoutControlItem";
            this._movePreviousLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._movePreviousLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._movePreviousLayoutControlItem.TextVisible = false;
            // 
            // _moveNextLayoutControlItem
            // 
            this._moveNextLayoutControlItem.Control = this._moveNextSimpleButton;
            this._moveNextLayoutControlItem.Location = new System.Drawing.Point(72, 0);
            this._moveNextLayoutControlItem.Name = "_moveNextLayoutControlItem";
            this._moveNextLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._moveNextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._moveNextLayoutControlItem.TextVisible = false;
            // 
            // _resetTimelineLayoutControlItem
            // 
            this._resetTimelineLayoutControlItem.Control = this._resetTimelineSimpleButton;
            this._resetTimelineLayoutControlItem.Location = new System.Drawing.Point(108, 0);
            this._resetTimelineLayoutControlItem.Name = "_resetTimelineLayoutControlItem";
            this._resetTimelineLayoutControlItem.Size = new System.Drawing.Size(822, 34);
            this._resetTimelineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._resetTimelineLayoutControlItem.TextVisible = false;
            // 
            // _barManager
            // 
            this._barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Move", new System.Guid("13683020-0672-431b-8ff2-c4dbc4ce937a"))});
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._moveBeforeBarButtonItem,
            this._moveAfterBarButtonItem,
            this._moveToNewScanGroupBarButtonItem,
            this._moveToPrevScanGroupBarButtonItem,
            this._moveToNextScanGroupBarButtonItem});
            this._barManager.MaxItemId = 11;
            // 
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(950, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 500);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(950, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 500);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(950, 0);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 500);
            // 
            // _moveBeforeBarButtonItem
            // 
            this._moveBeforeBarButtonItem.Caption = "Move Before";
            this._moveBeforeBarButtonItem.CategoryGuid = new System.Guid("13683020-0672-431b-8ff2-c4dbc4ce937a");
            this._moveBeforeBarButtonItem.Id = 0;
            this._moveBeforeBarButtonItem.Name = "_moveBeforeBarButtonItem";
            // 
            // _moveAfterBarButtonItem            
            // 
            this._moveAfterBarButtonItem.Caption = "Move After";
            this._moveAfterBarButtonItem.CategoryGuid = new System.Guid("13683020-0672-431b-8ff2-c4dbc4ce937a");
            this._moveAfterBarButtonItem.Id = 1;
            this._moveAfterBarButtonItem.Name = "_moveAfterBarButtonItem";
            // 
            // _moveToNewScanGroupBarButtonItem            
            // 
            this._moveToNewScanGroupBarButtonItem.Caption = "Create New Scan Group";
            this._moveToNewScanGroupBarButtonItem.CategoryGuid = new System.Guid("13683020-0672-431b-8ff2-c4dbc4ce937a");
            this._moveToNewScanGroupBarButtonItem.Id = 6;
            this._moveToNewScanGroupBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.addflat_16x16;
            this._moveToNewScanGroupBarButtonItem.Name = "_moveToNewScanGroupBarButtonItem";
            // 
            // _moveToPrevScanGroupBarButtonItem
            // 
            this._moveToPrevScanGroupBarButtonItem.Caption = "Move to Previous Scan Group";
            this._moveToPrevScanGroupBarButtonItem.CategoryGuid = new System.Guid("13683020-0672-431b-8ff2-c4dbc4ce937a");
            this._moveToPrevScanGroupBarButtonItem.Id = 8;
            this._moveToPrevScanGroupBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.MoveUp_16x16;
            this._moveToPrevScanGroupBarButtonItem.Name = "_moveToPrevScanGroupBarButtonItem";
            // 
            // _moveToNextScanGroupBarButtonItem
            // 
            this._moveToNextScanGroupBarButtonItem.Caption = "Move to Next Scan Group";
            this._moveToNextScanGroupBarButtonItem.CategoryGuid = new System.Guid("13683020-0672-431b-8ff2-c4dbc4ce937a");
            this._moveToNextScanGroupBarButtonItem.Id = 9;
            this._moveToNextScanGroupBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.MoveDown_16x16;
            this._moveToNextScanGroupBarButtonItem.Name = "_moveToNextScanGroupBarButtonItem";
            // 
            // _popupMenu
            // 
            this._popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._moveToNewScanGroupBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveToPrevScanGroupBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveToNextScanGroupBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveBeforeBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._moveAfterBarButtonItem)});
            this._popupMenu.Manager = this._barManager;
            this._popupMenu.Name = "_popupMenu";
            // 
            // VesselSchedulingView
            //
            this.Controls.Add(this._layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VesselSchedulingView";
            this.Size = new System.Drawing.Size(950, 500);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dividerPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dividerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hintSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createGroupLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._movePreviousLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._moveNextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetTimelineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
