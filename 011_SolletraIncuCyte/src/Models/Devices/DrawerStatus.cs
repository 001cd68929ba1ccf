/*
 * Declares an empty drawer status class with only a parameterless constructor.
 */
namespace Solletra.IncuCyte.Models.Devices
{
  public class DrawerStatus
  {
    public DrawerStatus()
    {
    }
  }
}
