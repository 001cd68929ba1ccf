using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective;

namespace Solletra.IncuCyte.Win.MainViews.Admin {
  /// <summary>
  /// The main window's Device view: the device administration pages, loaded from the session's
  /// IDeviceApi. Like AdminTabControl, only the selected page's controls get their API.
  /// </summary>
  [ToolboxItem(false)]
  public class DeviceTabControl : IcControlBase {
    private SnTabControl _tabControl;
    private XtraTabPage _administerTabPage;
    private FlowLayoutPanel _administerPanel;
    private SetDeviceTimeControl _setTimeControl;
    private ShutdownRestartControl _shutdownRestartControl;
    private UpdateLicensesControl _updateLicensesControl;
    private SetActiveObjectiveActionControl _setActiveObjectiveControl;
    private IDeviceApi _Api;
    private string _sessionIdentifier;

    public void LoadContext(IDeviceApi api) {
      if (api == null) {
        ClearContext();
        return;
      }

      _Api = api;
      if (!IncuCyteSession.EqualSessionIdentifiers(_sessionIdentifier, api.SessionIdentifier())) {
        _sessionIdentifier = api.SessionIdentifier();
        _tabControl.SelectedTabPage = _administerTabPage;
      }

      RefreshSelectedPage();
    }

    /// <summary>
    /// A new edition changes the objectives and cubes the device offers, so the selected page
    /// reloads from the API.
    /// </summary>
    public void HandleEditionChanged() {
      if (_Api != null) {
        RefreshSelectedPage();
      }
    }

    private void ClearContext() {
      _Api = null;
      _sessionIdentifier = null;
      _setTimeControl.ClearContext();
      _shutdownRestartControl.ClearContext();
      _updateLicensesControl.ClearContext();
      _setActiveObjectiveControl.ClearContext();
    }

    private void RefreshSelectedPage() {
      if (_Api == null) {
        return;
      }

      if (ReferenceEquals(_tabControl.SelectedTabPage, _administerTabPage)) {
        _setTimeControl.LoadContext(_Api.SetDeviceTimeApi());
        _shutdownRestartControl.LoadContext(_Api.ShutdownRestartApi());
        _updateLicensesControl.LoadContext(_Api.UpdateLicensesApi());
        _setActiveObjectiveControl.LoadContext(_Api.DeviceAdministerApi().SetActiveObjectiveApi());
      }
    }

    protected override void InitializeComponent() {
      _tabControl = new SnTabControl();
      _administerTabPage = new XtraTabPage();
      _administerPanel = new FlowLayoutPanel();
      _setTimeControl = new SetDeviceTimeControl();
      _shutdownRestartControl = new ShutdownRestartControl();
      _updateLicensesControl = new UpdateLicensesControl();
      _setActiveObjectiveControl = new SetActiveObjectiveActionControl();
      ((ISupportInitialize)_tabControl).BeginInit();
      _tabControl.SuspendLayout();
      SuspendLayout();

      _tabControl.Dock = DockStyle.Fill;
      _tabControl.Name = "_tabControl";
      _tabControl.TabPages.Add(_administerTabPage);
      _tabControl.SelectedPageChanged += (s, e) => RefreshSelectedPage();

      _administerTabPage.Name = "_administerTabPage";
      _administerTabPage.Text = "Administer";
      _administerTabPage.Controls.Add(_administerPanel);

      // Device time, device control, licence and active objective, one below the other.
      _administerPanel.Dock = DockStyle.Fill;
      _administerPanel.FlowDirection = FlowDirection.TopDown;
      _administerPanel.WrapContents = false;
      _administerPanel.AutoScroll = true;
      _administerPanel.Name = "_administerPanel";
      _administerPanel.Controls.AddRange(new Control[] { _setTimeControl, _shutdownRestartControl, _updateLicensesControl, _setActiveObjectiveControl });

      _setTimeControl.Name = "_setTimeControl";
      _shutdownRestartControl.Name = "_shutdownRestartControl";
      _updateLicensesControl.Name = "_updateLicensesControl";
      _setActiveObjectiveControl.Name = "_setActiveObjectiveControl";

      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(_tabControl);
      Name = "DeviceTabControl";
      Size = new System.Drawing.Size(856, 612);
      ((ISupportInitialize)_tabControl).EndInit();
      _tabControl.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
