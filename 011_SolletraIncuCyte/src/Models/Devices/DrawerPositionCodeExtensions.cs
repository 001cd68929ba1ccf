/*
 * Maps each DrawerPositionCode to its display name; any value other than Front, Middle or Rear
 * throws UnexpectedCaseException.
 */
namespace Solletra.IncuCyte.Models.Devices
{
  public static class DrawerPositionCodeExtensions
  {
    public static string Description(this DrawerPositionCode code)
    {
      switch (code)
      {
        case DrawerPositionCode.Front: return "Front";
        case DrawerPositionCode.Middle: return "Middle";
        case DrawerPositionCode.Rear: return "Rear";
        default: throw new UnexpectedCaseException(code);
      }
    }
  }
}
