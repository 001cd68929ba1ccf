/*
 * Sector-based vessel type for dishes: it hands the implied-type state to its base and reports the
 * Dish category code.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class Dish : SectorVesselType
  {
    public Dish(ImpliedTypeVesselTypeState state)
      : base(state)
    {
    }

    public override VesselTypeCategoryCode TypeCode
    {
      get
      {
        return VesselTypeCategoryCode.Dish;
      }
    }
  }
}
