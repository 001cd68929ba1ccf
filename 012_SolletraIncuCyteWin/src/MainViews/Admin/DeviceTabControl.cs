using System.ComponentModel;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective;

namespace Solletra.IncuCyte.Win.MainViews.Admin {
  /// <summary>
  /// The main window's Device view: AdminTabControl's pages (Optical Module, Calibration Tests,
  /// Support, Administer) on the session's API, with the active objective's action on the
  /// Administer page.
  /// </summary>
  [ToolboxItem(false)]
  public class DeviceTabControl : AdminTabControl {
    private readonly SetActiveObjectiveActionControl _setActiveObjectiveControl = new SetActiveObjectiveActionControl();
    private IDeviceApi _deviceApi;

    public DeviceTabControl() {
      // Below the device control section, in the Administer page's left column.
      _setActiveObjectiveControl.Name = "_setActiveObjectiveControl";
      _setActiveObjectiveControl.Location = new System.Drawing.Point(39, 529);
      _setActiveObjectiveControl.Size = new System.Drawing.Size(370, 29);
      _administerTabPage.Controls.Add(_setActiveObjectiveControl);
    }

    /// <summary>
    /// The session's API serves the admin pages as well (ApiImpl is both); null clears them.
    /// </summary>
    public void LoadContext(IDeviceApi api) {
      _deviceApi = api;
      LoadContext(api as IAdminApi);
      if (api == null) {
        _setActiveObjectiveControl.ClearContext();
      }
      else {
        _setActiveObjectiveControl.LoadContext(api.DeviceAdministerApi().SetActiveObjectiveApi());
      }
    }

    /// <summary>
    /// A new edition changes the objectives and cubes the device offers, so the pages reload from
    /// the API.
    /// </summary>
    public void HandleEditionChanged() {
      if (_deviceApi != null) {
        LoadContext(_deviceApi);
      }
    }
  }
}
