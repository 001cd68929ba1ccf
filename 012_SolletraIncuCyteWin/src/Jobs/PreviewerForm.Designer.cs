namespace Solletra.IncuCyte.Win.Jobs
{
    partial class PreviewerForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager _menuManager;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarSubItem _fileBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _newBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _openBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _saveBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _saveAsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _saveAsReadOnlyBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _closeBarButtonItem;
        private DevExpress.XtraBars.Bar _mainMenuBar;
        private DevExpress.XtraBars.BarStaticItem _setupStateBarStaticItem;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewerControl previewerControl1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem _addImageBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _editMetricsBarItem;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainMenuBar = new DevExpress.XtraBars.Bar();
            this._fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._openBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveAsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveAsReadOnlyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._closeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this._addImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this._newBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._setupStateBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            this.previewerControl1 = new Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewerControl();
            this._editMetricsBarItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _menuManager
            // 
            this._menuManager.AllowCustomization = false;
            this._menuManager.AllowQuickCustomization = false;
            this._menuManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainMenuBar});
            this._menuManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("aa5fb9bd-cc55-4ff1-8f0e-ff5a2211bab2"))});
            this._menuManager.DockControls.Add(this.barDockControl1);
            this._menuManager.DockControls.Add(this.barDockControl2);
            this._menuManager.DockControls.Add(this.barDockControl3);
            this._menuManager.DockControls.Add(this.barDockControl4);
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._fileBarSubItem,
            this._newBarButtonItem,
            this._openBarButtonItem,
            this._saveBarButtonItem,
            this._saveAsBarButtonItem,
            this._saveAsReadOnlyBarButtonItem,
            this._closeBarButtonItem,
            this._setupStateBarStaticItem,
            this.barSubItem1,
            this._addImageBarButtonItem,
            this._editMetricsBarItem});
            this._menuManager.MainMenu = this._mainMenuBar;
            this._menuManager.MaxItemId = 12;
            // 
            // _mainMenuBar
            // 
            this._mainMenuBar.BarName = "Main Menu";
            this._mainMenuBar.DockCol = 0;
            this._mainMenuBar.DockRow = 0;
            this._mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._fileBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this._mainMenuBar.OptionsBar.DrawDragBorder = false;
            this._mainMenuBar.OptionsBar.MultiLine = true;
            this._mainMenuBar.OptionsBar.UseWholeRow = true;
            this._mainMenuBar.Text = "Main Menu";
            // 
            // _fileBarSubItem
            // 
            this._fileBarSubItem.Caption = "File";
            this._fileBarSubItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._fileBarSubItem.Id = 0;
            this._fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._openBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsReadOnlyBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._closeBarButtonItem, true)});
            this._fileBarSubItem.Name = "_fileBarSubItem";
            // 
            // _openBarButtonItem
            // 
            this._openBarButtonItem.Caption = "Open...";
            this._openBarButtonItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._openBarButtonItem.Id = 2;
            this._openBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Open_16x16;
            this._openBarButtonItem.Name = "_openBarButtonItem";
            // 
            // _saveBarButtonItem
            // 
            this._saveBarButtonItem.Caption = "Save";
            this._saveBarButtonItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._saveBarButtonItem.Enabled = false;
            this._saveBarButtonItem.Id = 3;
            this._saveBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Save_16x16;
            this._saveBarButtonItem.Name = "_saveBarButtonItem";
            // 
            // _saveAsBarButtonItem
            // 
            this._saveAsBarButtonItem.Caption = "Save As...";
            this._saveAsBarButtonItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._saveAsBarButtonItem.Id = 4;
            this._saveAsBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveAs_16x16;
            this._saveAsBarButtonItem.Name = "_saveAsBarButtonItem";
            // 
            // _saveAsReadOnlyBarButtonItem
            // 
            this._saveAsReadOnlyBarButtonItem.Caption = "Save Protected Copy...";
            this._saveAsReadOnlyBarButtonItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._saveAsReadOnlyBarButtonItem.Id = 5;
            this._saveAsReadOnlyBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveProtectedCopy_16x16;
            this._saveAsReadOnlyBarButtonItem.Name = "_saveAsReadOnlyBarButtonItem";
            // 
            // _closeBarButtonItem
            // 
            this._closeBarButtonItem.Caption = "Close";
            this._closeBarButtonItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._closeBarButtonItem.Id = 7;
            this._closeBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Close_16x16;
            this._closeBarButtonItem.Name = "_closeBarButtonItem";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Edit";
            this.barSubItem1.CategoryGuid = new System.Guid("aa5fb9bd-cc55-4ff1-8f0e-ff5a2211bab2");
            this.barSubItem1.Id = 9;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._addImageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._editMetricsBarItem)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // _addImageBarButtonItem
            // 
            this._addImageBarButtonItem.Caption = "Add Image(s)";
            this._addImageBarButtonItem.CategoryGuid = new System.Guid("aa5fb9bd-cc55-4ff1-8f0e-ff5a2211bab2");
            this._addImageBarButtonItem.Id = 10;
            this._addImageBarButtonItem.Name = "_addImageBarButtonItem";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this._menuManager;
            this.barDockControl1.Size = new System.Drawing.Size(1267, 22);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 740);
            this.barDockControl2.Manager = this._menuManager;
            this.barDockControl2.Size = new System.Drawing.Size(1267, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 22);
            this.barDockControl3.Manager = this._menuManager;
            this.barDockControl3.Size = new System.Drawing.Size(0, 718);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1267, 22);
            this.barDockControl4.Manager = this._menuManager;
            this.barDockControl4.Size = new System.Drawing.Size(0, 718);
            // 
            // _newBarButtonItem
            // 
            this._newBarButtonItem.Caption = "New...";
            this._newBarButtonItem.CategoryGuid = new System.Guid("b7410db3-3fcf-432f-8765-468063e38e95");
            this._newBarButtonItem.Id = 1;
            this._newBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Add_16x16;
            this._newBarButtonItem.Name = "_newBarButtonItem";
            // 
            // _setupStateBarStaticItem
            // 
            this._setupStateBarStaticItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this._setupStateBarStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this._setupStateBarStaticItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._setupStateBarStaticItem.Caption = "[set by code]";
            this._setupStateBarStaticItem.Id = 8;
            this._setupStateBarStaticItem.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._setupStateBarStaticItem.ItemAppearance.Normal.Options.UseBackColor = true;
            this._setupStateBarStaticItem.ItemAppearance.Normal.Options.UseFont = true;
            this._setupStateBarStaticItem.ItemAppearance.Normal.Options.UseForeColor = true;
            this._setupStateBarStaticItem.Name = "_setupStateBarStaticItem";
            this._setupStateBarStaticItem.Size = new System.Drawing.Size(1016, 0);
            this._setupStateBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Center;
            this._setupStateBarStaticItem.Width = 1016;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 22);
            this.barDockControlTop.Manager = null;
            this.barDockControlTop.Size = new System.Drawing.Size(1267, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 740);
            this.barDockControlBottom.Manager = null;
            this.barDockControlBottom.Size = new System.Drawing.Size(1267, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = null;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 718);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1267, 22);
            this.barDockControlRight.Manager = null;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 718);
            // 
            // previewerControl1
            // 
            this.previewerControl1.AutoScroll = true;
            this.previewerControl1.AutoScrollMinSize = new System.Drawing.Size(1200, 700);
            this.previewerControl1.CollapseTriggered = null;
            this.previewerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewerControl1.EnableAddImages = false;
            this.previewerControl1.HasUnsavedProcDefChanges = false;
            this.previewerControl1.Location = new System.Drawing.Point(0, 22);
            this.previewerControl1.MinimumSize = new System.Drawing.Size(800, 600);
            this.previewerControl1.Name = "previewerControl1";
            this.previewerControl1.Size = new System.Drawing.Size(1267, 718);
            this.previewerControl1.TabIndex = 8;
            // 
            // _editMetricsBarItem
            // 
            this._editMetricsBarItem.Caption = "Edit Metrics";
            this._editMetricsBarItem.Id = 11;
            this._editMetricsBarItem.Name = "_editMetricsBarItem";
            this._editMetricsBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._editMetricsBarItem_ItemClick);
            // 
            // PreviewerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1267, 740);
            this.Controls.Add(this.previewerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.MinimumSize = new System.Drawing.Size(1071, 643);
            this.Name = "PreviewerForm";
            this.Text = "Analysis Definition Setup";
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
