namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;
  using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
  using Solletra.IncuCyte.Models.Domain.Users;

  /// <summary>
  /// Vessel View module for editing metrics.
  /// </summary>
  public interface IVesselViewEditImageCollectionApi {
    /// <summary>
    /// Returns every search image-stack set, for the current user to edit.
    /// </summary>
    IEnumerable<ISearchProcDefImageStackSet> GetAllSearchImageStackSets();
    User CurrentUser();
  }
}
