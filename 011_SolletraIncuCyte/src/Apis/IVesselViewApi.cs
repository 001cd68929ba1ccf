/*
 * Gives a vessel view the session's identity and user, and the vessel, scan and job lookups it
 * displays. It also offers a licensing check and hands out the sub-APIs for image navigation,
 * analysis jobs, graph and image export, unmixing, image stacks, movies, marks and usage logging.
 * IVesselViewApiProvider at the end lets a holder supply this API without exposing how it is
 * built.
 */
namespace Solletra.IncuCyte.Apis {
  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Domain.Scans;
  using Solletra.IncuCyte.Models.Domain.Users;
  using Solletra.IncuCyte.Models.Domain.Vessels;

  public interface IVesselViewApi {
    #region Meta-API methods

    /// <summary>
    /// String identifier of the application session. This is a write-once unique id for each distinct coherent
    /// session - mainly to disambiguate users.
    /// </summary>
    /// <returns></returns>
    string SessionIdentifier();

    /// <summary>
    /// String description of the application session.
    /// </summary>
    /// <returns></returns>
    string SessionDescription();

    #endregion Meta-API methods

    ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt);
    IncuCyteUserPreferences UserPrefs();
    ScanDateTime VesselFirstScannedAt(ScanVessel v);
    SessionType SessionType();
    string SessionDescriptor();
    User CurrentUser();
    JobDetails GetJobDetails(int jobID);
    /// <summary>
    /// The caller's UserPermissionLevel is passed in with the SearchJob when the vessel-job pair is
    /// built.
    /// </summary>
    IScanVesselJobPair GetScanVesselJobPair(SearchJob sj, UserPermissionLevel pl);
    SearchVessel GetSearchVessel(int vesselID);
    /// <summary>
    /// GetJob needs both a job id and an already loaded ScanVessel, whereas GetJobDetails needs
    /// only the id.
    /// </summary>
    Job GetJob(int jobID, ScanVessel v);
    bool IsLicensingValid();

    IVesselViewImageSiteNavigationAndImageDetailsApi ImageSiteNavigationAndImageDetailsApi();
    IAlysJobGridApi AlysJobGridApi();
    ILaunchAnalysisJobApi LaunchAnalysisJobsApi();
    IGraphExportApi GraphExportApi();
    IImageExportApi ImageExportApi();
    IUnmixEditorApi UnmixEditorApi();
    IProcDefGridApi ProcDefGridApi();
    IImageStackGridApi ImageStackGridApi();
    IAlysJobDetailsApi AlysJobDetailsApi();
    IVesselViewEditImageCollectionApi VesselViewEditImageCollectionApi();
    IMovieSettingsApi MovieSettingsApi();
    IImageMarkApi ImageMarkApi();
    IImportExportProcDefFormApi ImportExportProcDefFormApi();
    IUsageLoggerApi UsageLoggerApi();
    IDeepViewDemoApi DeepViewDemoApi();
  }

  public interface IVesselViewApiProvider {
    IVesselViewApi VesselViewApi();
  }
}
