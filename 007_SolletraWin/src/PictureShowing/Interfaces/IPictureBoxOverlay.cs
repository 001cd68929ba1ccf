/*
 * Overlays drawn on a picture box. The base contract adds an on/off switch and a cursor for when
 * the overlay is active. The user-input contract lets the picture box forward mouse events, hit
 * tests, context menus and tooltips to an overlay, each given the point, the flip state and the
 * image-to-screen rectangle pair.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;

using Solletra.Drawing;

namespace Solletra.Win.PictureShowing.Interfaces
{
	public interface IPictureBoxOverlay : IPictureBoxDrawingProvider
	{
		Cursor GetCursorOverlayActive();
		bool OverlayEnabled { get; set; }
	}

	/// <summary>
	/// IsEditableLayer and ShowCannotEditMessage let the picture box tell the user when an overlay
	/// cannot be edited.
	/// </summary>
	public interface IUserInputPictureboxOverlay : IPictureBoxOverlay
	{
		bool IsMarkToolEnabled { get; }
		bool IsEditableLayer { get; }

		// Return true to signal to the picturebox directly so it doesn't have to wait for the next tick to update
		bool MouseMove(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds);
		bool MouseDown(PointF pt, bool flipped, RectanglePair rectangles);
		bool MouseUp(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds);
		bool MouseClick(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds);
		/// <summary>
		/// Lets the picture box decide whether the point can be grabbed before showing the grab
		/// cursor or starting a drag.
		/// </summary>
		bool IsPointGrabable(PointF pt, bool flipped, RectanglePair rectangles);
		/// <summary>
		/// Fills the given DevExpress popup menu with entries for the point under the mouse.
		/// </summary>
		void RefreshContextMenuForPoint(BarManager barManager, PopupMenu contextMenu, PointF pt, bool flipped, RectanglePair rectangles);
		string BuildTooltipForPoint(PointF pt, bool flipped, RectanglePair rectangles);

		Cursor GetCursorOverlayPointGrabable();
		Cursor GetCursorOverlayOverlayMoving();

		void ShowCannotEditMessage(IWin32Window owner);
	}
}
