/*
 * Holds a zero-based tray index and cutout index within a drawer as public fields, both 0 by
 * default, with a text form.
 */
namespace Solletra.IncuCyte.Models.Devices
{
  public class DrawerPosition
  {
    public int TrayPositionZeroBased;
    public int CutoutPositionZeroBased;

    //-------------------------------------------------------------------------------
    public DrawerPosition() : this(0, 0)
    {
    }

    //-------------------------------------------------------------------------------
    public DrawerPosition(int zeroBasedTray, int zeroBasedCutout)
    {
      TrayPositionZeroBased = zeroBasedTray;
      CutoutPositionZeroBased = zeroBasedCutout;
    }

    //-------------------------------------------------------------------------------
    public override string ToString()
    {
      return string.Format("Tray={0} Cutout={1}",
                           TrayPositionZeroBased, CutoutPositionZeroBased);
    }

    //-------------------------------------------------------------------------------
    public static string GetToString(DrawerPosition dp)
    {
      // A null position gives an empty string instead of throwing.
      return dp != null ? dp.ToString() : string.Empty;
    }
  }
}
