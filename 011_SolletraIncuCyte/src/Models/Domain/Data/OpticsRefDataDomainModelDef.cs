/*
 * Builds the device optics objects (Objective, Cube, CubeColor) by asking one
 * OpticsRefDataDomainStateDef for a state object and wrapping it in a new domain object. Nothing
 * is cached here, so each call returns a fresh object.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Data
{
  /// <summary>
  /// Domain data, but something we can reasonably set as a default, 
  /// </summary>
  public class OpticsRefDataDomainModelDef
  {
    /// <summary>
    /// Created once in the constructor and shared by every factory method below.
    /// </summary>
    private OpticsRefDataDomainStateDef DataDef;

    public OpticsRefDataDomainModelDef()
    {
      DataDef = new OpticsRefDataDomainStateDef();
    }

    public Objective Create20xObjective()
    {
      return new Objective(DataDef.Create20xObjective());
    }

    public Objective Create10xObjective()
    {
      return new Objective(DataDef.Create10xObjective());
    }

    public Objective Create4xObjective()
    {
      return new Objective(DataDef.Create4xObjective());
    }

    /// <summary>
    /// The state builder knows only IDs 1 and 2; for any other ID it throws
    /// UnexpectedCaseException.
    /// </summary>
    public Cube CreateCubeFromID(int id)
    {
      return new Cube(DataDef.CreateCube(id));
    }

    public Cube CreatePhaseGreenRedCube()
    {
      return new Cube(DataDef.CreatePhaseGreenRedCube());
    }

    public Cube CreatePhaseCube()
    {
      return new Cube(DataDef.CreatePhaseCube());
    }

    /// <summary>
    /// A convenience:
    /// </summary>
    public CubeColor CreateGreenCubeColor()
    {
      return new CubeColor(DataDef.CreateGreenCubeColor());
    }

    public CubeColor CreateRedCubeColor()
    {
      return new CubeColor(DataDef.CreateRedCubeColor());
    }
  }
}
