/*
 * Gives access to one scan vessel through a single property.
 */
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Services.Scans
{
  public interface IScanVesselProvider
  {
    ScanVessel Vessel { get; }
  }
}
