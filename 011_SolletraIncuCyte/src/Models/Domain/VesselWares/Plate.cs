/*
 * Well-based vessel type for plates, built from the shared implied-type state. It reads the well
 * depth from that state, uses microplate terminology, allows plate maps and reports the Plate
 * category code.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class Plate: WellVesselType
  {
    public Plate(ImpliedTypeVesselTypeState state)
      : base(state)
    {
    }
    
    public float WellDepth
    {
      get
      {
        return this.State.PlateWellDepth.Value;
      }
    }

    public override VesselTypeTerminology Terminology
    {
      get { return VesselTypeTerminology.Microplate; }
    }

    public override bool SupportsPlateMaps
    {
      get { return true; }
    }

    public override VesselTypeCategoryCode TypeCode
    {
      get
      {
        return VesselTypeCategoryCode.Plate;
      }
    }
  }
}
