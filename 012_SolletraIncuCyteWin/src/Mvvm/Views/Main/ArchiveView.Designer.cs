namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    partial class ArchiveView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this._waitSplashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._customGridControlView = new Solletra.IncuCyte.Win.Mvvm.Views.Common.CustomGridWithDetailGridView();
            this._directoryLabel = new DevExpress.XtraEditors.LabelControl();
            this._fileBrowse = new Solletra.Win.Controls.SnSimpleButton();
            this._folderBox = new DevExpress.XtraEditors.TextEdit();
            this._mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._archiveDirectoryLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._archiveDirectoryTextBoxlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._archiveDirectoryBrowseLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._archiveDirectoryLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gridAreaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._folderBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryTextBoxlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryBrowseLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridAreaLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _waitSplashScreenManager
            // 
            this._waitSplashScreenManager.ClosingDelay = 500;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Main.ArchiveViewModel);
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.AllowCustomization = false;
            this._rootLayoutControl.Controls.Add(this._customGridControlView);
            this._rootLayoutControl.Controls.Add(this._directoryLabel);
            this._rootLayoutControl.Controls.Add(this._fileBrowse);
            this._rootLayoutControl.Controls.Add(this._folderBox);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(770, 270, 508, 350);
            this._rootLayoutControl.Root = this._mainLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(910, 618);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "G";
            // 
            // _customGridControlView
            // 
            this._customGridControlView.Location = new System.Drawing.Point(0, 40);
            this._customGridControlView.Name = "_customGridControlView";
            this._customGridControlView.Size = new System.Drawing.Size(910, 577);
            this._customGridControlView.TabIndex = 38;
            // 
            // _directoryLabel
            // 
            this._directoryLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._directoryLabel.Location = new System.Drawing.Point(10, 13);
            this._directoryLabel.Name = "_directoryLabel";
            this._directoryLabel.Size = new System.Drawing.Size(77, 16);
            this._directoryLabel.StyleController = this._rootLayoutControl;
            this._directoryLabel.TabIndex = 37;
            this._directoryLabel.Text = "Browse From";
            // 
            // _fileBrowse
            // 
            this._fileBrowse.Location = new System.Drawing.Point(830, 10);
            this._fileBrowse.Margin = new System.Windows.Forms.Padding(0);
            this._fileBrowse.MaximumSize = new System.Drawing.Size(75, 0);
            this._fileBrowse.MinimumSize = new System.Drawing.Size(75, 0);
            this._fileBrowse.Name = "_fileBrowse";
            this._fileBrowse.Size = new System.Drawing.Size(75, 22);
            this._fileBrowse.StyleController = this._rootLayoutControl;
            this._fileBrowse.TabIndex = 36;
            this._fileBrowse.Text = "&Browse...";
            // 
            // _folderBox
            // 
            this._folderBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._folderBox.EditValue = "";
            this._folderBox.Enabled = false;
            this._folderBox.Location = new System.Drawing.Point(97, 10);
            this._folderBox.Name = "_folderBox";
            this._folderBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._folderBox.Properties.Appearance.Options.UseFont = true;
            this._folderBox.Size = new System.Drawing.Size(728, 22);
            this._folderBox.StyleController = this._rootLayoutControl;
            this._folderBox.TabIndex = 35;
            // 
            // _mainLayoutControlGroup
            // 
            this._mainLayoutControlGroup.GroupBordersVisible = false;
            this._mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._archiveDirectoryLayoutControlGroup,
            this._gridAreaLayoutControlItem});
            this._mainLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._mainLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._mainLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 40D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 1D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._mainLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._mainLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._mainLayoutControlGroup.Size = new System.Drawing.Size(910, 618);
            this._mainLayoutControlGroup.TextVisible = false;
            // 
            // _archiveDirectoryLayoutControlGroup
            // 
            this._archiveDirectoryLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.Transparent;
            this._archiveDirectoryLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._archiveDirectoryLayoutControlGroup.GroupBordersVisible = false;
            this._archiveDirectoryLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._archiveDirectoryTextBoxlayoutControlItem,
            this._archiveDirectoryBrowseLayoutControlItem,
            this._archiveDirectoryLabelLayoutControlItem});
            this._archiveDirectoryLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._archiveDirectoryLayoutControlGroup.Name = "_archiveDirectoryLayoutControlGroup";
            this._archiveDirectoryLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._archiveDirectoryLayoutControlGroup.Size = new System.Drawing.Size(910, 40);
            this._archiveDirectoryLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
            this._archiveDirectoryLayoutControlGroup.Text = " ";
            this._archiveDirectoryLayoutControlGroup.TextLocation = DevExpress.Utils.Locations.Left;
            this._archiveDirectoryLayoutControlGroup.TextVisible = false;
            // 
            // _archiveDirectoryTextBoxlayoutControlItem
            // 
            this._archiveDirectoryTextBoxlayoutControlItem.Control = this._folderBox;
            this._archiveDirectoryTextBoxlayoutControlItem.Location = new System.Drawing.Point(92, 0);
            this._archiveDirectoryTextBoxlayoutControlItem.Name = "_archiveDirectoryTextBoxlayoutControlItem";
            this._archiveDirectoryTextBoxlayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 0);
            this._archiveDirectoryTextBoxlayoutControlItem.Size = new System.Drawing.Size(738, 40);
            this._archiveDirectoryTextBoxlayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this._archiveDirectoryTextBoxlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveDirectoryTextBoxlayoutControlItem.TextVisible = false;
            // 
            // _archiveDirectoryBrowseLayoutControlItem
            // 
            this._archiveDirectoryBrowseLayoutControlItem.Control = this._fileBrowse;
            this._archiveDirectoryBrowseLayoutControlItem.Location = new System.Drawing.Point(830, 0);
            this._archiveDirectoryBrowseLayoutControlItem.Name = "_archiveDirectoryBrowseLayoutControlItem";
            this._archiveDirectoryBrowseLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 5, 10, 0);
            this._archiveDirectoryBrowseLayoutControlItem.Size = new System.Drawing.Size(80, 40);
            this._archiveDirectoryBrowseLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._archiveDirectoryBrowseLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveDirectoryBrowseLayoutControlItem.TextVisible = false;
            // 
            // _archiveDirectoryLabelLayoutControlItem
            // 
            this._archiveDirectoryLabelLayoutControlItem.Control = this._directoryLabel;
            this._archiveDirectoryLabelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._archiveDirectoryLabelLayoutControlItem.Name = "_archiveDirectoryLabelLayoutControlItem";
            this._archiveDirectoryLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 13, 0);
            this._archiveDirectoryLabelLayoutControlItem.Size = new System.Drawing.Size(92, 40);
            this._archiveDirectoryLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._archiveDirectoryLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveDirectoryLabelLayoutControlItem.TextVisible = false;
            // 
            // _gridAreaLayoutControlItem
            // 
            this._gridAreaLayoutControlItem.Control = this._customGridControlView;
            this._gridAreaLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            this._gridAreaLayoutControlItem.Name = "_gridAreaLayoutControlItem";
            this._gridAreaLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._gridAreaLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._gridAreaLayoutControlItem.Size = new System.Drawing.Size(910, 577);
            this._gridAreaLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gridAreaLayoutControlItem.TextVisible = false;
            // 
            // ArchiveView
            // 
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "ArchiveView";
            this.Size = new System.Drawing.Size(910, 618);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._folderBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryTextBoxlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryBrowseLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDirectoryLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridAreaLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _mainLayoutControlGroup;
        private DevExpress.XtraEditors.LabelControl _directoryLabel;
        private Solletra.Win.Controls.SnSimpleButton _fileBrowse;
        private DevExpress.XtraEditors.TextEdit _folderBox;
        private DevExpress.XtraLayout.LayoutControlGroup _archiveDirectoryLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _archiveDirectoryTextBoxlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _archiveDirectoryBrowseLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _archiveDirectoryLabelLayoutControlItem;
        private Solletra.IncuCyte.Win.Mvvm.Views.Common.CustomGridWithDetailGridView _customGridControlView;
        private DevExpress.XtraLayout.LayoutControlItem _gridAreaLayoutControlItem;
        private DevExpress.XtraSplashScreen.SplashScreenManager _waitSplashScreenManager;
    }
}
