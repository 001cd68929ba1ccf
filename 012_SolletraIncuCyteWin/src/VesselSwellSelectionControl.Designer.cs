using DevExpress.Utils;

namespace Solletra.IncuCyte.Win
{
    partial class VesselSwellSelectionControl
    {
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager _menuManager;
        private DevExpress.XtraBars.PopupMenu _sectorControlPopupMenu;
        private DevExpress.XtraBars.BarButtonItem _selectColumnBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _selectRowBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _selectAllBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _deselectColumnBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _deselectRowBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _deselectAllBarButtonItem;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(selectionPen != null) selectionPen.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
            this._selectColumnBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._selectRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._selectAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._deselectColumnBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._deselectRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._deselectAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._sectorControlPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sectorControlPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this._menuManager.DockingEnabled = false;
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]{
            this._selectColumnBarButtonItem, this._selectRowBarButtonItem, this._selectAllBarButtonItem, this._deselectColumnBarButtonItem, this._deselectRowBarButtonItem, this._deselectAllBarButtonItem});
            this._menuManager.MaxItemId = 6;
            
            this._selectColumnBarButtonItem.Caption = "Select this Column";
            this._selectColumnBarButtonItem.Id = 0;
            this._selectColumnBarButtonItem.Name = "_selectColumnBarButtonItem";
            this._selectColumnBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._selectColumnBarButtonItem_ItemClick);
            this._selectRowBarButtonItem.Caption = "Select this Row";
            this._selectRowBarButtonItem.Id = 1;
            this._selectRowBarButtonItem.Name = "_selectRowBarButtonItem";
            this._selectRowBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._selectRowBarButtonItem_ItemClick);
            this._selectAllBarButtonItem.Caption = "Select All";
            this._selectAllBarButtonItem.Id = 2;
            this._selectAllBarButtonItem.Name = "_selectAllBarButtonItem";
            this._selectAllBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._selectAllBarButtonItem_ItemClick);

            this._deselectColumnBarButtonItem.Caption = "Deselect this Column";
            this._deselectColumnBarButtonItem.Id = 3;
            this._deselectColumnBarButtonItem.Name = "_deselectColumnBarButtonItem";
            this._deselectColumnBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deselectColumnBarButtonItem_ItemClick);
            this._deselectRowBarButtonItem.Caption = "Deselect this Row";
            this._deselectRowBarButtonItem.Id = 4;
            this._deselectRowBarButtonItem.Name = "_deselectRowBarButtonItem";
            this._deselectRowBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deselectRowBarButtonItem_ItemClick);
            this._deselectAllBarButtonItem.Caption = "Deselect All";
            this._deselectAllBarButtonItem.Id = 5;
            this._deselectAllBarButtonItem.Name = "_deselectAllBarButtonItem";
            this._deselectAllBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deselectAllBarButtonItem_ItemClick);

            this._sectorControlPopupMenu.Manager = this._menuManager;
            this._sectorControlPopupMenu.Name = "_sectorControlPopupMenu";

            this.SwellMouseDown += internalSectorMouseDown;

            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sectorControlPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
        #endregion
    }
}
