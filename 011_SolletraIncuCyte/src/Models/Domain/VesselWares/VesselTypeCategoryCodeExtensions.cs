/*
 * Builds the concrete vessel type that matches a category code from the given state;
 * VesselType.Create reaches it through the state's TypeCode. Dish, Flask, Plate and Slide are
 * handled, and any other code throws.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public static class VesselTypeCategoryCodeExtensions
  {
    public static VesselType CreateVesselType(this VesselTypeCategoryCode code, VesselTypeState s)
    {
      SnAssert.NotNull(s);
      switch (code)
      {
        case VesselTypeCategoryCode.Dish: return new Dish(s);
        case VesselTypeCategoryCode.Flask: return new Flask(s);
        case VesselTypeCategoryCode.Plate: return new Plate(s);
        case VesselTypeCategoryCode.Slide: return new Slide(s);
        default: throw new UnexpectedCaseException(code);
      }
    }
  }
}
