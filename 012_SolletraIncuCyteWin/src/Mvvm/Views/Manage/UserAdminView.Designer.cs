using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    partial class UserAdminView
    {
        private System.ComponentModel.IContainer components = null;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private GridControl _usersGrid;
        private GridView _usersGridView;
        private ChangeUserPasswordView _changeUserPasswordView;
        private UserPropertiesView _userPropertiesView;
        private SnLayoutControl _rightSideLayoutControl;
        private LayoutControlGroup _rightSideLayoutControlGroup;
        private LayoutControlItem _userPropertiesViewLayoutControlItem;
        private LayoutControlItem _changeUserPasswordViewLayoutControlItem;
        private LayoutControlItem _rightSideLayoutControlItem;
        private SnLayoutControl _leftSideLayoutControl;
        private LayoutControlGroup _leftSideLayoutControlGroup;
        private LayoutControlItem _leftSizeLayoutControlItem;
        private LayoutControlItem _usersGridLayoutControlItem;
        private SimpleButton _refreshSimpleButton;
        private SimpleButton _deleteSimpleButton;
        private SnCheckButton _createUserSimpleButton;
        private SnCheckButton _editUserSimpleButton;
        private SnLayoutControl _gridButtonsLayoutControl;
        private LayoutControlGroup _gridButtonsLayoutControlGroup;
        private LayoutControlItem _gridButtonsLayoutControlItem;
        private LayoutControlItem _createLayoutControlItem;
        private LayoutControlItem _deleteLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem _editLayoutControlItem;
        private LayoutControlItem _refreshLayoutControlItem;
        private LabelControl _changeUserPasswordLabelControl;
        private LabelControl _userPropertiesLabelControl;
        private LayoutControlItem _userPropertiesLayoutControlItem;
        private LayoutControlItem _changeUserPasswordLayoutControlItem;
        private PanelControl _div1PanelControl;
        private LayoutControlItem _div1LayoutControlItem;
        private PanelControl _div2PanelControl;
        private LayoutControlItem _div2LayoutControlItem;


        protected override void InitializeComponent()
        {
            _mvvmContext = new MVVMContext();
            _rootLayoutControl = new SnLayoutControl();
            _gridButtonsLayoutControl = new SnLayoutControl();
            _div2PanelControl = new PanelControl();
            _div1PanelControl = new PanelControl();
            _refreshSimpleButton = new SimpleButton();
            _editUserSimpleButton = new SnCheckButton();
            _createUserSimpleButton = new SnCheckButton();
            _deleteSimpleButton = new SimpleButton();
            _gridButtonsLayoutControlGroup = new LayoutControlGroup();
            emptySpaceItem1 = new EmptySpaceItem();
            _div1LayoutControlItem = new LayoutControlItem();
            _div2LayoutControlItem = new LayoutControlItem();
            _deleteLayoutControlItem = new LayoutControlItem();
            _createLayoutControlItem = new LayoutControlItem();
            _refreshLayoutControlItem = new LayoutControlItem();
            _editLayoutControlItem = new LayoutControlItem();
            _leftSideLayoutControl = new SnLayoutControl();
            _usersGrid = new GridControl();
            _usersGridView = new GridView();
            _leftSideLayoutControlGroup = new LayoutControlGroup();
            _usersGridLayoutControlItem = new LayoutControlItem();
            _rightSideLayoutControl = new SnLayoutControl();
            _changeUserPasswordLabelControl = new LabelControl();
            _userPropertiesLabelControl = new LabelControl();
            _userPropertiesView = new UserPropertiesView();
            _changeUserPasswordView = new ChangeUserPasswordView();
            _rightSideLayoutControlGroup = new LayoutControlGroup();
            _userPropertiesLayoutControlItem = new LayoutControlItem();
            _userPropertiesViewLayoutControlItem = new LayoutControlItem();
            _changeUserPasswordViewLayoutControlItem = new LayoutControlItem();
            _changeUserPasswordLayoutControlItem = new LayoutControlItem();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _rightSideLayoutControlItem = new LayoutControlItem();
            _leftSizeLayoutControlItem = new LayoutControlItem();
            _gridButtonsLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)_mvvmContext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControl).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_gridButtonsLayoutControl).BeginInit();
            _gridButtonsLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_div2PanelControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_div1PanelControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_gridButtonsLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_div1LayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_div2LayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_deleteLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_createLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_refreshLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_editLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_leftSideLayoutControl).BeginInit();
            _leftSideLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_usersGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_usersGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_leftSideLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_usersGridLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rightSideLayoutControl).BeginInit();
            _rightSideLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_rightSideLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_userPropertiesLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_userPropertiesViewLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_changeUserPasswordViewLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_changeUserPasswordLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rightSideLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_leftSizeLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_gridButtonsLayoutControlItem).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(UserAdminViewModel);
            // 
            // _rootLayoutControl
            // 
            _rootLayoutControl.Controls.Add(_gridButtonsLayoutControl);
            _rootLayoutControl.Controls.Add(_leftSideLayoutControl);
            _rootLayoutControl.Controls.Add(_rightSideLayoutControl);
            _rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControl.Margin = new Padding(0);
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(640, 379, 608, 481);
            _rootLayoutControl.Root = _rootLayoutControlGroup;
            _rootLayoutControl.Size = new System.Drawing.Size(1280, 720);
            _rootLayoutControl.TabIndex = 0;
            _rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _gridButtonsLayoutControl
            // 
            _gridButtonsLayoutControl.BackColor = System.Drawing.Color.FromArgb(60, 66, 69);
            _gridButtonsLayoutControl.Controls.Add(_div2PanelControl);
            _gridButtonsLayoutControl.Controls.Add(_div1PanelControl);
            _gridButtonsLayoutControl.Controls.Add(_refreshSimpleButton);
            _gridButtonsLayoutControl.Controls.Add(_editUserSimpleButton);
            _gridButtonsLayoutControl.Controls.Add(_createUserSimpleButton);
            _gridButtonsLayoutControl.Controls.Add(_deleteSimpleButton);
            _gridButtonsLayoutControl.Location = new System.Drawing.Point(0, 0);
            _gridButtonsLayoutControl.Name = "_gridButtonsLayoutControl";
            _gridButtonsLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(51, 125, 250, 350);
            _gridButtonsLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _gridButtonsLayoutControl.Root = _gridButtonsLayoutControlGroup;
            _gridButtonsLayoutControl.Size = new System.Drawing.Size(1280, 52);
            _gridButtonsLayoutControl.TabIndex = 11;
            _gridButtonsLayoutControl.Text = "snLayoutControl1";
            // 
            // _div2PanelControl
            // 
            _div2PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            _div2PanelControl.Appearance.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
            _div2PanelControl.Appearance.Options.UseBackColor = true;
            _div2PanelControl.Appearance.Options.UseBorderColor = true;
            _div2PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _div2PanelControl.Location = new System.Drawing.Point(123, 8);
            _div2PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _div2PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _div2PanelControl.Name = "_div2PanelControl";
            _div2PanelControl.Size = new System.Drawing.Size(1, 36);
            _div2PanelControl.TabIndex = 11;
            // 
            // _div1PanelControl
            // 
            _div1PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            _div1PanelControl.Appearance.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
            _div1PanelControl.Appearance.Options.UseBackColor = true;
            _div1PanelControl.Appearance.Options.UseBorderColor = true;
            _div1PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _div1PanelControl.Location = new System.Drawing.Point(44, 8);
            _div1PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _div1PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _div1PanelControl.Name = "_div1PanelControl";
            _div1PanelControl.Size = new System.Drawing.Size(1, 36);
            _div1PanelControl.TabIndex = 10;
            // 
            // _refreshSimpleButton
            // 
            _refreshSimpleButton.AllowFocus = false;
            _refreshSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            _refreshSimpleButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            _refreshSimpleButton.Appearance.Options.UseBackColor = true;
            _refreshSimpleButton.Appearance.Options.UseForeColor = true;
            _refreshSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _refreshSimpleButton.ImageOptions.Image = Properties.Resources.Refresh_24x24;
            _refreshSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _refreshSimpleButton.Location = new System.Drawing.Point(128, 8);
            _refreshSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _refreshSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _refreshSimpleButton.Name = "_refreshSimpleButton";
            _refreshSimpleButton.Size = new System.Drawing.Size(32, 36);
            _refreshSimpleButton.TabIndex = 9;
            // 
            // _editUserSimpleButton
            // 
            _editUserSimpleButton.AllowAllUnchecked = true;
            _editUserSimpleButton.AllowFocus = false;
            _editUserSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            _editUserSimpleButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            _editUserSimpleButton.Appearance.Options.UseBackColor = true;
            _editUserSimpleButton.Appearance.Options.UseForeColor = true;
            _editUserSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _editUserSimpleButton.GroupIndex = 0;
            _editUserSimpleButton.ImageOptions.Image = Properties.Resources.edit_24x24;
            _editUserSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _editUserSimpleButton.Location = new System.Drawing.Point(87, 8);
            _editUserSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _editUserSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _editUserSimpleButton.Name = "_editUserSimpleButton";
            _editUserSimpleButton.Size = new System.Drawing.Size(32, 36);
            _editUserSimpleButton.TabIndex = 5;
            _editUserSimpleButton.TabStop = false;
            // 
            // _createUserSimpleButton
            // 
            _createUserSimpleButton.AllowAllUnchecked = true;
            _createUserSimpleButton.AllowFocus = false;
            _createUserSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            _createUserSimpleButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            _createUserSimpleButton.Appearance.Options.UseBackColor = true;
            _createUserSimpleButton.Appearance.Options.UseForeColor = true;
            _createUserSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _createUserSimpleButton.GroupIndex = 0;
            _createUserSimpleButton.ImageOptions.Image = Properties.Resources.add_24x24;
            _createUserSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _createUserSimpleButton.Location = new System.Drawing.Point(49, 8);
            _createUserSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _createUserSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _createUserSimpleButton.Name = "_createUserSimpleButton";
            _createUserSimpleButton.Size = new System.Drawing.Size(34, 36);
            _createUserSimpleButton.TabIndex = 6;
            _createUserSimpleButton.TabStop = false;
            // 
            // _deleteSimpleButton
            // 
            _deleteSimpleButton.AllowFocus = false;
            _deleteSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            _deleteSimpleButton.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            _deleteSimpleButton.Appearance.Options.UseBackColor = true;
            _deleteSimpleButton.Appearance.Options.UseForeColor = true;
            _deleteSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _deleteSimpleButton.ImageOptions.Image = Properties.Resources.trash_red_24x24;
            _deleteSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _deleteSimpleButton.Location = new System.Drawing.Point(8, 8);
            _deleteSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _deleteSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _deleteSimpleButton.Name = "_deleteSimpleButton";
            _deleteSimpleButton.Size = new System.Drawing.Size(32, 36);
            _deleteSimpleButton.TabIndex = 7;
            // 
            // _gridButtonsLayoutControlGroup
            // 
            _gridButtonsLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _gridButtonsLayoutControlGroup.GroupBordersVisible = false;
            _gridButtonsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, _div1LayoutControlItem, _div2LayoutControlItem, _deleteLayoutControlItem, _createLayoutControlItem, _refreshLayoutControlItem, _editLayoutControlItem });
            _gridButtonsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _gridButtonsLayoutControlGroup.Name = "Root";
            _gridButtonsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            _gridButtonsLayoutControlGroup.Size = new System.Drawing.Size(1280, 52);
            _gridButtonsLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.BestFitWeight = 200;
            emptySpaceItem1.Location = new System.Drawing.Point(156, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(1112, 40);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _div1LayoutControlItem
            // 
            _div1LayoutControlItem.Control = _div1PanelControl;
            _div1LayoutControlItem.Location = new System.Drawing.Point(36, 0);
            _div1LayoutControlItem.MaxSize = new System.Drawing.Size(5, 0);
            _div1LayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
            _div1LayoutControlItem.Name = "_div1LayoutControlItem";
            _div1LayoutControlItem.Size = new System.Drawing.Size(5, 40);
            _div1LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _div1LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _div1LayoutControlItem.TextVisible = false;
            // 
            // _div2LayoutControlItem
            // 
            _div2LayoutControlItem.Control = _div2PanelControl;
            _div2LayoutControlItem.Location = new System.Drawing.Point(115, 0);
            _div2LayoutControlItem.MaxSize = new System.Drawing.Size(5, 0);
            _div2LayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
            _div2LayoutControlItem.Name = "_div2LayoutControlItem";
            _div2LayoutControlItem.Size = new System.Drawing.Size(5, 40);
            _div2LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _div2LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _div2LayoutControlItem.TextVisible = false;
            // 
            // _deleteLayoutControlItem
            // 
            _deleteLayoutControlItem.Control = _deleteSimpleButton;
            _deleteLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _deleteLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            _deleteLayoutControlItem.Name = "_deleteLayoutControlItem";
            _deleteLayoutControlItem.Size = new System.Drawing.Size(36, 40);
            _deleteLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _deleteLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _deleteLayoutControlItem.TextVisible = false;
            // 
            // _createLayoutControlItem
            // 
            _createLayoutControlItem.Control = _createUserSimpleButton;
            _createLayoutControlItem.Location = new System.Drawing.Point(41, 0);
            _createLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            _createLayoutControlItem.Name = "_createLayoutControlItem";
            _createLayoutControlItem.Size = new System.Drawing.Size(38, 40);
            _createLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _createLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _createLayoutControlItem.TextVisible = false;
            // 
            // _refreshLayoutControlItem
            // 
            _refreshLayoutControlItem.Control = _refreshSimpleButton;
            _refreshLayoutControlItem.Location = new System.Drawing.Point(120, 0);
            _refreshLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            _refreshLayoutControlItem.Name = "_refreshLayoutControlItem";
            _refreshLayoutControlItem.Size = new System.Drawing.Size(36, 40);
            _refreshLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _refreshLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _refreshLayoutControlItem.TextVisible = false;
            // 
            // _editLayoutControlItem
            // 
            _editLayoutControlItem.Control = _editUserSimpleButton;
            _editLayoutControlItem.Location = new System.Drawing.Point(79, 0);
            _editLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            _editLayoutControlItem.Name = "_editLayoutControlItem";
            _editLayoutControlItem.Size = new System.Drawing.Size(36, 40);
            _editLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _editLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _editLayoutControlItem.TextVisible = false;
            // 
            // _leftSideLayoutControl
            // 
            _leftSideLayoutControl.Controls.Add(_usersGrid);
            _leftSideLayoutControl.Location = new System.Drawing.Point(0, 52);
            _leftSideLayoutControl.Name = "_leftSideLayoutControl";
            _leftSideLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2925, 316, 580, 523);
            _leftSideLayoutControl.Root = _leftSideLayoutControlGroup;
            _leftSideLayoutControl.Size = new System.Drawing.Size(640, 668);
            _leftSideLayoutControl.TabIndex = 10;
            _leftSideLayoutControl.Text = "snLayoutControl2";
            // 
            // _usersGrid
            // 
            _usersGrid.Location = new System.Drawing.Point(0, 0);
            _usersGrid.MainView = _usersGridView;
            _usersGrid.Name = "_usersGrid";
            _usersGrid.Size = new System.Drawing.Size(640, 668);
            _usersGrid.TabIndex = 4;
            _usersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _usersGridView });
            // 
            // _usersGridView
            // 
            _usersGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _usersGridView.ColumnPanelRowHeight = 35;
            _usersGridView.FocusRectStyle = DrawFocusRectStyle.None;
            _usersGridView.GridControl = _usersGrid;
            _usersGridView.Name = "_usersGridView";
            _usersGridView.OptionsView.ShowGroupPanel = false;
            _usersGridView.OptionsView.ShowIndicator = false;
            _usersGridView.RowHeight = 30;
            // 
            // _leftSideLayoutControlGroup
            // 
            _leftSideLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _leftSideLayoutControlGroup.GroupBordersVisible = false;
            _leftSideLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _usersGridLayoutControlItem });
            _leftSideLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _leftSideLayoutControlGroup.Name = "Root";
            _leftSideLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _leftSideLayoutControlGroup.Size = new System.Drawing.Size(640, 668);
            _leftSideLayoutControlGroup.TextVisible = false;
            // 
            // _usersGridLayoutControlItem
            // 
            _usersGridLayoutControlItem.Control = _usersGrid;
            _usersGridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _usersGridLayoutControlItem.Name = "_usersGridLayoutControlItem";
            _usersGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _usersGridLayoutControlItem.Size = new System.Drawing.Size(640, 668);
            _usersGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _usersGridLayoutControlItem.TextVisible = false;
            // 
            // _rightSideLayoutControl
            // 
            _rightSideLayoutControl.Controls.Add(_changeUserPasswordLabelControl);
            _rightSideLayoutControl.Controls.Add(_userPropertiesLabelControl);
            _rightSideLayoutControl.Controls.Add(_userPropertiesView);
            _rightSideLayoutControl.Controls.Add(_changeUserPasswordView);
            _rightSideLayoutControl.Location = new System.Drawing.Point(640, 52);
            _rightSideLayoutControl.Name = "_rightSideLayoutControl";
            _rightSideLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2450, 384, 250, 350);
            _rightSideLayoutControl.Root = _rightSideLayoutControlGroup;
            _rightSideLayoutControl.Size = new System.Drawing.Size(640, 668);
            _rightSideLayoutControl.TabIndex = 8;
            _rightSideLayoutControl.Text = "snLayoutControl1";
            // 
            // _changeUserPasswordLabelControl
            // 
            _changeUserPasswordLabelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            _changeUserPasswordLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 14F);
            _changeUserPasswordLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            _changeUserPasswordLabelControl.Appearance.Options.UseBackColor = true;
            _changeUserPasswordLabelControl.Appearance.Options.UseFont = true;
            _changeUserPasswordLabelControl.Appearance.Options.UseForeColor = true;
            _changeUserPasswordLabelControl.Location = new System.Drawing.Point(0, 333);
            _changeUserPasswordLabelControl.Name = "_changeUserPasswordLabelControl";
            _changeUserPasswordLabelControl.Padding = new Padding(10, 0, 0, 0);
            _changeUserPasswordLabelControl.Size = new System.Drawing.Size(640, 40);
            _changeUserPasswordLabelControl.StyleController = _rightSideLayoutControl;
            _changeUserPasswordLabelControl.TabIndex = 8;
            _changeUserPasswordLabelControl.Text = "Change My Password";
            // 
            // _userPropertiesLabelControl
            // 
            _userPropertiesLabelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            _userPropertiesLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 14F);
            _userPropertiesLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            _userPropertiesLabelControl.Appearance.Options.UseBackColor = true;
            _userPropertiesLabelControl.Appearance.Options.UseFont = true;
            _userPropertiesLabelControl.Appearance.Options.UseForeColor = true;
            _userPropertiesLabelControl.Location = new System.Drawing.Point(0, 0);
            _userPropertiesLabelControl.Name = "_userPropertiesLabelControl";
            _userPropertiesLabelControl.Padding = new Padding(10, 0, 0, 0);
            _userPropertiesLabelControl.Size = new System.Drawing.Size(640, 40);
            _userPropertiesLabelControl.StyleController = _rightSideLayoutControl;
            _userPropertiesLabelControl.TabIndex = 7;
            _userPropertiesLabelControl.Text = "User Properties";
            // 
            // _userPropertiesView
            // 
            _userPropertiesView.Location = new System.Drawing.Point(2, 42);
            _userPropertiesView.Name = "_userPropertiesView";
            _userPropertiesView.Size = new System.Drawing.Size(636, 289);
            _userPropertiesView.TabIndex = 5;
            // 
            // _changeUserPasswordView
            // 
            _changeUserPasswordView.Location = new System.Drawing.Point(2, 375);
            _changeUserPasswordView.Name = "_changeUserPasswordView";
            _changeUserPasswordView.Size = new System.Drawing.Size(636, 291);
            _changeUserPasswordView.TabIndex = 6;
            // 
            // _rightSideLayoutControlGroup
            // 
            _rightSideLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rightSideLayoutControlGroup.GroupBordersVisible = false;
            _rightSideLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _userPropertiesLayoutControlItem, _userPropertiesViewLayoutControlItem, _changeUserPasswordViewLayoutControlItem, _changeUserPasswordLayoutControlItem });
            _rightSideLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rightSideLayoutControlGroup.Name = "Root";
            _rightSideLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rightSideLayoutControlGroup.Size = new System.Drawing.Size(640, 668);
            _rightSideLayoutControlGroup.TextVisible = false;
            // 
            // _userPropertiesLayoutControlItem
            // 
            _userPropertiesLayoutControlItem.Control = _userPropertiesLabelControl;
            _userPropertiesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _userPropertiesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 40);
            _userPropertiesLayoutControlItem.MinSize = new System.Drawing.Size(67, 40);
            _userPropertiesLayoutControlItem.Name = "_userPropertiesLayoutControlItem";
            _userPropertiesLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _userPropertiesLayoutControlItem.Size = new System.Drawing.Size(640, 40);
            _userPropertiesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _userPropertiesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _userPropertiesLayoutControlItem.TextVisible = false;
            // 
            // _userPropertiesViewLayoutControlItem
            // 
            _userPropertiesViewLayoutControlItem.Control = _userPropertiesView;
            _userPropertiesViewLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _userPropertiesViewLayoutControlItem.Name = "_userPropertiesViewLayoutControlItem";
            _userPropertiesViewLayoutControlItem.Size = new System.Drawing.Size(640, 293);
            _userPropertiesViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _userPropertiesViewLayoutControlItem.TextVisible = false;
            // 
            // _changeUserPasswordViewLayoutControlItem
            // 
            _changeUserPasswordViewLayoutControlItem.Control = _changeUserPasswordView;
            _changeUserPasswordViewLayoutControlItem.Location = new System.Drawing.Point(0, 373);
            _changeUserPasswordViewLayoutControlItem.Name = "_changeUserPasswordViewLayoutControlItem";
            _changeUserPasswordViewLayoutControlItem.Size = new System.Drawing.Size(640, 295);
            _changeUserPasswordViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _changeUserPasswordViewLayoutControlItem.TextVisible = false;
            // 
            // _changeUserPasswordLayoutControlItem
            // 
            _changeUserPasswordLayoutControlItem.Control = _changeUserPasswordLabelControl;
            _changeUserPasswordLayoutControlItem.Location = new System.Drawing.Point(0, 333);
            _changeUserPasswordLayoutControlItem.MaxSize = new System.Drawing.Size(0, 40);
            _changeUserPasswordLayoutControlItem.MinSize = new System.Drawing.Size(67, 40);
            _changeUserPasswordLayoutControlItem.Name = "_changeUserPasswordLayoutControlItem";
            _changeUserPasswordLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _changeUserPasswordLayoutControlItem.Size = new System.Drawing.Size(640, 40);
            _changeUserPasswordLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            _changeUserPasswordLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _changeUserPasswordLayoutControlItem.TextVisible = false;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _rightSideLayoutControlItem, _leftSizeLayoutControlItem, _gridButtonsLayoutControlItem });
            _rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "Root";
            _rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { new DevExpress.XtraLayout.ColumnDefinition() { SizeType = System.Windows.Forms.SizeType.Percent, Width = 50D }, new DevExpress.XtraLayout.ColumnDefinition() { SizeType = System.Windows.Forms.SizeType.Percent, Width = 50D } });
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { new DevExpress.XtraLayout.RowDefinition() { Height = 52D, SizeType = System.Windows.Forms.SizeType.Absolute }, new DevExpress.XtraLayout.RowDefinition() { Height = 100D, SizeType = System.Windows.Forms.SizeType.Percent } });
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rootLayoutControlGroup.Size = new System.Drawing.Size(1280, 720);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _rightSideLayoutControlItem
            // 
            _rightSideLayoutControlItem.Control = _rightSideLayoutControl;
            _rightSideLayoutControlItem.Location = new System.Drawing.Point(640, 52);
            _rightSideLayoutControlItem.Name = "_rightSideLayoutControlItem";
            _rightSideLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            _rightSideLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _rightSideLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rightSideLayoutControlItem.Size = new System.Drawing.Size(640, 668);
            _rightSideLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _rightSideLayoutControlItem.TextVisible = false;
            // 
            // _leftSizeLayoutControlItem
            // 
            _leftSizeLayoutControlItem.Control = _leftSideLayoutControl;
            _leftSizeLayoutControlItem.Location = new System.Drawing.Point(0, 52);
            _leftSizeLayoutControlItem.Name = "_leftSizeLayoutControlItem";
            _leftSizeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _leftSizeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _leftSizeLayoutControlItem.Size = new System.Drawing.Size(640, 668);
            _leftSizeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _leftSizeLayoutControlItem.TextVisible = false;
            // 
            // _gridButtonsLayoutControlItem
            // 
            _gridButtonsLayoutControlItem.Control = _gridButtonsLayoutControl;
            _gridButtonsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _gridButtonsLayoutControlItem.Name = "_gridButtonsLayoutControlItem";
            _gridButtonsLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            _gridButtonsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _gridButtonsLayoutControlItem.Size = new System.Drawing.Size(1280, 52);
            _gridButtonsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _gridButtonsLayoutControlItem.TextVisible = false;
            // 
            // Appearance
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            // 
            // UserAdminView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_rootLayoutControl);
            Margin = new Padding(0);
            Name = "UserAdminView";
            Size = new System.Drawing.Size(1280, 720);
            ((System.ComponentModel.ISupportInitialize)_mvvmContext).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControl).EndInit();
            _rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_gridButtonsLayoutControl).EndInit();
            _gridButtonsLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_div2PanelControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)_div1PanelControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)_gridButtonsLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)_div1LayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_div2LayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_deleteLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_createLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_refreshLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_editLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_leftSideLayoutControl).EndInit();
            _leftSideLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_usersGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)_usersGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)_leftSideLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)_usersGridLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rightSideLayoutControl).EndInit();
            _rightSideLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_rightSideLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)_userPropertiesLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_userPropertiesViewLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_changeUserPasswordViewLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_changeUserPasswordLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rightSideLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_leftSizeLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_gridButtonsLayoutControlItem).EndInit();
            ResumeLayout(false);
        }
    }
}
