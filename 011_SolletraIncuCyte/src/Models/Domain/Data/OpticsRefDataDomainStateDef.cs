/*
 * Produces the hardwired optics reference data as state objects. Each method asks
 * OpticsReferenceDataDef for an Entity Framework entity and passes it through
 * IncuCyteDbTypeConverterUnpaired to get the matching state type. The two ID switches map numbers
 * onto the named factory methods, so they must stay in step with those methods. Every call
 * rebuilds and reconverts its entity.
 */
using System;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.ReferenceData.Optics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Objective = Solletra.IncuCyte.Models.Data.EntityFramework.Objective;
using Cube = Solletra.IncuCyte.Models.Data.EntityFramework.Cube;
using CubeColor = Solletra.IncuCyte.Models.Data.EntityFramework.CubeColor;

namespace Solletra.IncuCyte.Models.Domain.Data
{
  /// <summary>
  /// Domain data, but something we can reasonably set as a default, 
  /// </summary>
  public class OpticsRefDataDomainStateDef
  {
    private IncuCyteDbTypeConverterUnpaired Converter;
    private OpticsReferenceDataDef DataDef;

    public OpticsRefDataDomainStateDef()
    {
      /* There shouldn't be any functions here that cache.  The result of 
       * this RefData stuff is hardwired, and it should be re-calculated every
       * time anyway ... */
      Converter = new IncuCyteDbTypeConverterUnpaired();
      DataDef = new OpticsReferenceDataDef();
    }

    public ObjectiveState Create20xObjective()
    {
      Objective def = DataDef.Create20xObjective();
      return Converter.Convert(def);
    }

    public ObjectiveState Create10xObjective()
    {
      Objective def = DataDef.Create10xObjective();
      return Converter.Convert(def);
    }

    public ObjectiveState Create4xObjective()
    {
      Objective def = DataDef.Create4xObjective();
      return Converter.Convert(def);
    }

    public CubeState CreateCube(int id)
    {
      // ID 1 is the phase cube with green and red colors, and ID 2 is the phase-only cube. For
      // example, CreateCube(3) throws UnexpectedCaseException with 3 in its message.
      switch (id)
      {
        case 1:
          return CreatePhaseGreenRedCube();

        case 2:
          return CreatePhaseCube();

        default:
          throw new UnexpectedCaseException("Cube for ID {0} is unknown.".FormatSafe(id));
      }
    }

    public CubeState CreatePhaseGreenRedCube()
    {
      Cube def = DataDef.CreatePhaseGreenRedCube();
      // The colors are attached to the entity before conversion, so they are part of what
      // Converter sees. CreatePhaseCube attaches none.
      def.CubeColor1 = DataDef.CreateGreenCubeColor();
      def.CubeColor2 = DataDef.CreateRedCubeColor();
      return Converter.Convert(def);
    }

    public CubeState CreatePhaseCube()
    {
      Cube def = DataDef.CreatePhaseCube();
      return Converter.Convert(def);
    }

    public CubeColorState CreateGreenCubeColor()
    {
      CubeColor def = DataDef.CreateGreenCubeColor();
      return Converter.Convert(def);
    }

    public CubeColorState CreateRedCubeColor()
    {
      CubeColor def = DataDef.CreateRedCubeColor();
      return Converter.Convert(def);
    }

    public CubeColorState CreateCubeColor(int id)
    {
      // ID 1 maps to green and ID 2 to red, the same order as CubeColor1 and CubeColor2 in
      // CreatePhaseGreenRedCube. Other IDs throw.
      switch (id)
      {
        case 1:
          return CreateGreenCubeColor();

        case 2:
          return CreateRedCubeColor();

        default:
          throw new UnexpectedCaseException("CubeColor for ID {0} is unknown.".FormatSafe(id));
      }
    }
  }
}
