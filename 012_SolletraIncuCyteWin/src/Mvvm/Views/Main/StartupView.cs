/*
 * Builds the launch screen as a DevExpress table layout with three rows: a logo, the large
 * Schedule and View buttons with captions, and the smaller Manage, Device, Archive and Status
 * buttons. The constructor restyles captions and small buttons, gets a StartupViewModel from the
 * MVVM context, ties permission flags to item visibility, and binds each button to a view-model
 * command. When HasSchedulePermission changes, the primary row's column table is rebuilt so the
 * visible large buttons stay evenly spaced.
 */
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    /// <summary>
    /// Lets a DevExpress view locator find this view by the name Main.Splash.
    /// </summary>
    [ViewType("Main.Splash")]
    public class StartupView : StartupViewBase
    {
        public StartupView()
        {
            InitializeStyles();
            // _mvvmContext is created in InitializeComponent, so the designer setup must already
            // have run before this line.
            ViewModel = _mvvmContext.GetViewModel<StartupViewModel>();
            // Registers this view as a service in the context, so the view model can reach it
            // through DevExpress service lookup.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<StartupViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        /// <summary>
        /// Replaces the designer's white Arial 12 captions and small-button text with the shared
        /// launch-screen color and font. The large Schedule and View buttons keep their designer
        /// font.
        /// </summary>
        private void InitializeStyles()
        {
            _viewSimpleLabelItem.AppearanceItemCaption.ForeColor = SolletraWinConstants.LaunchScreenTextColor;
            _scheduleSimpleLabelItem.AppearanceItemCaption.ForeColor = SolletraWinConstants.LaunchScreenTextColor;
            _viewSimpleLabelItem.AppearanceItemCaption.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            _scheduleSimpleLabelItem.AppearanceItemCaption.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            _deviceSimpleButton.ForeColor = SolletraWinConstants.LaunchScreenTextColor;
            _deviceSimpleButton.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            _archiveSimpleButton.ForeColor = SolletraWinConstants.LaunchScreenTextColor;
            _archiveSimpleButton.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            _manageSimpleButton.ForeColor = SolletraWinConstants.LaunchScreenTextColor;
            _manageSimpleButton.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
            _statusSimpleButton.ForeColor = SolletraWinConstants.LaunchScreenTextColor;
            _statusSimpleButton.Font = SolletraWinConstants.LargeFormatSecondaryMenuFont;
        }

        /// <summary>
        /// Archive and Status get no binding and stay visible. Hiding the schedule group hides its
        /// button and caption together, and the trigger then rearranges the columns so no empty gap
        /// is left.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<StartupViewModel> fluentApi)
        {
            fluentApi.SetBinding(_scheduleLayoutControlGroup,
                l => l.Visibility,
                vm => vm.HasSchedulePermission,
                LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_manageLayoutControlItem,
                l => l.Visibility,
                vm => vm.HasManagePermission,
                LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_deviceLayoutControlItem,
                l => l.Visibility,
                vm => vm.HasDevicePermission,
                LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetTrigger(vm => vm.HasSchedulePermission, HasSchedulePermissionChangedHandler);
        }

        private void HasSchedulePermissionChangedHandler(bool hasSchedulePermission)
        {
            _primaryLayoutControlGroup.BeginUpdate();
            if (hasSchedulePermission)
            {
                // Starting from three columns (spacer, view, spacer), appending an AutoSize and
                // then a Percent column gives spacer, schedule, spacer, view, spacer. The count
                // check keeps a repeated true from adding more columns.
                if (_primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnCount == 3)
                {
                    _primaryLayoutControlGroup.OptionsTableLayoutGroup
                        .AddColumn().SizeType = SizeType.AutoSize;
                    _primaryLayoutControlGroup.OptionsTableLayoutGroup
                        .AddColumn().SizeType = SizeType.Percent;
                }
                // The spacers get equal percent weights, so leftover width is split evenly around
                // the buttons.
                _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[0].Width = 10;
                _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[2].Width = 10;
                _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[4].Width = 10;
                _scheduleLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
                _viewLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 3;
            }
            else
            {
                // Removing index 0 twice drops the leading spacer and then the former schedule
                // column. This leaves spacer, view, spacer, with the view at index 1 and two equal
                // spacers centering it.
                if (_primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnCount == 5)
                {
                    _primaryLayoutControlGroup.OptionsTableLayoutGroup.Remove(
                        _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[0], false);
                    _primaryLayoutControlGroup.OptionsTableLayoutGroup.Remove(
                        _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[0], false);
                }
                _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[0].Width = 10;
                _primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[2].Width = 10;
                _viewLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            }
            // Applies the batched column and index changes in a single layout pass.
            _primaryLayoutControlGroup.EndUpdate();
        }

        /// <summary>
        /// A click on each button runs the matching view-model method through a DevExpress command
        /// binding.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<StartupViewModel> fluentApi)
        {
            fluentApi.BindCommand(_viewSimpleButton, vm => vm.View());
            fluentApi.BindCommand(_scheduleSimpleButton, vm => vm.Schedule());
            fluentApi.BindCommand(_manageSimpleButton, vm => vm.Manage());
            fluentApi.BindCommand(_deviceSimpleButton, vm => vm.Device());
            fluentApi.BindCommand(_archiveSimpleButton, vm => vm.Archive());
            fluentApi.BindCommand(_statusSimpleButton, vm => vm.Status());
        }

        protected override void Dispose(bool disposing)
        {
            // components owns _mvvmContext, so disposing the container also disposes the MVVM
            // context.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root is a 3x3 grid with columns of 15/70/15 percent and rows of 40/35/25 percent.
        /// The logo, primary and secondary groups all sit in column 1, in rows 0, 1 and 2. The
        /// secondary group alternates percent spacers with AutoSize button columns: Manage in
        /// column 1, Device in 3, Archive in 5 and Status in 7.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition8 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition9 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition10 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition11 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition12 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition13 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition14 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition15 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition16 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition17 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._logoPicBox = new DevExpress.XtraEditors.PictureEdit();
            this._statusSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._deviceSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._manageSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._archiveSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._scheduleSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._viewSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._primaryLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scheduleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scheduleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scheduleSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._viewLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._viewSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._viewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._secondaryLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._archiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._manageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._deviceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._statusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._logoLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._logoPicBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._primaryLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduleLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduleSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._secondaryLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._manageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deviceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._logoLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.AllowCustomization = false;
            this._layoutControl.Controls.Add(this._logoPicBox);
            this._layoutControl.Controls.Add(this._statusSimpleButton);
            this._layoutControl.Controls.Add(this._deviceSimpleButton);
            this._layoutControl.Controls.Add(this._manageSimpleButton);
            this._layoutControl.Controls.Add(this._archiveSimpleButton);
            this._layoutControl.Controls.Add(this._scheduleSimpleButton);
            this._layoutControl.Controls.Add(this._viewSimpleButton);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2930, 345, 250, 350);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1194, 617);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _logoPicBox
            // 
            this._logoPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._logoPicBox.EditValue = global::Solletra.IncuCyte.Win.Properties.Resources.IncuCyteTextMark_187x53;
            this._logoPicBox.Location = new System.Drawing.Point(188, 12);
            this._logoPicBox.Name = "_logoPicBox";
            this._logoPicBox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._logoPicBox.Properties.Appearance.Options.UseBackColor = true;
            this._logoPicBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._logoPicBox.Properties.ReadOnly = true;
            this._logoPicBox.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this._logoPicBox.Properties.ShowMenu = false;
            this._logoPicBox.Properties.ZoomAccelerationFactor = 1D;
            this._logoPicBox.Size = new System.Drawing.Size(818, 235);
            this._logoPicBox.TabIndex = 11;
            // 
            // _statusSimpleButton
            // 
            this._statusSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._statusSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._statusSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._statusSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._statusSimpleButton.Appearance.Options.UseBackColor = true;
            this._statusSimpleButton.Appearance.Options.UseFont = true;
            this._statusSimpleButton.Appearance.Options.UseForeColor = true;
            this._statusSimpleButton.AutoWidthInLayoutControl = true;
            this._statusSimpleButton.Location = new System.Drawing.Point(805, 460);
            this._statusSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._statusSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._statusSimpleButton.Name = "_statusSimpleButton";
            this._statusSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._statusSimpleButton.Size = new System.Drawing.Size(53, 25);
            this._statusSimpleButton.TabIndex = 10;
            this._statusSimpleButton.TabStop = false;
            this._statusSimpleButton.Text = "Status";
            // 
            // _deviceSimpleButton
            // 
            this._deviceSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._deviceSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._deviceSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._deviceSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._deviceSimpleButton.Appearance.Options.UseBackColor = true;
            this._deviceSimpleButton.Appearance.Options.UseFont = true;
            this._deviceSimpleButton.Appearance.Options.UseForeColor = true;
            this._deviceSimpleButton.AutoWidthInLayoutControl = true;
            this._deviceSimpleButton.Location = new System.Drawing.Point(496, 460);
            this._deviceSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._deviceSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deviceSimpleButton.Name = "_administerSimpleButton";
            this._deviceSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._deviceSimpleButton.Size = new System.Drawing.Size(58, 25);
            this._deviceSimpleButton.TabIndex = 9;
            this._deviceSimpleButton.TabStop = false;
            this._deviceSimpleButton.Text = "Device";
            // 
            // _manageSimpleButton
            // 
            this._manageSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._manageSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._manageSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._manageSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._manageSimpleButton.Appearance.Options.UseBackColor = true;
            this._manageSimpleButton.Appearance.Options.UseFont = true;
            this._manageSimpleButton.Appearance.Options.UseForeColor = true;
            this._manageSimpleButton.AutoWidthInLayoutControl = true;
            this._manageSimpleButton.Location = new System.Drawing.Point(335, 460);
            this._manageSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._manageSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._manageSimpleButton.Name = "_manageSimpleButton";
            this._manageSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._manageSimpleButton.Size = new System.Drawing.Size(66, 25);
            this._manageSimpleButton.TabIndex = 8;
            this._manageSimpleButton.TabStop = false;
            this._manageSimpleButton.Text = "Manage";
            // 
            // _archiveSimpleButton
            // 
            this._archiveSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._archiveSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._archiveSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._archiveSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._archiveSimpleButton.Appearance.Options.UseBackColor = true;
            this._archiveSimpleButton.Appearance.Options.UseFont = true;
            this._archiveSimpleButton.Appearance.Options.UseForeColor = true;
            this._archiveSimpleButton.AutoWidthInLayoutControl = true;
            this._archiveSimpleButton.Location = new System.Drawing.Point(649, 460);
            this._archiveSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._archiveSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._archiveSimpleButton.Name = "_archiveSimpleButton";
            this._archiveSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._archiveSimpleButton.Size = new System.Drawing.Size(61, 25);
            this._archiveSimpleButton.TabIndex = 7;
            this._archiveSimpleButton.TabStop = false;
            this._archiveSimpleButton.Text = "Archive";
            // 
            // _scheduleSimpleButton
            // 
            this._scheduleSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._scheduleSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._scheduleSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 20F);
            this._scheduleSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._scheduleSimpleButton.Appearance.Options.UseBackColor = true;
            this._scheduleSimpleButton.Appearance.Options.UseFont = true;
            this._scheduleSimpleButton.Appearance.Options.UseForeColor = true;
            this._scheduleSimpleButton.AutoWidthInLayoutControl = true;
            this._scheduleSimpleButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.icon_splash_schedule_static;
            this._scheduleSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this._scheduleSimpleButton.Location = new System.Drawing.Point(378, 249);
            this._scheduleSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._scheduleSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._scheduleSimpleButton.Name = "_scheduleSimpleButton";
            this._scheduleSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._scheduleSimpleButton.Size = new System.Drawing.Size(122, 96);
            this._scheduleSimpleButton.TabIndex = 5;
            this._scheduleSimpleButton.TabStop = false;
            this._scheduleSimpleButton.Text = "Schedule";
            // 
            // _viewSimpleButton
            // 
            this._viewSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._viewSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._viewSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 20F);
            this._viewSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._viewSimpleButton.Appearance.Options.UseBackColor = true;
            this._viewSimpleButton.Appearance.Options.UseFont = true;
            this._viewSimpleButton.Appearance.Options.UseForeColor = true;
            this._viewSimpleButton.AutoWidthInLayoutControl = true;
            this._viewSimpleButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.icon_splash_view_static;
            this._viewSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this._viewSimpleButton.Location = new System.Drawing.Point(718, 249);
            this._viewSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._viewSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._viewSimpleButton.Name = "_viewSimpleButton";
            this._viewSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._viewSimpleButton.Size = new System.Drawing.Size(72, 96);
            this._viewSimpleButton.TabIndex = 4;
            this._viewSimpleButton.TabStop = false;
            this._viewSimpleButton.Text = "View";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._primaryLayoutControlGroup,
            this._secondaryLayoutControlGroup,
            this._logoLayoutControl});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 15D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 70D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 15D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 40D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 35D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 25D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1194, 617);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _primaryLayoutControlGroup
            // 
            this._primaryLayoutControlGroup.GroupBordersVisible = false;
            this._primaryLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scheduleLayoutControlGroup,
            this._viewLayoutControlGroup});
            this._primaryLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._primaryLayoutControlGroup.Location = new System.Drawing.Point(176, 239);
            this._primaryLayoutControlGroup.Name = "_primaryLayoutControlGroup";
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 33.333333333333329D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition5.Width = 124D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition6.Width = 33.333333333333329D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition7.Width = 124D;
            columnDefinition8.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition8.Width = 33.333333333333329D;
            this._primaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4,
            columnDefinition5,
            columnDefinition6,
            columnDefinition7,
            columnDefinition8});
            rowDefinition4.Height = 209D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._primaryLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition4});
            this._primaryLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._primaryLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._primaryLayoutControlGroup.Size = new System.Drawing.Size(822, 209);
            // 
            // _scheduleLayoutControlGroup
            // 
            this._scheduleLayoutControlGroup.GroupBordersVisible = false;
            this._scheduleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scheduleLayoutControlItem,
            this._scheduleSimpleLabelItem});
            this._scheduleLayoutControlGroup.Location = new System.Drawing.Point(191, 0);
            this._scheduleLayoutControlGroup.Name = "_scheduleLayoutControlGroup";
            this._scheduleLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._scheduleLayoutControlGroup.Size = new System.Drawing.Size(124, 209);
            // 
            // _scheduleLayoutControlItem
            // 
            this._scheduleLayoutControlItem.Control = this._scheduleSimpleButton;
            this._scheduleLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this._scheduleLayoutControlItem.FillControlToClientArea = false;
            this._scheduleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._scheduleLayoutControlItem.MaxSize = new System.Drawing.Size(0, 96);
            this._scheduleLayoutControlItem.MinSize = new System.Drawing.Size(124, 96);
            this._scheduleLayoutControlItem.Name = "_scheduleLayoutControlItem";
            this._scheduleLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this._scheduleLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._scheduleLayoutControlItem.Size = new System.Drawing.Size(124, 96);
            this._scheduleLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._scheduleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scheduleLayoutControlItem.TextVisible = false;
            // 
            // _scheduleSimpleLabelItem
            // 
            this._scheduleSimpleLabelItem.AllowHotTrack = false;
            this._scheduleSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._scheduleSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this._scheduleSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._scheduleSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._scheduleSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._scheduleSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._scheduleSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._scheduleSimpleLabelItem.Location = new System.Drawing.Point(0, 96);
            this._scheduleSimpleLabelItem.MaxSize = new System.Drawing.Size(124, 18);
            this._scheduleSimpleLabelItem.MinSize = new System.Drawing.Size(124, 18);
            this._scheduleSimpleLabelItem.Name = "_scheduleSimpleLabelItem";
            this._scheduleSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this._scheduleSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._scheduleSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._scheduleSimpleLabelItem.Size = new System.Drawing.Size(124, 113);
            this._scheduleSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._scheduleSimpleLabelItem.Text = "To Acquire";
            this._scheduleSimpleLabelItem.TextSize = new System.Drawing.Size(97, 18);
            // 
            // _viewLayoutControlGroup
            // 
            this._viewLayoutControlGroup.GroupBordersVisible = false;
            this._viewLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._viewSimpleLabelItem,
            this._viewLayoutControlItem});
            this._viewLayoutControlGroup.Location = new System.Drawing.Point(506, 0);
            this._viewLayoutControlGroup.Name = "_viewLayoutControlGroup";
            this._viewLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 3;
            this._viewLayoutControlGroup.Size = new System.Drawing.Size(124, 209);
            // 
            // _viewSimpleLabelItem
            // 
            this._viewSimpleLabelItem.AllowHotTrack = false;
            this._viewSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._viewSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this._viewSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._viewSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._viewSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._viewSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._viewSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._viewSimpleLabelItem.Location = new System.Drawing.Point(0, 96);
            this._viewSimpleLabelItem.MaxSize = new System.Drawing.Size(124, 18);
            this._viewSimpleLabelItem.MinSize = new System.Drawing.Size(124, 18);
            this._viewSimpleLabelItem.Name = "_viewSimpleLabelItem";
            this._viewSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._viewSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._viewSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._viewSimpleLabelItem.Size = new System.Drawing.Size(124, 113);
            this._viewSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._viewSimpleLabelItem.Text = "Recent Scans";
            this._viewSimpleLabelItem.TextSize = new System.Drawing.Size(97, 18);
            // 
            // _viewLayoutControlItem
            // 
            this._viewLayoutControlItem.Control = this._viewSimpleButton;
            this._viewLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this._viewLayoutControlItem.FillControlToClientArea = false;
            this._viewLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._viewLayoutControlItem.MaxSize = new System.Drawing.Size(0, 96);
            this._viewLayoutControlItem.MinSize = new System.Drawing.Size(124, 96);
            this._viewLayoutControlItem.Name = "_viewLayoutControlItem";
            this._viewLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._viewLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._viewLayoutControlItem.Size = new System.Drawing.Size(124, 96);
            this._viewLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._viewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._viewLayoutControlItem.TextVisible = false;
            // 
            // _secondaryLayoutControlGroup
            // 
            this._secondaryLayoutControlGroup.GroupBordersVisible = false;
            this._secondaryLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._archiveLayoutControlItem,
            this._manageLayoutControlItem,
            this._deviceLayoutControlItem,
            this._statusLayoutControlItem});
            this._secondaryLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._secondaryLayoutControlGroup.Location = new System.Drawing.Point(176, 448);
            this._secondaryLayoutControlGroup.Name = "_secondaryLayoutControlGroup";
            columnDefinition9.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition9.Width = 26D;
            columnDefinition10.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition10.Width = 70D;
            columnDefinition11.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition11.Width = 16D;
            columnDefinition12.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition12.Width = 62D;
            columnDefinition13.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition13.Width = 16D;
            columnDefinition14.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition14.Width = 65D;
            columnDefinition15.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition15.Width = 16D;
            columnDefinition16.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition16.Width = 57D;
            columnDefinition17.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition17.Width = 26D;
            this._secondaryLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition9,
            columnDefinition10,
            columnDefinition11,
            columnDefinition12,
            columnDefinition13,
            columnDefinition14,
            columnDefinition15,
            columnDefinition16,
            columnDefinition17});
            rowDefinition5.Height = 100D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            this._secondaryLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition5});
            this._secondaryLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._secondaryLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            this._secondaryLayoutControlGroup.Size = new System.Drawing.Size(822, 149);
            // 
            // _archiveLayoutControlItem
            // 
            this._archiveLayoutControlItem.Control = this._archiveSimpleButton;
            this._archiveLayoutControlItem.Location = new System.Drawing.Point(461, 0);
            this._archiveLayoutControlItem.Name = "_archiveLayoutControlItem";
            this._archiveLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 5;
            this._archiveLayoutControlItem.Size = new System.Drawing.Size(65, 149);
            this._archiveLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveLayoutControlItem.TextVisible = false;
            // 
            // _manageLayoutControlItem
            // 
            this._manageLayoutControlItem.Control = this._manageSimpleButton;
            this._manageLayoutControlItem.Location = new System.Drawing.Point(147, 0);
            this._manageLayoutControlItem.Name = "_manageLayoutControlItem";
            this._manageLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._manageLayoutControlItem.Size = new System.Drawing.Size(70, 149);
            this._manageLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._manageLayoutControlItem.TextVisible = false;
            // 
            // _deviceLayoutControlItem
            // 
            this._deviceLayoutControlItem.Control = this._deviceSimpleButton;
            this._deviceLayoutControlItem.Location = new System.Drawing.Point(308, 0);
            this._deviceLayoutControlItem.Name = "_deviceLayoutControlItem";
            this._deviceLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this._deviceLayoutControlItem.Size = new System.Drawing.Size(62, 149);
            this._deviceLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._deviceLayoutControlItem.TextVisible = false;
            // 
            // _statusLayoutControlItem
            // 
            this._statusLayoutControlItem.Control = this._statusSimpleButton;
            this._statusLayoutControlItem.Location = new System.Drawing.Point(617, 0);
            this._statusLayoutControlItem.Name = "_statusLayoutControlItem";
            this._statusLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 7;
            this._statusLayoutControlItem.Size = new System.Drawing.Size(57, 149);
            this._statusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._statusLayoutControlItem.TextVisible = false;
            // 
            // _logoLayoutControl
            // 
            this._logoLayoutControl.Control = this._logoPicBox;
            this._logoLayoutControl.Location = new System.Drawing.Point(176, 0);
            this._logoLayoutControl.Name = "_logoLayoutControl";
            this._logoLayoutControl.OptionsTableLayoutItem.ColumnIndex = 1;
            this._logoLayoutControl.Size = new System.Drawing.Size(822, 239);
            this._logoLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this._logoLayoutControl.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Main.StartupViewModel);
            // 
            // StartupView
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this._layoutControl);
            this.Name = "StartupView";
            this.Size = new System.Drawing.Size(1194, 617);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._logoPicBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._primaryLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduleLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduleSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._secondaryLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._manageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deviceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._logoLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private System.ComponentModel.IContainer components;
        private SnLayoutControl _layoutControl;
        private SnClickableUltraFlatButton _viewSimpleButton;
        private LayoutControlGroup _rootLayoutControlGroup;
        /// <summary>
        /// HasSchedulePermissionChangedHandler rewrites its column definitions at run time. The
        /// designer's five columns match the layout used when the schedule group is visible.
        /// </summary>
        private LayoutControlGroup _primaryLayoutControlGroup;
        private LayoutControlItem _viewLayoutControlItem;
        private SimpleLabelItem _viewSimpleLabelItem;
        private SimpleLabelItem _scheduleSimpleLabelItem;
        private SnClickableUltraFlatButton _archiveSimpleButton;
        private LayoutControlGroup _secondaryLayoutControlGroup;
        private LayoutControlItem _archiveLayoutControlItem;
        private LayoutControlGroup _viewLayoutControlGroup;
        private LayoutControlGroup _scheduleLayoutControlGroup;
        private LayoutControlItem _scheduleLayoutControlItem;
        private SnClickableUltraFlatButton _scheduleSimpleButton;
        private SnClickableUltraFlatButton _manageSimpleButton;
        private LayoutControlItem _manageLayoutControlItem;
        private SnClickableUltraFlatButton _statusSimpleButton;
        private SnClickableUltraFlatButton _deviceSimpleButton;
        private LayoutControlItem _deviceLayoutControlItem;
        private LayoutControlItem _statusLayoutControlItem;
        private DevExpress.XtraEditors.PictureEdit _logoPicBox;
        private LayoutControlItem _logoLayoutControl;
    }
}
