/*
 * Sector-based vessel type for flasks: it hands the implied-type state to its base and reports the
 * Flask category code.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class Flask : SectorVesselType
  {
    public Flask(ImpliedTypeVesselTypeState state)
      : base(state)
    {
    }

    public override VesselTypeCategoryCode TypeCode
    {
      get
      {
        return VesselTypeCategoryCode.Flask;
      }
    }
  }
}
