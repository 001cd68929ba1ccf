/*
 * Backs the viewing of calibration tests: device details, the test list, the user and preferences,
 * DeepView image providers, and auto-scaled colour ranges for a test image stack.
 */
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;

namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Domain.Diagnostics;
  using Solletra.IncuCyte.Models.Domain.Users;

  public interface IViewableCalTestApi {
    IAboutDeviceDetails GetAboutDeviceDetails();
    string SessionIdentifier();
    IEnumerable<ViewableCalTest> GetTests();
    IncuCyteUserPreferences UserPrefs();
    IDvImageProviderApi DeepViewImageProviderApi();
    IDeepViewDemoApi DeepViewDemoApi();
    User CurrentUser();
    /// <summary>
    /// The caller supplies the fluorescence image's minimum and maximum together with the
    /// identifier of the cal-test stack.
    /// </summary>
    DvColorRange GetCalTestAutoScales(float fluorescenceImageMin, float fluorescenceImageMax, CalTestImageStackIdentifierState id);
  }
}
