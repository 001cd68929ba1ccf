/*
 * Serves the image-details pane of a vessel view: session type, user and preferences, services for
 * job and scan-vessel images, and the editors for documentation, metrics, unmixing, image marks
 * and image-stack sets. IVesselViewImageSiteNavigationAndImageDetailsApi bundles this pane's API
 * with the site navigator, so both come from one object.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Domain.Images;
  using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
  using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
  using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
  using Solletra.IncuCyte.Models.Domain.Users;
  using Solletra.IncuCyte.Models.Devices.Optics;

  public interface IVesselViewImageDetailsApi {
    SessionType SessionType();
    User CurrentUser();
    IJobImageServices JobImageServices();
    IVesselDocumentationEditorApi VesselDocumentationApi();
    IMetricsControlApi MetricControlApi();
    IScanVesselImageServices ScanVesselImageServices();
    IUnmixEditorApi UnmixEditorApi();
    IncuCyteUserPreferences UserPrefs();
    ImageSize GetStandardChipSize(Objective objective);
    /// <summary>
    /// PoiServices is built from the marks hidden in the view plus a flag for whether any marks are
    /// visible.
    /// </summary>
    PoiExportServices PoiServices(IEnumerable<VesselImageMark> hiddenMarks, bool anyMarksVisible);
    IImageMarkApi ImageMarkApi();
    IAddCurrentToImageStackSetApi AddCurrentToImageStackSetApi();
    IDvImageProviderApi DeepViewImageProviderApi();
  }

  public interface IVesselViewImageSiteNavigationAndImageDetailsApi {
    IVesselViewImageSiteNavigatorApi ImageSiteNavigatorApi();
    IVesselViewImageDetailsApi ImageDetailsApi();
  }
}
