using DevExpress.LookAndFeel;
using DevExpress.Utils;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Win.Controls.Main.Scheduling;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    /// <inheritdoc />
    public partial class ScheduleView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private ToolTipController _toolTipController;
        private NavigationFrame _modeFrame;
        private LayoutControlItem _modeLayoutControlItem;
        private SimpleButton _undoScheduleChangesSimpleButton;
        private SimpleButton _saveScheduleChangesSimpleButton;
        private LayoutControlItem _saveScheduleChangesLayoutControlItem;
        private LayoutControlItem _undoScheduleChangesLayoutControlItem;
        private NavigationFrame _timelineFrame;
        private LayoutControlGroup _actionsLayoutControlGroup;
        private LayoutControlItem _timelineLayoutControlItem;
        private DrawerControl _drawerControl;
        private LayoutControlItem _drawerLayoutControlItem;
        private LayoutControlGroup _drawerLayoutControlGroup;
        private SimpleLabelItem _frontSimpleLabelItem;
        private SimpleButton _addVesselSimpleButton;
        private LayoutControlItem _addVesselLayoutControlItem;
        private SimpleButton _editVesselSimpleButton;
        private LayoutControlItem _editVesselLayoutControlItem;
        private SimpleButton _removeVesselSimpleButton;
        private LayoutControlItem _removeVesselLayoutControlItem;
        private SimpleButton _refreshSimpleButton;
        private LayoutControlItem _refreshLayoutControlItem;
        private PanelControl _vesselRefreshLinePanelControl;
        private LayoutControlItem _vesselRefreshLineLayoutControlItem;

        private LayoutControlGroup _propertiesHeaderLayoutControlGroup;
        private SimpleLabelItem _vesselNameSimpleLabelItem;
        private SimpleLabelItem _currentTimeSimpleLabelItem;
        private PanelControl _verticalLinePanelControl;
        private LayoutControlItem _verticalLineLayoutControlItem;
        private PanelControl _horizontalLinePanelControl;
        private LayoutControlItem _horizontalLineLayoutControlItem;
        private LayoutControlGroup _timelineLayoutControlGroup;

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
            DevExpress.XtraLayout.ColumnDefinition columnDefinition9 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition10 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition11 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition12 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition13 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition14 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition15 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition16 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new SnLayoutControl();
            this._horizontalLinePanelControl = new DevExpress.XtraEditors.PanelControl();
            this._verticalLinePanelControl = new DevExpress.XtraEditors.PanelControl();
            this._vesselRefreshLinePanelControl = new DevExpress.XtraEditors.PanelControl();
            this._refreshSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._removeVesselSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._editVesselSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._addVesselSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._drawerControl = new Solletra.IncuCyte.Win.Controls.Main.Scheduling.DrawerControl();
            this._timelineFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this._undoScheduleChangesSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._saveScheduleChangesSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._modeFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._modeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._actionsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._refreshLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._removeVesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._editVesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._addVesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselRefreshLineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._drawerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._drawerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._frontSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._propertiesHeaderLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._currentTimeSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._vesselNameSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._verticalLineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._horizontalLineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._timelineLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._timelineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._undoScheduleChangesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._saveScheduleChangesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._horizontalLinePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLinePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselRefreshLinePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._modeFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._modeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._refreshLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._removeVesselLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._editVesselLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addVesselLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselRefreshLineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._frontSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._propertiesHeaderLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentTimeSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNameSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._horizontalLineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._undoScheduleChangesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveScheduleChangesLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(ScheduleViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._horizontalLinePanelControl);
            this._layoutControl.Controls.Add(this._verticalLinePanelControl);
            this._layoutControl.Controls.Add(this._vesselRefreshLinePanelControl);
            this._layoutControl.Controls.Add(this._refreshSimpleButton);
            this._layoutControl.Controls.Add(this._removeVesselSimpleButton);
            this._layoutControl.Controls.Add(this._editVesselSimpleButton);
            this._layoutControl.Controls.Add(this._addVesselSimpleButton);
            this._layoutControl.Controls.Add(this._drawerControl);
            this._layoutControl.Controls.Add(this._timelineFrame);
            this._layoutControl.Controls.Add(this._undoScheduleChangesSimpleButton);
            this._layoutControl.Controls.Add(this._saveScheduleChangesSimpleButton);
            this._layoutControl.Controls.Add(this._modeFrame);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2321, 463, 463, 476);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1013, 641);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _horizontalLinePanelControl
            // 
            this._horizontalLinePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._horizontalLinePanelControl.Location = new System.Drawing.Point(0, 114);
            this._horizontalLinePanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._horizontalLinePanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._horizontalLinePanelControl.Name = "_horizontalLinePanelControl";
            this._horizontalLinePanelControl.Size = new System.Drawing.Size(1013, 1);
            this._horizontalLinePanelControl.TabIndex = 35;
            // 
            // _verticalLinePanelControl
            // 
            this._verticalLinePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._verticalLinePanelControl.Location = new System.Drawing.Point(334, 80);
            this._verticalLinePanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._verticalLinePanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._verticalLinePanelControl.Name = "_verticalLinePanelControl";
            this._verticalLinePanelControl.Size = new System.Drawing.Size(1, 561);
            this._verticalLinePanelControl.TabIndex = 34;
            // 
            // _vesselRefreshLinePanelControl
            // 
            this._vesselRefreshLinePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._vesselRefreshLinePanelControl.Location = new System.Drawing.Point(108, 85);
            this._vesselRefreshLinePanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._vesselRefreshLinePanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._vesselRefreshLinePanelControl.Name = "_vesselRefreshLinePanelControl";
            this._vesselRefreshLinePanelControl.Size = new System.Drawing.Size(1, 24);
            this._vesselRefreshLinePanelControl.TabIndex = 32;
            // 
            // _refreshSimpleButton
            // 
            this._refreshSimpleButton.AllowFocus = false;
            this._refreshSimpleButton.AutoWidthInLayoutControl = true;
            this._refreshSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._refreshSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._refreshSimpleButton.Location = new System.Drawing.Point(111, 82);
            this._refreshSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._refreshSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._refreshSimpleButton.Name = "_refreshSimpleButton";
            this._refreshSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._refreshSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._refreshSimpleButton.TabIndex = 30;
            // 
            // _removeVesselSimpleButton
            // 
            this._removeVesselSimpleButton.AllowFocus = false;
            this._removeVesselSimpleButton.AutoWidthInLayoutControl = true;
            this._removeVesselSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._removeVesselSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._removeVesselSimpleButton.Location = new System.Drawing.Point(74, 82);
            this._removeVesselSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._removeVesselSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._removeVesselSimpleButton.Name = "_removeVesselSimpleButton";
            this._removeVesselSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._removeVesselSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._removeVesselSimpleButton.TabIndex = 29;
            // 
            // _editVesselSimpleButton
            // 
            this._editVesselSimpleButton.AllowFocus = false;
            this._editVesselSimpleButton.AutoWidthInLayoutControl = true;
            this._editVesselSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._editVesselSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.edit_24x24;
            this._editVesselSimpleButton.Location = new System.Drawing.Point(38, 82);
            this._editVesselSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._editVesselSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._editVesselSimpleButton.Name = "_editVesselSimpleButton";
            this._editVesselSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._editVesselSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._editVesselSimpleButton.TabIndex = 28;
            // 
            // _addVesselSimpleButton
            // 
            this._addVesselSimpleButton.AllowFocus = false;
            this._addVesselSimpleButton.AutoWidthInLayoutControl = true;
            this._addVesselSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._addVesselSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_24x24;
            this._addVesselSimpleButton.Location = new System.Drawing.Point(2, 82);
            this._addVesselSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._addVesselSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._addVesselSimpleButton.Name = "_addVesselSimpleButton";
            this._addVesselSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._addVesselSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._addVesselSimpleButton.TabIndex = 22;
            // 
            // _drawerControl
            // 
            this._drawerControl.AllowEmptySelection = true;
            this._drawerControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._drawerControl.Appearance.Options.UseBackColor = true;
            this._drawerControl.EmptyTraySelectionOnly = false;
            this._drawerControl.IsSelectedContextDirty = false;
            this._drawerControl.Location = new System.Drawing.Point(7, 122);
            this._drawerControl.Name = "_drawerControl";
            this._drawerControl.SchedulingItems = null;
            this._drawerControl.SelectedTrayLocation = null;
            this._drawerControl.Size = new System.Drawing.Size(320, 495);
            this._drawerControl.TabIndex = 9;
            this._drawerControl.UpcomingScanManager = null;
            // 
            // _timelineFrame
            // 
            this._timelineFrame.Location = new System.Drawing.Point(4, 4);
            this._timelineFrame.Name = "_timelineFrame";
            this._timelineFrame.SelectedPage = null;
            this._timelineFrame.Size = new System.Drawing.Size(969, 72);
            this._timelineFrame.TabIndex = 8;
            // 
            // _undoScheduleChangesSimpleButton
            // 
            this._undoScheduleChangesSimpleButton.AllowFocus = false;
            this._undoScheduleChangesSimpleButton.AutoWidthInLayoutControl = true;
            this._undoScheduleChangesSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._undoScheduleChangesSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.delete_24x24;
            this._undoScheduleChangesSimpleButton.Location = new System.Drawing.Point(979, 45);
            this._undoScheduleChangesSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._undoScheduleChangesSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._undoScheduleChangesSimpleButton.Name = "_undoScheduleChangesSimpleButton";
            this._undoScheduleChangesSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._undoScheduleChangesSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._undoScheduleChangesSimpleButton.TabIndex = 7;
            // 
            // _saveScheduleChangesSimpleButton
            // 
            this._saveScheduleChangesSimpleButton.AllowFocus = false;
            this._saveScheduleChangesSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._saveScheduleChangesSimpleButton.Appearance.Options.UseForeColor = true;
            this._saveScheduleChangesSimpleButton.AutoWidthInLayoutControl = true;
            this._saveScheduleChangesSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._saveScheduleChangesSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Save_24x24;
            this._saveScheduleChangesSimpleButton.Location = new System.Drawing.Point(979, 5);
            this._saveScheduleChangesSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._saveScheduleChangesSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._saveScheduleChangesSimpleButton.Name = "_saveScheduleChangesSimpleButton";
            this._saveScheduleChangesSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._saveScheduleChangesSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._saveScheduleChangesSimpleButton.TabIndex = 6;
            // 
            // _modeFrame
            // 
            this._modeFrame.Location = new System.Drawing.Point(335, 115);
            this._modeFrame.Name = "_modeFrame";
            this._modeFrame.SelectedPage = null;
            this._modeFrame.Size = new System.Drawing.Size(678, 526);
            this._modeFrame.TabIndex = 5;
            this._modeFrame.TransitionAnimationProperties.FrameInterval = 5000;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._modeLayoutControlItem,
            this._actionsLayoutControlGroup,
            this._drawerLayoutControlGroup,
            this._propertiesHeaderLayoutControlGroup,
            this._verticalLineLayoutControlItem,
            this._horizontalLineLayoutControlItem,
            this._timelineLayoutControlGroup});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition9.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition9.Width = 33D;
            columnDefinition10.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition10.Width = 1D;
            columnDefinition11.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition11.Width = 67D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition9,
            columnDefinition10,
            columnDefinition11});
            rowDefinition1.Height = 80D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 34D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 1D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 100D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1013, 641);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _modeLayoutControlItem
            // 
            this._modeLayoutControlItem.Control = this._modeFrame;
            this._modeLayoutControlItem.Location = new System.Drawing.Point(335, 115);
            this._modeLayoutControlItem.Name = "_modeLayoutControlItem";
            this._modeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._modeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._modeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._modeLayoutControlItem.Size = new System.Drawing.Size(678, 526);
            this._modeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._modeLayoutControlItem.TextVisible = false;
            // 
            // _actionsLayoutControlGroup
            // 
            this._actionsLayoutControlGroup.GroupBordersVisible = false;
            this._actionsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._refreshLayoutControlItem,
            this._removeVesselLayoutControlItem,
            this._editVesselLayoutControlItem,
            this._addVesselLayoutControlItem,
            this._vesselRefreshLineLayoutControlItem});
            this._actionsLayoutControlGroup.Location = new System.Drawing.Point(0, 80);
            this._actionsLayoutControlGroup.Name = "_actionsLayoutControlGroup";
            this._actionsLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._actionsLayoutControlGroup.Size = new System.Drawing.Size(334, 34);
            // 
            // _refreshLayoutControlItem
            // 
            this._refreshLayoutControlItem.Control = this._refreshSimpleButton;
            this._refreshLayoutControlItem.Location = new System.Drawing.Point(109, 0);
            this._refreshLayoutControlItem.Name = "_refreshLayoutControlItem";
            this._refreshLayoutControlItem.Size = new System.Drawing.Size(225, 34);
            this._refreshLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._refreshLayoutControlItem.TextVisible = false;
            // 
            // _removeVesselLayoutControlItem
            // 
            this._removeVesselLayoutControlItem.Control = this._removeVesselSimpleButton;
            this._removeVesselLayoutControlItem.Location = new System.Drawing.Point(72, 0);
            this._removeVesselLayoutControlItem.Name = "_removeVesselLayoutControlItem";
            this._removeVesselLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._removeVesselLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._removeVesselLayoutControlItem.TextVisible = false;
            // 
            // _editVesselLayoutControlItem
            // 
            this._editVesselLayoutControlItem.Control = this._editVesselSimpleButton;
            this._editVesselLayoutControlItem.Location = new System.Drawing.Point(36, 0);
            this._editVesselLayoutControlItem.Name = "_editVesselLayoutControlItem";
            this._editVesselLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._editVesselLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._editVesselLayoutControlItem.TextVisible = false;
            // 
            // _addVesselLayoutControlItem
            // 
            this._addVesselLayoutControlItem.Control = this._addVesselSimpleButton;
            this._addVesselLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._addVesselLayoutControlItem.Name = "_addVesselLayoutControlItem";
            this._addVesselLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._addVesselLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._addVesselLayoutControlItem.TextVisible = false;
            // 
            // _vesselRefreshLineLayoutControlItem
            // 
            this._vesselRefreshLineLayoutControlItem.Control = this._vesselRefreshLinePanelControl;
            this._vesselRefreshLineLayoutControlItem.Location = new System.Drawing.Point(108, 0);
            this._vesselRefreshLineLayoutControlItem.MaxSize = new System.Drawing.Size(1, 0);
            this._vesselRefreshLineLayoutControlItem.MinSize = new System.Drawing.Size(1, 11);
            this._vesselRefreshLineLayoutControlItem.Name = "_vesselRefreshLineLayoutControlItem";
            this._vesselRefreshLineLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._vesselRefreshLineLayoutControlItem.Size = new System.Drawing.Size(1, 34);
            this._vesselRefreshLineLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._vesselRefreshLineLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this._vesselRefreshLineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._vesselRefreshLineLayoutControlItem.TextVisible = false;
            // 
            // _drawerLayoutControlGroup
            // 
            this._drawerLayoutControlGroup.GroupBordersVisible = false;
            this._drawerLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._drawerLayoutControlItem,
            this._frontSimpleLabelItem});
            this._drawerLayoutControlGroup.Location = new System.Drawing.Point(0, 115);
            this._drawerLayoutControlGroup.Name = "_drawerLayoutControlGroup";
            this._drawerLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 3;
            this._drawerLayoutControlGroup.Size = new System.Drawing.Size(334, 526);
            // 
            // _drawerLayoutControlItem
            // 
            this._drawerLayoutControlItem.Control = this._drawerControl;
            this._drawerLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._drawerLayoutControlItem.Name = "_drawerLayoutControlItem";
            this._drawerLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._drawerLayoutControlItem.Size = new System.Drawing.Size(334, 504);
            this._drawerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
            this._drawerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._drawerLayoutControlItem.TextVisible = false;
            // 
            // _frontSimpleLabelItem
            // 
            this._frontSimpleLabelItem.AllowHotTrack = false;
            this._frontSimpleLabelItem.Location = new System.Drawing.Point(0, 504);
            this._frontSimpleLabelItem.Name = "_frontSimpleLabelItem";
            this._frontSimpleLabelItem.Size = new System.Drawing.Size(334, 22);
            this._frontSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this._frontSimpleLabelItem.Text = "Front of Instrument";
            this._frontSimpleLabelItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // _propertiesHeaderLayoutControlGroup
            // 
            this._propertiesHeaderLayoutControlGroup.GroupBordersVisible = false;
            this._propertiesHeaderLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._currentTimeSimpleLabelItem,
            this._vesselNameSimpleLabelItem});
            this._propertiesHeaderLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._propertiesHeaderLayoutControlGroup.Location = new System.Drawing.Point(335, 80);
            this._propertiesHeaderLayoutControlGroup.Name = "_propertiesHeaderLayoutControlGroup";
            columnDefinition12.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition12.Width = 90D;
            columnDefinition13.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition13.Width = 10D;
            columnDefinition14.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition14.Width = 100D;
            this._propertiesHeaderLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition12,
            columnDefinition13,
            columnDefinition14});
            rowDefinition5.Height = 100D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            this._propertiesHeaderLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition5});
            this._propertiesHeaderLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            this._propertiesHeaderLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._propertiesHeaderLayoutControlGroup.Size = new System.Drawing.Size(678, 34);
            // 
            // _currentTimeSimpleLabelItem
            // 
            this._currentTimeSimpleLabelItem.AllowHotTrack = false;
            this._currentTimeSimpleLabelItem.Location = new System.Drawing.Point(578, 0);
            this._currentTimeSimpleLabelItem.Name = "_currentTimeSimpleLabelItem";
            this._currentTimeSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._currentTimeSimpleLabelItem.Size = new System.Drawing.Size(100, 34);
            this._currentTimeSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 5, 0, 0);
            this._currentTimeSimpleLabelItem.Text = "12:00 AM";
            this._currentTimeSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._currentTimeSimpleLabelItem.TextSize = new System.Drawing.Size(46, 13);
            // 
            // _vesselNameSimpleLabelItem
            // 
            this._vesselNameSimpleLabelItem.AllowHotTrack = false;
            this._vesselNameSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._vesselNameSimpleLabelItem.MaxSize = new System.Drawing.Size(520, 17);
            this._vesselNameSimpleLabelItem.MinSize = new System.Drawing.Size(71, 17);
            this._vesselNameSimpleLabelItem.Name = "_vesselNameSimpleLabelItem";
            this._vesselNameSimpleLabelItem.Size = new System.Drawing.Size(520, 34);
            this._vesselNameSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._vesselNameSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this._vesselNameSimpleLabelItem.Text = "{set in code}";
            this._vesselNameSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._vesselNameSimpleLabelItem.TextSize = new System.Drawing.Size(62, 13);
            // 
            // _verticalLineLayoutControlItem
            // 
            this._verticalLineLayoutControlItem.Control = this._verticalLinePanelControl;
            this._verticalLineLayoutControlItem.Location = new System.Drawing.Point(334, 80);
            this._verticalLineLayoutControlItem.Name = "_verticalLineLayoutControlItem";
            this._verticalLineLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._verticalLineLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._verticalLineLayoutControlItem.OptionsTableLayoutItem.RowSpan = 3;
            this._verticalLineLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._verticalLineLayoutControlItem.Size = new System.Drawing.Size(1, 561);
            this._verticalLineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._verticalLineLayoutControlItem.TextVisible = false;
            // 
            // _horizontalLineLayoutControlItem
            // 
            this._horizontalLineLayoutControlItem.Control = this._horizontalLinePanelControl;
            this._horizontalLineLayoutControlItem.Location = new System.Drawing.Point(0, 114);
            this._horizontalLineLayoutControlItem.Name = "_horizontalLineLayoutControlItem";
            this._horizontalLineLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._horizontalLineLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._horizontalLineLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._horizontalLineLayoutControlItem.Size = new System.Drawing.Size(1013, 1);
            this._horizontalLineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._horizontalLineLayoutControlItem.TextVisible = false;
            // 
            // _timelineLayoutControlGroup
            // 
            this._timelineLayoutControlGroup.GroupBordersVisible = false;
            this._timelineLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._timelineLayoutControlItem,
            this._undoScheduleChangesLayoutControlItem,
            this._saveScheduleChangesLayoutControlItem});
            this._timelineLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._timelineLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._timelineLayoutControlGroup.Name = "_timelineLayoutControlGroup";
            columnDefinition15.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition15.Width = 100D;
            columnDefinition16.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition16.Width = 36D;
            this._timelineLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition15,
            columnDefinition16});
            rowDefinition6.Height = 50D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition7.Height = 50D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Percent;
            this._timelineLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition6,
            rowDefinition7});
            this._timelineLayoutControlGroup.OptionsTableLayoutItem.ColumnSpan = 3;
            this._timelineLayoutControlGroup.Size = new System.Drawing.Size(1013, 80);
            // 
            // _timelineLayoutControlItem
            // 
            this._timelineLayoutControlItem.Control = this._timelineFrame;
            this._timelineLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._timelineLayoutControlItem.Name = "_timelineLayoutControlItem";
            this._timelineLayoutControlItem.OptionsTableLayoutItem.RowSpan = 2;
            this._timelineLayoutControlItem.Size = new System.Drawing.Size(977, 80);
            this._timelineLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._timelineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._timelineLayoutControlItem.TextVisible = false;
            // 
            // _undoScheduleChangesLayoutControlItem
            // 
            this._undoScheduleChangesLayoutControlItem.Control = this._undoScheduleChangesSimpleButton;
            this._undoScheduleChangesLayoutControlItem.Location = new System.Drawing.Point(977, 40);
            this._undoScheduleChangesLayoutControlItem.Name = "_undoScheduleChangesLayoutControlItem";
            this._undoScheduleChangesLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._undoScheduleChangesLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._undoScheduleChangesLayoutControlItem.Size = new System.Drawing.Size(36, 40);
            this._undoScheduleChangesLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 3);
            this._undoScheduleChangesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._undoScheduleChangesLayoutControlItem.TextVisible = false;
            // 
            // _saveScheduleChangesLayoutControlItem
            // 
            this._saveScheduleChangesLayoutControlItem.Control = this._saveScheduleChangesSimpleButton;
            this._saveScheduleChangesLayoutControlItem.Location = new System.Drawing.Point(977, 0);
            this._saveScheduleChangesLayoutControlItem.Name = "_saveScheduleChangesLayoutControlItem";
            this._saveScheduleChangesLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._saveScheduleChangesLayoutControlItem.Size = new System.Drawing.Size(36, 40);
            this._saveScheduleChangesLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 3);
            this._saveScheduleChangesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._saveScheduleChangesLayoutControlItem.TextVisible = false;
            // 
            // _toolTipController
            // 
            this._toolTipController.AllowHtmlText = true;
            this._toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // ScheduleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "ScheduleView";
            this.Size = new System.Drawing.Size(1013, 641);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._horizontalLinePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLinePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselRefreshLinePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._modeFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._modeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._refreshLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._removeVesselLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._editVesselLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addVesselLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselRefreshLineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drawerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._frontSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._propertiesHeaderLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentTimeSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNameSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._horizontalLineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._undoScheduleChangesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveScheduleChangesLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
