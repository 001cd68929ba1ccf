/*
 * Describes a well as round or rectangular: each concrete shape fixes IsRound, and IsRectangular
 * always returns its negation.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public abstract class WellShape
  {
    public abstract bool IsRound { get; }

    public bool IsRectangular
    {
      get { return !IsRound; }
    }
  }

  public class RoundWellShape : WellShape
  {
    public override bool IsRound
    {
      get { return true; }
    }
  }

  public class RectangularWellShape : WellShape
  {
    public override bool IsRound
    {
      get { return false; }
    }
  }
}
