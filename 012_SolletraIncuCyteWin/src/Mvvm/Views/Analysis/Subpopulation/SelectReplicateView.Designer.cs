namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation {
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils.MVVM;
    using DevExpress.XtraBars;
    using DevExpress.XtraLayout;
    using Solletra.Win.Controls;
    using Solletra.Win.Mvvm.Views;
    using Solletra.IncuCyte.Win.Models.GraphingView;
    using Solletra.IncuCyte.Win.PlateMaps;

    #endregion // Using Directives

    public partial class SelectReplicateView : SelectReplicateViewBase {
        #region Fields

        private PlateMapGridSelection _gridSelection;
        private PlateMapGrid _plateMapGrid;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private MVVMContext _mvvmContext;
        private BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager _barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem _selectWellBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _selectAllBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _unselectWellBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _unselectAllBarButtonItem;
        private Solletra.IncuCyte.Models.Domain.PlateMaps.PlateMap _plateMap;
        private DevExpress.XtraBars.PopupMenu _popupMenu;
        private SnSimpleButton _okSimpleButton;
        private LayoutControlItem _OkLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;
        private DoubleBufferedPictureBox _plateMapPictureBox;
        private LayoutControlItem _plateMapLayoutControlItem;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #endregion // Fields

        #region Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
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
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._okSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._plateMapPictureBox = new Solletra.Win.Controls.DoubleBufferedPictureBox();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._plateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._OkLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this._selectWellBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._selectAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._unselectWellBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._unselectAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._OkLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._okSimpleButton);
            this._rootLayoutControl.Controls.Add(this._plateMapPictureBox);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1200, 121, 450, 400);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(1200, 800);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _okSimpleButton
            // 
            this._okSimpleButton.Location = new System.Drawing.Point(1120, 766);
            this._okSimpleButton.Name = "_okSimpleButton";
            this._okSimpleButton.Size = new System.Drawing.Size(68, 22);
            this._okSimpleButton.StyleController = this._rootLayoutControl;
            this._okSimpleButton.TabIndex = 8;
            this._okSimpleButton.Text = "OK";
            // 
            // _plateMapPictureBox
            // 
            this._plateMapPictureBox.Location = new System.Drawing.Point(12, 12);
            this._plateMapPictureBox.Name = "_plateMapPictureBox";
            this._plateMapPictureBox.Size = new System.Drawing.Size(1176, 750);
            this._plateMapPictureBox.TabIndex = 4;
            this._plateMapPictureBox.TabStop = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._plateMapLayoutControlItem,
            this._OkLayoutControlItem,
            this.emptySpaceItem1});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1200, 800);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _plateMapLayoutControlItem
            // 
            this._plateMapLayoutControlItem.Control = this._plateMapPictureBox;
            this._plateMapLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._plateMapLayoutControlItem.Name = "_plateMapLayoutControlItem";
            this._plateMapLayoutControlItem.Size = new System.Drawing.Size(1180, 754);
            this._plateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._plateMapLayoutControlItem.TextVisible = false;
            // 
            // _OkLayoutControlItem
            // 
            this._OkLayoutControlItem.Control = this._okSimpleButton;
            this._OkLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._OkLayoutControlItem.Location = new System.Drawing.Point(1108, 754);
            this._OkLayoutControlItem.Name = "_OkLayoutControlItem";
            this._OkLayoutControlItem.Size = new System.Drawing.Size(72, 26);
            this._OkLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._OkLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 754);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1108, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SelectReplicateViewModel);
            // 
            // _popupMenu
            // 
            this._popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._selectWellBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._selectAllBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._unselectWellBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._unselectAllBarButtonItem)});
            this._popupMenu.Manager = this._barManager;
            this._popupMenu.Name = "_popupMenu";
            // 
            // _selectWellBarButtonItem
            // 
            this._selectWellBarButtonItem.Caption = "Select this Well";
            this._selectWellBarButtonItem.Id = 0;
            this._selectWellBarButtonItem.Name = "_selectWellBarButtonItem";
            // 
            // _selectAllBarButtonItem
            // 
            this._selectAllBarButtonItem.Caption = "Select All";
            this._selectAllBarButtonItem.Id = 3;
            this._selectAllBarButtonItem.Name = "_selectAllBarButtonItem";
            // 
            // _unselectWellBarButtonItem
            // 
            this._unselectWellBarButtonItem.Caption = "Deselect this Well";
            this._unselectWellBarButtonItem.Id = 4;
            this._unselectWellBarButtonItem.Name = "_unselectWellBarButtonItem";
            // 
            // _unselectAllBarButtonItem
            // 
            this._unselectAllBarButtonItem.Caption = "Deselect All";
            this._unselectAllBarButtonItem.Id = 7;
            this._unselectAllBarButtonItem.Name = "_unselectAllBarButtonItem";
            // 
            // _barManager
            // 
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._selectWellBarButtonItem,
            this._selectAllBarButtonItem,
            this._unselectWellBarButtonItem,
            this._unselectAllBarButtonItem});
            this._barManager.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1200, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 800);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1200, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 800);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1200, 0);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 800);
            // 
            // SelectReplicateView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SelectReplicateView";
            this.Size = new System.Drawing.Size(1200, 800);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._plateMapPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._OkLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion // Component Designer generated code

        #endregion // Methods
    }
}
