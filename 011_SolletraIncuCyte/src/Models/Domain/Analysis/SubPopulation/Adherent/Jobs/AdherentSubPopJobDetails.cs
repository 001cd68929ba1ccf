/*
 * Wraps job details for adherent sub-population analysis and exposes the base procedure definition
 * typed as AdherentSubPopProcDef.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs {
  public class AdherentSubPopJobDetails : JobDetails {

    public AdherentSubPopJobDetails( AdherentSubPopJobDetailsState aState, IScanVesselImageFactory aFactory )
      : base( aState, aFactory ) {
    }

    /// <summary>
    /// Hides the base ProcDef; the cast throws InvalidCastException if the base holds another
    /// procedure definition type.
    /// </summary>
    public new AdherentSubPopProcDef ProcDef {
      get {
        return (AdherentSubPopProcDef)base.ProcDef;
      }
    }

  }
}
