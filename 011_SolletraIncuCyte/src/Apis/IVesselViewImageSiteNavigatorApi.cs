/*
 * Supplies the time points an image-site navigator steps through, for a vessel or an analysis job,
 * and whether any search sets or procedure definitions exist.
 */
namespace Solletra.IncuCyte.Apis {
  using System;
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Domain.Users;
  using Solletra.IncuCyte.Models.Domain.Vessels;

  public interface IVesselViewImageSiteNavigatorApi {
    ScanDateTime VesselFirstScannedAt(int vesselID);
    IEnumerable<DateTime> ScanVesselTimes(int vesselID);
    IEnumerable<DateTime> GetAllJobScanDateTimes(int alysJobId);
    SessionType SessionType();
    bool AnySearchSets();
    bool AnySearchProcDefs();
  }
}
