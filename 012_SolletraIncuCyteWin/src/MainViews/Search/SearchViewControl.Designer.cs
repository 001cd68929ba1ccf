namespace Solletra.IncuCyte.Win.MainViews.Search
{
  partial class SearchViewControl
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
        _tabControl = new Solletra.IncuCyte.Win.Controls.SnTabControl();
        _scannedVesselsTab = new DevExpress.XtraTab.XtraTabPage();
        _vesselGrid = new Solletra.IncuCyte.Win.Vessels.VesselGrids.VesselGrid();
        _analysisJobsTab = new DevExpress.XtraTab.XtraTabPage();
        _alysJobGrid = new Solletra.IncuCyte.Win.Jobs.Grids.AlysJobGrid();
        _procDefTab = new DevExpress.XtraTab.XtraTabPage();
        _procDefGrid = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefGrid();
        _deleteVesselsTab = new DevExpress.XtraTab.XtraTabPage();
        _deleteVesselsGridControl = new Solletra.IncuCyte.Win.Vessels.VesselGrids.VesselGrid();
        _userAccountsTab = new DevExpress.XtraTab.XtraTabPage();
        _userAdminView = new Solletra.IncuCyte.Win.Mvvm.Views.Manage.UserAdminView();
        ((System.ComponentModel.ISupportInitialize)(_tabControl)).BeginInit();
        _tabControl.SuspendLayout();
        _scannedVesselsTab.SuspendLayout();
        _analysisJobsTab.SuspendLayout();
        _procDefTab.SuspendLayout();
        _deleteVesselsTab.SuspendLayout();
        _userAccountsTab.SuspendLayout();
        this.SuspendLayout();
        // 
        // _tabControl
        // 
        _tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        _tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        _tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        _tabControl.Location = new System.Drawing.Point(0, 0);
        _tabControl.Name = "_tabControl";
        _tabControl.PaintStyleName = "SnTabControlStyle";
        _tabControl.SelectedTabPage = _scannedVesselsTab;
        _tabControl.Size = new System.Drawing.Size(1020, 527);
        _tabControl.TabIndex = 2;
        _tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            _scannedVesselsTab,
            _analysisJobsTab,
            _procDefTab,
            _deleteVesselsTab,
            _userAccountsTab});
        // 
        // _scannedVesselsTab
        // 
        _scannedVesselsTab.Controls.Add(_vesselGrid);
        _scannedVesselsTab.Name = "_scannedVesselsTab";
        _scannedVesselsTab.Size = new System.Drawing.Size(1020, 505);
        _scannedVesselsTab.Text = "Scanned Vessels";
        // 
        // _vesselGrid
        // 
        _vesselGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        _vesselGrid.Location = new System.Drawing.Point(0, 0);
        _vesselGrid.Name = "_vesselGrid";
        _vesselGrid.Size = new System.Drawing.Size(1020, 505);
        _vesselGrid.TabIndex = 0;
        // 
        // _analysisJobsTab
        // 
        _analysisJobsTab.Controls.Add(_alysJobGrid);
        _analysisJobsTab.Name = "_analysisJobsTab";
        _analysisJobsTab.Size = new System.Drawing.Size(1020, 505);
        _analysisJobsTab.Text = "Analysis Jobs";
        // 
        // _alysJobGrid
        // 
        _alysJobGrid.AutoScroll = true;
        _alysJobGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        _alysJobGrid.Location = new System.Drawing.Point(0, 0);
        _alysJobGrid.Name = "_alysJobGrid";
        _alysJobGrid.Size = new System.Drawing.Size(1020, 505);
        _alysJobGrid.TabIndex = 0;
        // 
        // _procDefTab
        // 
        _procDefTab.Controls.Add(_procDefGrid);
        _procDefTab.Name = "_procDefTab";
        _procDefTab.Size = new System.Drawing.Size(1020, 505);
        _procDefTab.Text = "Analysis Definitions";
        // 
        // _procDefGrid
        // 
        _procDefGrid.AutoScroll = true;
        _procDefGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        _procDefGrid.FilterColumnVisible = false;
        _procDefGrid.Location = new System.Drawing.Point(0, 0);
        _procDefGrid.Name = "_procDefGrid";
        _procDefGrid.ObjectiveColumnVisible = false;
        _procDefGrid.ReadOnlyColumnVisible = false;
        _procDefGrid.Size = new System.Drawing.Size(1020, 505);
        _procDefGrid.TabIndex = 0;
        // 
        // _deleteVesselsTab
        // 
        _deleteVesselsTab.Controls.Add(_deleteVesselsGridControl);
        _deleteVesselsTab.Margin = new System.Windows.Forms.Padding(0);
        _deleteVesselsTab.Name = "_deleteVesselsTab";
        _deleteVesselsTab.Size = new System.Drawing.Size(1020, 505);
        _deleteVesselsTab.Text = "Vessel Delete";
        // 
        // _deleteVesselsGridControl
        // 
        _deleteVesselsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        _deleteVesselsGridControl.Location = new System.Drawing.Point(0, 0);
        _deleteVesselsGridControl.Margin = new System.Windows.Forms.Padding(0);
        _deleteVesselsGridControl.Name = "_deleteVesselsGridControl";
        _deleteVesselsGridControl.Size = new System.Drawing.Size(1020, 505);
        _deleteVesselsGridControl.TabIndex = 0;
        // 
        // _userAccountsTab
        // 
        _userAccountsTab.Controls.Add(_userAdminView);
        _userAccountsTab.Margin = new System.Windows.Forms.Padding(0);
        _userAccountsTab.Name = "_userAccountsTab";
        _userAccountsTab.Size = new System.Drawing.Size(1020, 505);
        _userAccountsTab.Text = "User Accounts";
        // 
        // _userAdminView
        // 
        _userAdminView.Dock = System.Windows.Forms.DockStyle.Fill;
        _userAdminView.Location = new System.Drawing.Point(3, 3);
        _userAdminView.Margin = new System.Windows.Forms.Padding(0);
        _userAdminView.Name = "_userAdminView";
        _userAdminView.Size = new System.Drawing.Size(1014, 499);
        _userAdminView.TabIndex = 2;
        // 
        // SearchViewControl
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(_tabControl);
        this.Name = "SearchViewControl";
        this.Size = new System.Drawing.Size(1020, 527);
        ((System.ComponentModel.ISupportInitialize)(_tabControl)).EndInit();
        _tabControl.ResumeLayout(false);
        _scannedVesselsTab.ResumeLayout(false);
        _analysisJobsTab.ResumeLayout(false);
        _procDefTab.ResumeLayout(false);
        _deleteVesselsTab.ResumeLayout(false);
        _userAccountsTab.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private Solletra.IncuCyte.Win.Jobs.Grids.AlysJobGrid _alysJobGrid;
    private Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefGrid _procDefGrid;
    private Solletra.IncuCyte.Win.Controls.SnTabControl _tabControl;
    private DevExpress.XtraTab.XtraTabPage _analysisJobsTab;
    private DevExpress.XtraTab.XtraTabPage _procDefTab;
    private DevExpress.XtraTab.XtraTabPage _scannedVesselsTab;
    private DevExpress.XtraTab.XtraTabPage _userAccountsTab;
    private Solletra.IncuCyte.Win.Vessels.VesselGrids.VesselGrid _vesselGrid;
    private DevExpress.XtraTab.XtraTabPage _deleteVesselsTab;
    private Solletra.IncuCyte.Win.Vessels.VesselGrids.VesselGrid _deleteVesselsGridControl;
    private IncuCyte.Win.Mvvm.Views.Manage.UserAdminView _userAdminView;
  }
}
