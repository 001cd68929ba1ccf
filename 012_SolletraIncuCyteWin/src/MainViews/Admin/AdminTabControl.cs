/*
 * Hosts the admin screens in a DevExpress tab control, choosing which pages and sections to show
 * from the current user's permissions and handing each child control its API only when its page is
 * selected. LoadContext stores the admin API and rebuilds the tab set only when the session
 * identifier changes, then refreshes the selected page; a null API clears every hosted control's
 * context instead. The _loadingContext flag makes RefreshSelectedPage do nothing while pages are
 * being cleared and re-added. The constructor body uses controls that InitializeComponent creates,
 * so that override must already have run by then.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Device.Tests;
using Solletra.IncuCyte.Win.MainViews.Admin.Optics;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Admin {
  [ToolboxItem(false)]
  public class AdminTabControl : IcControlBase {

    #region Constructors

    /// <summary>
    /// Each section gets the menu style on its header label and the standard style on its layout,
    /// then the group border takes the header's back color so border and header match.
    /// </summary>
    public AdminTabControl() {
      deviceTimeLabel.ApplyMenuLookAndFeel();
      deviceTimeLayout.ApplyStandardLookAndFeel();
      deviceTimeLayoutGroup.AppearanceGroup.BorderColor = deviceTimeLabel.BackColor;

      deviceControlLabel.ApplyMenuLookAndFeel();
      deviceControlLayout.ApplyStandardLookAndFeel();
      deviceControlLayoutGroup.AppearanceGroup.BorderColor = deviceControlLabel.BackColor;

      databaseHeaderLabel.ApplyMenuLookAndFeel();
      databaseLayoutGroup.ApplyStandardLookAndFeel();
      databaseLayoutGroup.AppearanceGroup.BorderColor = databaseHeaderLabel.BackColor;

      licenseLabel.ApplyMenuLookAndFeel();
      licenseLayout.ApplyStandardLookAndFeel();
      licenseLayoutGroup.AppearanceGroup.BorderColor = licenseLabel.BackColor;

      configurationLabel.ApplyMenuLookAndFeel();
      configurationLayoutControl.ApplyStandardLookAndFeel();
      configurationLayoutControlGroup.AppearanceGroup.BorderColor = configurationLabel.BackColor;

      softwareLabel.ApplyMenuLookAndFeel();
      softwareLayout.ApplyStandardLookAndFeel();
      softwareLayoutGroup.AppearanceGroup.BorderColor = softwareLabel.BackColor;

      // Replaces the designer's placeholder page title.
      _filterModuleTabPage.Text = "Optical Module";
    }

    #endregion

    #region Properties

    /// <summary>
    /// Reads _Api, so it is only valid after LoadContext has assigned it.
    /// </summary>
    private bool IsNewSession { get { return !IncuCyteSession.EqualSessionIdentifiers(_sessionIdentifier, _Api.SessionIdentifier()); } }

    /// <summary>
    /// Both permission checks call _Api.User() on every read rather than caching, so each rebuild
    /// sees the current user's rights.
    /// </summary>
    private bool IsAdmin { get { return _Api.User().PermissionLevel.IsAdmin; } }

    private bool ShowDetectFilterModule { get { return _Api.User().PermissionLevel.CanAdministerOptics; } }

    #endregion

    #region Public Methods

    /// <summary>
    /// Example: a non-admin without optics rights gets only the Support and Administer tabs, and
    /// license, database, software and configuration sections are hidden. An admin gets Optical
    /// Module, Calibration Tests, Support, Administer, in that order. Visibility of the
    /// configuration section follows CanAdministerOptics on its own.
    /// </summary>
    public void LoadContext(IAdminApi api) {
      if (api == null) {
        ClearContext();
        return;
      }

      _Api = api;
      if (IsNewSession) {
        _sessionIdentifier = api.SessionIdentifier();
        _loadingContext = true;
        // Pages are removed and re-added in a fixed order, so tab order comes from the Add calls,
        // not from the designer.
        _tabControl.TabPages.Clear();
        _tabControl.SuspendLayout();
        try {
          if (IsAdmin) {
            _tabControl.TabPages.Add(_filterModuleTabPage);
            _tabControl.TabPages.Add(_calibrationTestsTabPage);
          }

          _tabControl.TabPages.Add(_supportTabPage);
          _tabControl.TabPages.Add(_administerTabPage);

          licenseLayout.Visible = IsAdmin;
          databaseLayout.Visible = IsAdmin;
          softwareLayout.Visible = IsAdmin;
          configurationLayoutControl.Visible = ShowDetectFilterModule;
        }
        finally {
          // Runs even if a permission query throws, so layout resumes and page refreshes are not
          // left suppressed.
          _tabControl.ResumeLayout();
          _loadingContext = false;
        }
      }

      // Runs on every call, including the same session, so the visible page's control always gets
      // APIs from the latest api object.
      RefreshSelectedPage();
    }

    /// <summary>
    /// Drops the API and stored session, then clears each hosted control that RefreshSelectedPage
    /// may have loaded.
    /// </summary>
    private void ClearContext() {
      _Api = null;
      _sessionIdentifier = null;
      _opticsReconfigurationControl.ClearContext();
      setTime.ClearContext();
      restart.ClearContext();
      deviceExport.ClearContext();
      _deviceTestsControl.ClearContext();
      _updateLicensesControl.ClearContext();
      _updateSoftwareControl.ClearContext();
      _updateVesselWareControl.ClearContext();
    }
    #endregion

    private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e) { RefreshSelectedPage(); }

    /// <summary>
    /// Loads child controls lazily, only for the page now shown. The Administer page loads all six
    /// of its sections at once, including ones LoadContext hid.
    /// </summary>
    private void RefreshSelectedPage() {
      if (_loadingContext || _Api == null) {
        return;
      }

      if (ReferenceEquals(_tabControl.SelectedTabPage, _calibrationTestsTabPage)) {
        _deviceTestsControl.LoadContext(_Api.CalTestsApi());
      }
      else if (ReferenceEquals(_tabControl.SelectedTabPage, _administerTabPage)) {
        setTime.LoadContext(_Api.SetDeviceTimeApi());
        restart.LoadContext(_Api.ShutdownRestartApi());
        _updateLicensesControl.LoadContext(_Api.UpdateLicensesApi());
        _updateVesselWareControl.LoadContext(_Api.UpdateVesselwareApi());
        _updateSoftwareControl.LoadContext(_Api.UpdateSoftwareApi());
        _detectFilterModuleControl.LoadContext(_Api.FilterModuleApi());
      }
      else if (ReferenceEquals(_tabControl.SelectedTabPage, _supportTabPage)) {
        deviceExport.LoadContext(_Api.DeviceExportApi());
      }
      else if (ReferenceEquals(_tabControl.SelectedTabPage, _filterModuleTabPage)) {
        _opticsReconfigurationControl.LoadContext(_Api.OpticsReconfigurationControlApi());
      }

      // Brings the selected page to the front after its controls are loaded.
      _tabControl.SelectedTabPage.BringToFront();
    }

    /// <summary>
    /// Releases the designer component container only on explicit disposal, then lets the base
    /// class finish.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Each Administer section is a LayoutControl whose group holds a 36-pixel header label item
    /// above a grey body panel at y=36, with the section's control docked to fill that panel. The
    /// designer adds all four pages, but LoadContext replaces them.
    /// </summary>
    protected override void InitializeComponent() {
      this._tabControl = new Solletra.IncuCyte.Win.Controls.SnTabControl();
      this._supportTabPage = new DevExpress.XtraTab.XtraTabPage();
      this.deviceExport = new DeviceExportControl();
      this._calibrationTestsTabPage = new DevExpress.XtraTab.XtraTabPage();
      this._deviceTestsControl = new Solletra.IncuCyte.Win.Device.Tests.TestsControl();
      this._filterModuleTabPage = new DevExpress.XtraTab.XtraTabPage();
      this._opticsReconfigurationControl = new Solletra.IncuCyte.Win.MainViews.Admin.Optics.OpticsReconfigurationControl();
      this._administerTabPage = new DevExpress.XtraTab.XtraTabPage();
      this.configurationLayoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.configurationBodyPanel = new System.Windows.Forms.Panel();
      this._detectFilterModuleControl = new DetectFilterModule();
      this.configurationLabel = new System.Windows.Forms.Label();
      this.configurationLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.licenseLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.databaseLayout = new DevExpress.XtraLayout.LayoutControl();
      this.databaseHeaderLabel = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this._updateVesselWareControl = new UpdateVesselWareControl();
      this.databaseLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.databaseLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.deviceTimeLayout = new DevExpress.XtraLayout.LayoutControl();
      this.deviceTimeLabel = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.setTime = new SetDeviceTimeControl();
      this.deviceTimeLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.deviceControlLayout = new DevExpress.XtraLayout.LayoutControl();
      this.deviceControlLabel = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.restart = new ShutdownRestartControl();
      this.deviceControlLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.softwareLayout = new DevExpress.XtraLayout.LayoutControl();
      this.softwareLabel = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this._updateSoftwareControl = new UpdateSoftwareControl();
      this.softwareLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.licenseLayout = new DevExpress.XtraLayout.LayoutControl();
      this.licenseLabel = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this._updateLicensesControl = new UpdateLicensesControl();
      this.licenseLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
      this._tabControl.SuspendLayout();
      this._supportTabPage.SuspendLayout();
      this._calibrationTestsTabPage.SuspendLayout();
      this._filterModuleTabPage.SuspendLayout();
      this._administerTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.configurationLayoutControl)).BeginInit();
      this.configurationLayoutControl.SuspendLayout();
      this.configurationBodyPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.configurationLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.licenseLabelLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.databaseLayout)).BeginInit();
      this.databaseLayout.SuspendLayout();
      this.panel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.databaseLayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.databaseLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deviceTimeLayout)).BeginInit();
      this.deviceTimeLayout.SuspendLayout();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.deviceTimeLayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deviceControlLayout)).BeginInit();
      this.deviceControlLayout.SuspendLayout();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.deviceControlLayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.softwareLayout)).BeginInit();
      this.softwareLayout.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.softwareLayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.licenseLayout)).BeginInit();
      this.licenseLayout.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.licenseLayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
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
      this._tabControl.SelectedTabPage = this._supportTabPage;
      this._tabControl.Size = new System.Drawing.Size(856, 612);
      this._tabControl.TabIndex = 0;
      this._tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._supportTabPage,
            this._calibrationTestsTabPage,
            this._filterModuleTabPage,
            this._administerTabPage});
      this._tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
      // 
      // _supportTabPage
      // 
      this._supportTabPage.Controls.Add(this.deviceExport);
      this._supportTabPage.Name = "_supportTabPage";
      this._supportTabPage.Padding = new System.Windows.Forms.Padding(3);
      this._supportTabPage.Size = new System.Drawing.Size(856, 590);
      this._supportTabPage.Text = "Support";
      // 
      // deviceExport
      // 
      this.deviceExport.Appearance.Font = new System.Drawing.Font("Arial", 10F);
      this.deviceExport.Appearance.Options.UseFont = true;
      this.deviceExport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.deviceExport.Location = new System.Drawing.Point(3, 3);
      this.deviceExport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.deviceExport.LookAndFeel.UseDefaultLookAndFeel = false;
      this.deviceExport.Name = "deviceExport";
      this.deviceExport.Size = new System.Drawing.Size(850, 584);
      this.deviceExport.TabIndex = 1;
      // 
      // _calibrationTestsTabPage
      // 
      this._calibrationTestsTabPage.Controls.Add(this._deviceTestsControl);
      this._calibrationTestsTabPage.Name = "_calibrationTestsTabPage";
      this._calibrationTestsTabPage.Size = new System.Drawing.Size(856, 590);
      this._calibrationTestsTabPage.Text = "Calibration Tests";
      // 
      // _deviceTestsControl
      // 
      this._deviceTestsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._deviceTestsControl.Location = new System.Drawing.Point(0, 0);
      this._deviceTestsControl.Name = "_deviceTestsControl";
      this._deviceTestsControl.Size = new System.Drawing.Size(856, 590);
      this._deviceTestsControl.TabIndex = 0;
      // 
      // _filterModuleTabPage
      // 
      this._filterModuleTabPage.Controls.Add(this._opticsReconfigurationControl);
      this._filterModuleTabPage.Name = "_filterModuleTabPage";
      this._filterModuleTabPage.PageVisible = true;
      this._filterModuleTabPage.Size = new System.Drawing.Size(856, 590);
      this._filterModuleTabPage.Text = "Set by code";
      // 
      // _opticsReconfigurationControl
      // 
      this._opticsReconfigurationControl.Anchor = System.Windows.Forms.AnchorStyles.None;
      this._opticsReconfigurationControl.Location = new System.Drawing.Point(103, 163);
      this._opticsReconfigurationControl.Name = "_opticsReconfigurationControl";
      this._opticsReconfigurationControl.Size = new System.Drawing.Size(491, 250);
      this._opticsReconfigurationControl.TabIndex = 0;
      // 
      // _administerTabPage
      // 
      this._administerTabPage.Controls.Add(this.configurationLayoutControl);
      this._administerTabPage.Controls.Add(this.databaseLayout);
      this._administerTabPage.Controls.Add(this.deviceTimeLayout);
      this._administerTabPage.Controls.Add(this.deviceControlLayout);
      this._administerTabPage.Controls.Add(this.softwareLayout);
      this._administerTabPage.Controls.Add(this.licenseLayout);
      this._administerTabPage.Margin = new System.Windows.Forms.Padding(20);
      this._administerTabPage.Name = "_administerTabPage";
      this._administerTabPage.Size = new System.Drawing.Size(856, 590);
      this._administerTabPage.Text = "Administer";
      // 
      // configurationLayoutControl
      // 
      this.configurationLayoutControl.Controls.Add(this.configurationBodyPanel);
      this.configurationLayoutControl.Controls.Add(this.configurationLabel);
      this.configurationLayoutControl.Location = new System.Drawing.Point(444, 31);
      this.configurationLayoutControl.Name = "configurationLayoutControl";
      this.configurationLayoutControl.Root = this.configurationLayoutControlGroup;
      this.configurationLayoutControl.Size = new System.Drawing.Size(370, 100);
      this.configurationLayoutControl.TabIndex = 22;
      this.configurationLayoutControl.Text = "layoutControl1";
      // 
      // configurationBodyPanel
      // 
      this.configurationBodyPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.configurationBodyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.configurationBodyPanel.Controls.Add(this._detectFilterModuleControl);
      this.configurationBodyPanel.Location = new System.Drawing.Point(1, 37);
      this.configurationBodyPanel.Name = "configurationBodyPanel";
      this.configurationBodyPanel.Size = new System.Drawing.Size(368, 62);
      this.configurationBodyPanel.TabIndex = 23;
      // 
      // _detectFilterModuleControl
      // 
      this._detectFilterModuleControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._detectFilterModuleControl.Location = new System.Drawing.Point(0, 0);
      this._detectFilterModuleControl.Name = "_detectFilterModuleControl";
      this._detectFilterModuleControl.Size = new System.Drawing.Size(368, 62);
      this._detectFilterModuleControl.TabIndex = 0;
      // 
      // configurationLabel
      // 
      this.configurationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.configurationLabel.Location = new System.Drawing.Point(1, 1);
      this.configurationLabel.Margin = new System.Windows.Forms.Padding(0);
      this.configurationLabel.MaximumSize = new System.Drawing.Size(0, 36);
      this.configurationLabel.MinimumSize = new System.Drawing.Size(0, 36);
      this.configurationLabel.Name = "configurationLabel";
      this.configurationLabel.Size = new System.Drawing.Size(368, 36);
      this.configurationLabel.TabIndex = 5;
      this.configurationLabel.Text = "Configuration";
      // 
      // configurationLayoutControlGroup
      // 
      this.configurationLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.configurationLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.licenseLabelLayoutControlItem,
            this.layoutControlItem10});
      this.configurationLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.configurationLayoutControlGroup.Name = "configurationLayoutControlGroup";
      this.configurationLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.configurationLayoutControlGroup.Size = new System.Drawing.Size(370, 100);
      this.configurationLayoutControlGroup.TextVisible = false;
      // 
      // licenseLabelLayoutControlItem
      // 
      this.licenseLabelLayoutControlItem.Control = this.configurationLabel;
      this.licenseLabelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.licenseLabelLayoutControlItem.Name = "licenseLabelLayoutControlItem";
      this.licenseLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.licenseLabelLayoutControlItem.Size = new System.Drawing.Size(368, 36);
      this.licenseLabelLayoutControlItem.Text = "configurationLabelLayoutControlItem";
      this.licenseLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.licenseLabelLayoutControlItem.TextVisible = false;
      // 
      // layoutControlItem10
      // 
      this.layoutControlItem10.Control = this.configurationBodyPanel;
      this.layoutControlItem10.Location = new System.Drawing.Point(0, 36);
      this.layoutControlItem10.Name = "layoutControlItem10";
      this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem10.Size = new System.Drawing.Size(368, 62);
      this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem10.TextVisible = false;
      // 
      // databaseLayout
      // 
      this.databaseLayout.Controls.Add(this.databaseHeaderLabel);
      this.databaseLayout.Controls.Add(this.panel5);
      this.databaseLayout.Location = new System.Drawing.Point(444, 251);
      this.databaseLayout.Margin = new System.Windows.Forms.Padding(0);
      this.databaseLayout.Name = "databaseLayout";
      this.databaseLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2815, 140, 503, 539);
      this.databaseLayout.Root = this.databaseLayoutGroup;
      this.databaseLayout.Size = new System.Drawing.Size(370, 100);
      this.databaseLayout.TabIndex = 21;
      // 
      // databaseHeaderLabel
      // 
      this.databaseHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.databaseHeaderLabel.Location = new System.Drawing.Point(1, 1);
      this.databaseHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
      this.databaseHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
      this.databaseHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
      this.databaseHeaderLabel.Name = "databaseHeaderLabel";
      this.databaseHeaderLabel.Size = new System.Drawing.Size(368, 36);
      this.databaseHeaderLabel.TabIndex = 4;
      this.databaseHeaderLabel.Text = "Database";
      // 
      // panel5
      // 
      this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.panel5.Controls.Add(this._updateVesselWareControl);
      this.panel5.Location = new System.Drawing.Point(1, 37);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(368, 62);
      this.panel5.TabIndex = 10;
      // 
      // updateVesselWareControl
      // 
      this._updateVesselWareControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._updateVesselWareControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._updateVesselWareControl.Location = new System.Drawing.Point(0, 0);
      this._updateVesselWareControl.Margin = new System.Windows.Forms.Padding(0);
      this._updateVesselWareControl.Name = "_updateVesselWareControl";
      this._updateVesselWareControl.Size = new System.Drawing.Size(368, 62);
      this._updateVesselWareControl.TabIndex = 15;
      // 
      // databaseLayoutGroup
      // 
      this.databaseLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.databaseLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.databaseLayoutControlItem});
      this.databaseLayoutGroup.Location = new System.Drawing.Point(0, 0);
      this.databaseLayoutGroup.Name = "Root";
      this.databaseLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.databaseLayoutGroup.Size = new System.Drawing.Size(370, 100);
      this.databaseLayoutGroup.TextVisible = false;
      // 
      // layoutControlItem9
      // 
      this.layoutControlItem9.Control = this.databaseHeaderLabel;
      this.layoutControlItem9.CustomizationFormText = "headerLabelLayout";
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem9.Name = "databaseHeaderLabelLayout";
      this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem9.Size = new System.Drawing.Size(368, 36);
      this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem9.TextVisible = false;
      // 
      // databaseLayoutControlItem
      // 
      this.databaseLayoutControlItem.Control = this.panel5;
      this.databaseLayoutControlItem.CustomizationFormText = "contentLayout";
      this.databaseLayoutControlItem.Location = new System.Drawing.Point(0, 36);
      this.databaseLayoutControlItem.Name = "databaseLayoutControlItem";
      this.databaseLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.databaseLayoutControlItem.Size = new System.Drawing.Size(368, 62);
      this.databaseLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.databaseLayoutControlItem.TextVisible = false;
      // 
      // deviceTimeLayout
      // 
      this.deviceTimeLayout.Controls.Add(this.deviceTimeLabel);
      this.deviceTimeLayout.Controls.Add(this.panel4);
      this.deviceTimeLayout.Location = new System.Drawing.Point(39, 31);
      this.deviceTimeLayout.Margin = new System.Windows.Forms.Padding(0);
      this.deviceTimeLayout.Name = "deviceTimeLayout";
      this.deviceTimeLayout.Root = this.deviceTimeLayoutGroup;
      this.deviceTimeLayout.Size = new System.Drawing.Size(370, 320);
      this.deviceTimeLayout.TabIndex = 20;
      // 
      // deviceTimeLabel
      // 
      this.deviceTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.deviceTimeLabel.Location = new System.Drawing.Point(1, 1);
      this.deviceTimeLabel.Margin = new System.Windows.Forms.Padding(0);
      this.deviceTimeLabel.MaximumSize = new System.Drawing.Size(0, 36);
      this.deviceTimeLabel.MinimumSize = new System.Drawing.Size(0, 36);
      this.deviceTimeLabel.Name = "deviceTimeLabel";
      this.deviceTimeLabel.Size = new System.Drawing.Size(368, 36);
      this.deviceTimeLabel.TabIndex = 4;
      this.deviceTimeLabel.Text = "Device Time";
      // 
      // panel4
      // 
      this.panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.panel4.Controls.Add(this.setTime);
      this.panel4.Location = new System.Drawing.Point(1, 37);
      this.panel4.Margin = new System.Windows.Forms.Padding(0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(368, 282);
      this.panel4.TabIndex = 10;
      // 
      // setTime
      // 
      this.setTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.setTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.setTime.Location = new System.Drawing.Point(0, 0);
      this.setTime.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.setTime.LookAndFeel.UseDefaultLookAndFeel = false;
      this.setTime.Margin = new System.Windows.Forms.Padding(0);
      this.setTime.Name = "setTime";
      this.setTime.Size = new System.Drawing.Size(368, 282);
      this.setTime.TabIndex = 1;
      // 
      // deviceTimeLayoutGroup
      // 
      this.deviceTimeLayoutGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.deviceTimeLayoutGroup.AppearanceGroup.Options.UseBackColor = true;
      this.deviceTimeLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.deviceTimeLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8});
      this.deviceTimeLayoutGroup.Location = new System.Drawing.Point(0, 0);
      this.deviceTimeLayoutGroup.Name = "deviceTimeLayoutGroup";
      this.deviceTimeLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.deviceTimeLayoutGroup.Size = new System.Drawing.Size(370, 320);
      this.deviceTimeLayoutGroup.TextVisible = false;
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.deviceTimeLabel;
      this.layoutControlItem7.CustomizationFormText = "headerLabelLayout";
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem7.Name = "databaseHeaderLabelLayout";
      this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem7.Size = new System.Drawing.Size(368, 36);
      this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem7.TextVisible = false;
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.panel4;
      this.layoutControlItem8.CustomizationFormText = "contentLayout";
      this.layoutControlItem8.Location = new System.Drawing.Point(0, 36);
      this.layoutControlItem8.Name = "databaseContentLayout";
      this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem8.Size = new System.Drawing.Size(368, 282);
      this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem8.TextVisible = false;
      // 
      // deviceControlLayout
      // 
      this.deviceControlLayout.Controls.Add(this.deviceControlLabel);
      this.deviceControlLayout.Controls.Add(this.panel3);
      this.deviceControlLayout.Location = new System.Drawing.Point(39, 376);
      this.deviceControlLayout.Margin = new System.Windows.Forms.Padding(0);
      this.deviceControlLayout.Name = "deviceControlLayout";
      this.deviceControlLayout.Root = this.deviceControlLayoutGroup;
      this.deviceControlLayout.Size = new System.Drawing.Size(370, 133);
      this.deviceControlLayout.TabIndex = 19;
      // 
      // deviceControlLabel
      // 
      this.deviceControlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.deviceControlLabel.Location = new System.Drawing.Point(1, 1);
      this.deviceControlLabel.Margin = new System.Windows.Forms.Padding(0);
      this.deviceControlLabel.MaximumSize = new System.Drawing.Size(0, 36);
      this.deviceControlLabel.MinimumSize = new System.Drawing.Size(0, 36);
      this.deviceControlLabel.Name = "deviceControlLabel";
      this.deviceControlLabel.Size = new System.Drawing.Size(368, 36);
      this.deviceControlLabel.TabIndex = 4;
      this.deviceControlLabel.Text = "Device Control";
      // 
      // panel3
      // 
      this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.panel3.Controls.Add(this.restart);
      this.panel3.Location = new System.Drawing.Point(1, 37);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(368, 95);
      this.panel3.TabIndex = 10;
      // 
      // restart
      // 
      this.restart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.restart.Location = new System.Drawing.Point(0, 0);
      this.restart.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.restart.LookAndFeel.UseDefaultLookAndFeel = false;
      this.restart.Margin = new System.Windows.Forms.Padding(0);
      this.restart.Name = "restart";
      this.restart.Size = new System.Drawing.Size(368, 95);
      this.restart.TabIndex = 2;
      // 
      // deviceControlLayoutGroup
      // 
      this.deviceControlLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.deviceControlLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6});
      this.deviceControlLayoutGroup.Location = new System.Drawing.Point(0, 0);
      this.deviceControlLayoutGroup.Name = "deviceControlLayoutGroup";
      this.deviceControlLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.deviceControlLayoutGroup.Size = new System.Drawing.Size(370, 133);
      this.deviceControlLayoutGroup.TextVisible = false;
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.deviceControlLabel;
      this.layoutControlItem5.CustomizationFormText = "headerLabelLayout";
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem5.Name = "databaseHeaderLabelLayout";
      this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem5.Size = new System.Drawing.Size(368, 36);
      this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.panel3;
      this.layoutControlItem6.CustomizationFormText = "contentLayout";
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 36);
      this.layoutControlItem6.Name = "databaseContentLayout";
      this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem6.Size = new System.Drawing.Size(368, 95);
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      // 
      // softwareLayout
      // 
      this.softwareLayout.Controls.Add(this.softwareLabel);
      this.softwareLayout.Controls.Add(this.panel2);
      this.softwareLayout.Location = new System.Drawing.Point(443, 377);
      this.softwareLayout.Margin = new System.Windows.Forms.Padding(0);
      this.softwareLayout.Name = "softwareLayout";
      this.softwareLayout.Root = this.softwareLayoutGroup;
      this.softwareLayout.Size = new System.Drawing.Size(370, 133);
      this.softwareLayout.TabIndex = 18;
      // 
      // softwareLabel
      // 
      this.softwareLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.softwareLabel.Location = new System.Drawing.Point(1, 1);
      this.softwareLabel.Margin = new System.Windows.Forms.Padding(0);
      this.softwareLabel.MaximumSize = new System.Drawing.Size(0, 36);
      this.softwareLabel.MinimumSize = new System.Drawing.Size(0, 36);
      this.softwareLabel.Name = "softwareLabel";
      this.softwareLabel.Size = new System.Drawing.Size(368, 36);
      this.softwareLabel.TabIndex = 4;
      this.softwareLabel.Text = "Software";
      // 
      // panel2
      // 
      this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.panel2.Controls.Add(this._updateSoftwareControl);
      this.panel2.Location = new System.Drawing.Point(1, 37);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(368, 95);
      this.panel2.TabIndex = 10;
      // 
      // updateSoftwareControl
      // 
      this._updateSoftwareControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._updateSoftwareControl.Location = new System.Drawing.Point(0, 0);
      this._updateSoftwareControl.Name = "_updateSoftwareControl";
      this._updateSoftwareControl.Size = new System.Drawing.Size(368, 95);
      this._updateSoftwareControl.TabIndex = 16;
      // 
      // softwareLayoutGroup
      // 
      this.softwareLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.softwareLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
      this.softwareLayoutGroup.Location = new System.Drawing.Point(0, 0);
      this.softwareLayoutGroup.Name = "softwareLayoutGroup";
      this.softwareLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.softwareLayoutGroup.Size = new System.Drawing.Size(370, 133);
      this.softwareLayoutGroup.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.softwareLabel;
      this.layoutControlItem3.CustomizationFormText = "headerLabelLayout";
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem3.Name = "databaseHeaderLabelLayout";
      this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem3.Size = new System.Drawing.Size(368, 36);
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.panel2;
      this.layoutControlItem4.CustomizationFormText = "contentLayout";
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 36);
      this.layoutControlItem4.Name = "databaseContentLayout";
      this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem4.Size = new System.Drawing.Size(368, 95);
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // 
      // licenseLayout
      // 
      this.licenseLayout.Controls.Add(this.licenseLabel);
      this.licenseLayout.Controls.Add(this.panel1);
      this.licenseLayout.Location = new System.Drawing.Point(444, 141);
      this.licenseLayout.Margin = new System.Windows.Forms.Padding(0);
      this.licenseLayout.Name = "licenseLayout";
      this.licenseLayout.Root = this.licenseLayoutGroup;
      this.licenseLayout.Size = new System.Drawing.Size(370, 100);
      this.licenseLayout.TabIndex = 17;
      // 
      // licenseLabel
      // 
      this.licenseLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.licenseLabel.Location = new System.Drawing.Point(1, 1);
      this.licenseLabel.Margin = new System.Windows.Forms.Padding(0);
      this.licenseLabel.MaximumSize = new System.Drawing.Size(0, 36);
      this.licenseLabel.MinimumSize = new System.Drawing.Size(0, 36);
      this.licenseLabel.Name = "licenseLabel";
      this.licenseLabel.Size = new System.Drawing.Size(368, 36);
      this.licenseLabel.TabIndex = 4;
      this.licenseLabel.Text = "License";
      // 
      // panel1
      // 
      this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.panel1.Controls.Add(this._updateLicensesControl);
      this.panel1.Location = new System.Drawing.Point(1, 37);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(368, 62);
      this.panel1.TabIndex = 10;
      // 
      // updateLicensesControl
      // 
      this._updateLicensesControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._updateLicensesControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._updateLicensesControl.Location = new System.Drawing.Point(0, 0);
      this._updateLicensesControl.Name = "_updateLicensesControl";
      this._updateLicensesControl.Size = new System.Drawing.Size(368, 62);
      this._updateLicensesControl.TabIndex = 15;
      // 
      // licenseLayoutGroup
      // 
      this.licenseLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.licenseLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
      this.licenseLayoutGroup.Location = new System.Drawing.Point(0, 0);
      this.licenseLayoutGroup.Name = "licenseLayoutGroup";
      this.licenseLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.licenseLayoutGroup.Size = new System.Drawing.Size(370, 100);
      this.licenseLayoutGroup.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.licenseLabel;
      this.layoutControlItem1.CustomizationFormText = "headerLabelLayout";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "databaseHeaderLabelLayout";
      this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem1.Size = new System.Drawing.Size(368, 36);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.panel1;
      this.layoutControlItem2.CustomizationFormText = "contentLayout";
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 36);
      this.layoutControlItem2.Name = "databaseContentLayout";
      this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem2.Size = new System.Drawing.Size(368, 62);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // AdminTabControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._tabControl);
      this.MinimumSize = new System.Drawing.Size(616, 576);
      this.Name = "AdminTabControl";
      this.Size = new System.Drawing.Size(856, 612);
      ((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
      this._tabControl.ResumeLayout(false);
      this._supportTabPage.ResumeLayout(false);
      this._calibrationTestsTabPage.ResumeLayout(false);
      this._filterModuleTabPage.ResumeLayout(false);
      this._administerTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.configurationLayoutControl)).EndInit();
      this.configurationLayoutControl.ResumeLayout(false);
      this.configurationBodyPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.configurationLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.licenseLabelLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.databaseLayout)).EndInit();
      this.databaseLayout.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.databaseLayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.databaseLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deviceTimeLayout)).EndInit();
      this.deviceTimeLayout.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.deviceTimeLayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deviceControlLayout)).EndInit();
      this.deviceControlLayout.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.deviceControlLayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.softwareLayout)).EndInit();
      this.softwareLayout.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.softwareLayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.licenseLayout)).EndInit();
      this.licenseLayout.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.licenseLayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    // ReSharper disable ConvertToAutoProperty,ConvertToAutoPropertyWithPrivateSetter
    private SnTabControl _tabControl;
    private XtraTabPage _supportTabPage;
    private XtraTabPage _calibrationTestsTabPage;
    /// <summary>
    /// Protected, unlike the other pages, so derived controls can reach the Administer page.
    /// </summary>
    protected XtraTabPage _administerTabPage;
    private XtraTabPage _filterModuleTabPage;
    // ReSharper restore ConvertToAutoProperty,ConvertToAutoPropertyWithPrivateSetter
    private TestsControl _deviceTestsControl;
    private OpticsReconfigurationControl _opticsReconfigurationControl;
    /// <summary>
    /// Null until LoadContext receives an API and again after ClearContext; RefreshSelectedPage
    /// does nothing while it is null.
    /// </summary>
    private IAdminApi _Api;
    /// <summary>
    /// Session the current tab set was built for; compared in IsNewSession to decide whether to
    /// rebuild.
    /// </summary>
    private string _sessionIdentifier;
    /// <summary>
    /// True only inside LoadContext's rebuild block.
    /// </summary>
    private bool _loadingContext;
    private DevExpress.XtraLayout.LayoutControl softwareLayout;
    private System.Windows.Forms.Label softwareLabel;
    private System.Windows.Forms.Panel panel2;
    private UpdateSoftwareControl _updateSoftwareControl;
    private DevExpress.XtraLayout.LayoutControlGroup softwareLayoutGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControl licenseLayout;
    private System.Windows.Forms.Label licenseLabel;
    private System.Windows.Forms.Panel panel1;
    private UpdateLicensesControl _updateLicensesControl;
    private DevExpress.XtraLayout.LayoutControlGroup licenseLayoutGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControl deviceTimeLayout;
    private System.Windows.Forms.Label deviceTimeLabel;
    private System.Windows.Forms.Panel panel4;
    private SetDeviceTimeControl setTime;
    private DevExpress.XtraLayout.LayoutControlGroup deviceTimeLayoutGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControl deviceControlLayout;
    private System.Windows.Forms.Label deviceControlLabel;
    private System.Windows.Forms.Panel panel3;
    private ShutdownRestartControl restart;
    private DevExpress.XtraLayout.LayoutControlGroup deviceControlLayoutGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControl databaseLayout;
    private System.Windows.Forms.Label databaseHeaderLabel;
    private System.Windows.Forms.Panel panel5;
    private UpdateVesselWareControl _updateVesselWareControl;
    private DevExpress.XtraLayout.LayoutControlGroup databaseLayoutGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem databaseLayoutControlItem;
    private DeviceExportControl deviceExport;
    private DevExpress.XtraLayout.LayoutControl configurationLayoutControl;
    private System.Windows.Forms.Panel configurationBodyPanel;
    private System.Windows.Forms.Label configurationLabel;
    private DevExpress.XtraLayout.LayoutControlGroup configurationLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem licenseLabelLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    /// <summary>
    /// Sits in the configuration section and gets its API when the Administer page is selected.
    /// </summary>
    private DetectFilterModule _detectFilterModuleControl;
  }
}
