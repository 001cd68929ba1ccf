/*
 * Backs the completed-scans view: it tells whether scans exist and what this session can do, and
 * looks scans up by ScanDateTime. It also loads reference layouts and scan logs.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;
  using System.Threading.Tasks;

  using Solletra.IncuCyte.Models.Domain.Scans;
  using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
  using Solletra.IncuCyte.Models.Domain.Vessels;

  /// <summary>
  /// API for View Completed Scans (CompletedScans/Index.cshtml) 
  /// </summary>
  public interface IViewCompletedScansApi {
    bool SessionProcessesMetrics();
    bool ScansExist();
    string SessionSimpleTypeDescription();
    bool DoesScanExist(ScanDateTime s);
    ReferenceLayout GetReferenceScanLayout(int scanLayoutID);
    Scan GetScan(ScanDateTime dt);
    string ScanLog(ScanDateTime dt);
    bool SessionCanConnect();
    bool OffersScanLog();

    /// <summary>
    /// Only AllScans and GetLatestScan are asynchronous; the other lookups return directly.
    /// </summary>
    Task<IEnumerable<CompletedScan>> AllScans();
    Task<Scan> GetLatestScan();

    IScanTimeInfoProvider ScanTimeInfoServices();
    ICompactVesselViewApi CompactVesselViewApi();
  }
}
