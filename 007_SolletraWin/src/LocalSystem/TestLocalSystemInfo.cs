using System.Drawing;

namespace Solletra.Win.LocalSystem
{
    /// <summary>Window metrics that tests set, starting from this machine's values.</summary>
    public class TestLocalSystemInfo : ILocalSystemInfo
    {
        public int Form_TitleBar_Height_pixels { get; set; }

        public Size Form_FixedFrameBorder_Size_pixels { get; set; }

        public Rectangle PrimaryScreen_WorkingArea_Size_pixels { get; set; }

        /// <summary>Copies the values of the machine the test runs on.</summary>
        public void LoadRealValues()
        {
            var real = new LocalSystemInfo();
            Form_TitleBar_Height_pixels = real.Form_TitleBar_Height_pixels;
            Form_FixedFrameBorder_Size_pixels = real.Form_FixedFrameBorder_Size_pixels;
            PrimaryScreen_WorkingArea_Size_pixels = real.PrimaryScreen_WorkingArea_Size_pixels;
        }
    }
}
