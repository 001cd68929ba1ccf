/*
 * Sorts cube color IDs into two roles, C1 and C2, from a list of cubes, and refuses any ID that
 * would hold both roles. A group is built with CreateCubeColorIdSetPair, then GetCubeColorIndex1
 * answers which role an ID has.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics.Cubes.Colors
{
  public class CubeColorIdSet
  {
    //-----------------------------------------------------------------------
    private readonly List<int> ids;

    //-----------------------------------------------------------------------
    public CubeColorIdSet()
    {
      ids = new List<int>();
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// <para> Ignores null input. </para>
    /// </summary>
    public void Add(int? id)
    {
      // Null IDs are skipped, so a cube without a second color adds nothing to C2.
      if (!id.HasValue) return;
      ids.Add(id.Value);
    }

    //-----------------------------------------------------------------------
    public bool Contains(int index1)
    {
      return ids.Contains(index1);
    }
  }

  //=========================================================================
  public class CubeColorIdSetGroup
  {
    //-----------------------------------------------------------------------
    public static CubeColorIdSetGroup
         CreateCubeColorIdSetPair(IEnumerable<Data.EntityFramework.Cube> cubes)
    {
      var pair = new CubeColorIdSetGroup();
      // Null input gives an empty group rather than an error.
      if (cubes == null) return pair;
      foreach (var cube in cubes)
      {
        pair.AddC1ID(cube.CubeColor1ID);
        pair.AddC2ID(cube.CubeColor2ID);
      }
      return pair;
    }

    //-----------------------------------------------------------------------
    public CubeColorIdSetGroup()
    {
      C1 = new CubeColorIdSet();
      C2 = new CubeColorIdSet();
    }

    //-----------------------------------------------------------------------
    public void AddC1ID(int? id)
    {
      C1.Add(id);
      // The ID is added before the check, so when this throws it is already in C1; a cube with C1
      // = 4 followed by a cube with C2 = 4 throws on the second add, as does one cube using 4 for
      // both.
      if (id != null && C2.Contains(id.Value)) throw GetProhibitedMultipleRolesEX(id.Value);
    }

    //-----------------------------------------------------------------------
    public void AddC2ID(int? id)
    {
      C2.Add(id);
      if (id != null && C1.Contains(id.Value)) throw GetProhibitedMultipleRolesEX(id.Value);
    }

    //-----------------------------------------------------------------------
    private System.Exception GetProhibitedMultipleRolesEX(int id)
    {
      return new UnexpectedCaseException($"{GetType().Name} does not currently" +
       $" support a CubeColorID being used for multiple color roles (C1, C2 etc.). " +
       $"This could indicated the CubeColor is being used by multiple cubes. " +
       $"CubeColorID {id} has multiple roles.");
    }

    //-----------------------------------------------------------------------
    public int GetCubeColorIndex1(int id)
    {
      // C1 is checked first: an ID in C1 gives 1, one in C2 gives 2, and any other ID throws.
      if (C1.Contains(id)) return 1;
      if (C2.Contains(id)) return 2;
      throw new UnexpectedCaseException($"{GetType().Name} only knows about 2 CubeColors.");
    }

    //-----------------------------------------------------------------------
    private CubeColorIdSet C1;
    private CubeColorIdSet C2;
  }
}
