namespace Solletra.IncuCyte.Win.MainViews.Archiving
{
  partial class ArchivesMainView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
      this._tabControl = new Solletra.IncuCyte.Win.Controls.SnTabControl();
      this._CreateNewArchiveTabPage = new DevExpress.XtraTab.XtraTabPage();
      this._CreateNewArchiveGrid = new Solletra.IncuCyte.Win.Vessels.VesselGrids.VesselGrid();
      this._ViewDeviceAttachedArchVesselsTabPage = new DevExpress.XtraTab.XtraTabPage();
      this._archiveViewAttached = new Solletra.IncuCyte.Win.Mvvm.Views.Main.ArchiveView();
      ((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
      this._tabControl.SuspendLayout();
      this._CreateNewArchiveTabPage.SuspendLayout();
      this._ViewDeviceAttachedArchVesselsTabPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // _tabControl
      // 
      this._tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._tabControl.Location = new System.Drawing.Point(0, 0);
      this._tabControl.Name = "_tabControl";
      this._tabControl.PaintStyleName = "SnTabControlStyle";
      this._tabControl.SelectedTabPage = this._CreateNewArchiveTabPage;
      this._tabControl.Size = new System.Drawing.Size(872, 548);
      this._tabControl.TabIndex = 0;
      this._tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._CreateNewArchiveTabPage,
            this._ViewDeviceAttachedArchVesselsTabPage});
      this._tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this._tabControl_SelectedPageChanged);
      // 
      // _CreateNewArchiveTabPage
      // 
      this._CreateNewArchiveTabPage.Controls.Add(this._CreateNewArchiveGrid);
      this._CreateNewArchiveTabPage.Name = "_CreateNewArchiveTabPage";
      this._CreateNewArchiveTabPage.Size = new System.Drawing.Size(872, 526);
      this._CreateNewArchiveTabPage.Text = "Create New Archive";
      // 
      // _CreateNewArchiveGrid
      // 
      this._CreateNewArchiveGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this._CreateNewArchiveGrid.Location = new System.Drawing.Point(0, 0);
      this._CreateNewArchiveGrid.Name = "_CreateNewArchiveGrid";
      this._CreateNewArchiveGrid.Size = new System.Drawing.Size(872, 526);
      this._CreateNewArchiveGrid.TabIndex = 1;
      // 
      // _ViewDeviceAttachedArchVesselsTabPage
      // 
      this._ViewDeviceAttachedArchVesselsTabPage.Controls.Add(this._archiveViewAttached);
      this._ViewDeviceAttachedArchVesselsTabPage.Name = "_ViewDeviceAttachedArchVesselsTabPage";
      this._ViewDeviceAttachedArchVesselsTabPage.Size = new System.Drawing.Size(872, 526);
      this._ViewDeviceAttachedArchVesselsTabPage.Text = "View Archives Attached to IncuCyte";
      // 
      // _archiveViewAttached
      // 
      this._archiveViewAttached.Dock = System.Windows.Forms.DockStyle.Fill;
      this._archiveViewAttached.Location = new System.Drawing.Point(0, 0);
      this._archiveViewAttached.Name = "_archiveViewAttached";
      this._archiveViewAttached.Size = new System.Drawing.Size(872, 526);
      this._archiveViewAttached.TabIndex = 3;
      // 
      // ArchivesMainView
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._tabControl);
      this.Name = "ArchivesMainView";
      this.Size = new System.Drawing.Size(872, 548);
      ((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
      this._tabControl.ResumeLayout(false);
      this._CreateNewArchiveTabPage.ResumeLayout(false);
      this._ViewDeviceAttachedArchVesselsTabPage.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private IncuCyte.Win.Controls.SnTabControl _tabControl;
    private DevExpress.XtraTab.XtraTabPage _CreateNewArchiveTabPage;
    private DevExpress.XtraTab.XtraTabPage _ViewDeviceAttachedArchVesselsTabPage;
    private IncuCyte.Win.Vessels.VesselGrids.VesselGrid _CreateNewArchiveGrid;
    private IncuCyte.Win.Mvvm.Views.Main.ArchiveView _archiveViewAttached;
  }
}
