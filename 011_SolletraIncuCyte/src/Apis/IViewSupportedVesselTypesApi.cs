/*
 * Feeds the supported-vessel-types view: the objectives to choose from, the vesselware for a
 * chosen objective magnification, the valid acquisition types and the instrument edition.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Devices.Editions;
  using Solletra.IncuCyte.Models.Domain.Acquisition;
  using Solletra.IncuCyte.Models.Domain.VesselWares;
  using Solletra.IncuCyte.Models.Devices.Optics;

  public interface IViewSupportedVesselTypesApi {
    IEnumerable<Objective> AllObjectives();
    VesselWare GetVesselWareByMagnification(ObjectiveMagnification SelectedObjectiveMagnification);
    IEnumerable<AcquisitionType> GetValidAcquisitionTypes();
    IcEdition GetIcEdition();
  }
}
