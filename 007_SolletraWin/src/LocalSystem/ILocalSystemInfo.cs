/*
 * Supplies pixel measurements of the local system: form title bar height, fixed frame border size,
 * and primary screen working area.
 */
using System.Drawing;



namespace Solletra.Win.LocalSystem
{
	public interface ILocalSystemInfo
	{
        int Form_TitleBar_Height_pixels { get; }
        Size Form_FixedFrameBorder_Size_pixels { get; }
        Rectangle PrimaryScreen_WorkingArea_Size_pixels { get; }
	}
}
