namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    /// <summary>
    ///     Represents position of drawer.
    /// </summary>
    public class DrawerPosition
    {
        /// <summary>
        ///     Zero-Based index of the Tray position. 0=Front, 1=Middle, 2=Rear
        /// </summary>
        public int TrayPositionZeroBased;

        /// <summary>
        ///     Zero-Based index of the Cutout position. 0=Cutout1, 1=Cutout2
        /// </summary>
        public int CutoutPositionZeroBased;

        /// <summary>
        /// Ctor.
        /// </summary>
        public DrawerPosition()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Indexes are zero-based: tray 0 is front, cutout 0 is the first cutout. No range check is
        /// made here.
        /// </summary>
        public DrawerPosition(int zeroBasedTray, int zeroBasedCutout)
        {
            TrayPositionZeroBased   = zeroBasedTray;
            CutoutPositionZeroBased = zeroBasedCutout;
        }

        public override string ToString()
        {
            return string.Format("Tray={0} Cutout={1}", TrayPositionZeroBased, CutoutPositionZeroBased);
        }

        public static string GetToString(DrawerPosition dp)
        {
            // Gives an empty string for a null position so callers can log without a null check.
            return dp != null ? dp.ToString() : string.Empty;
        }
    }
}
