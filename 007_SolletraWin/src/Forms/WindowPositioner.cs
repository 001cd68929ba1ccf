/*
 * Chooses a popup's top-left corner at the mouse, moving the popup left or up when it would cross
 * the right or bottom edge of the bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
	public static class WindowPositioner
	{
		public static Point GetBestPopupWindowPosition(Rectangle bounds, Size popupSize, Point mouse)
		{
			Point putX = mouse;
			if (putX.X + popupSize.Width > bounds.Right)
			{
				// For example, with right edge 1920, popup width 300 and mouse X 1800, the sum
				// exceeds 1920, so X becomes 1500. If the mouse X is not greater than the width,
				// the popup aligns to the right edge instead.
				if (putX.X > popupSize.Width)
					putX.X -= popupSize.Width;
				else
					putX.X = bounds.Right - popupSize.Width;
			}
			if (putX.Y + popupSize.Height > bounds.Bottom)
			{
				if (putX.Y > popupSize.Height)
					putX.Y -= popupSize.Height;
				else
					putX.Y = bounds.Bottom - popupSize.Height;
			}
			return putX;
		}

		public static Point GetBestPopupWindowPosition(Size popupSize, Point mouse)
		{
			// Uses the working area of the screen that contains the mouse point.
			return GetBestPopupWindowPosition(Screen.GetWorkingArea(mouse), popupSize, mouse);
		}
	}
}
