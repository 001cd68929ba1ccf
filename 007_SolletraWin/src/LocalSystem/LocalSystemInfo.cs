using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win.LocalSystem
{
    /// <summary>The window metrics and primary working area of this machine.</summary>
    public class LocalSystemInfo : ILocalSystemInfo
    {
        public int Form_TitleBar_Height_pixels => SystemInformation.CaptionHeight;

        public Size Form_FixedFrameBorder_Size_pixels => SystemInformation.FixedFrameBorderSize;

        public Rectangle PrimaryScreen_WorkingArea_Size_pixels => Screen.PrimaryScreen.WorkingArea;
    }
}
