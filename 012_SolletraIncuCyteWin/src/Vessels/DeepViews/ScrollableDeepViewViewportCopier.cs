/*
 * Renders a ScrollableDeepViewControl's on-screen image into a bitmap and can put that image on
 * the clipboard. DrawToBitmap sends WM_PRINT so the window paints itself into the device context
 * of an off-screen bitmap. It then uses BitBlt to copy that image into the caller's bitmap at the
 * target offset. CopyToClipboard sizes a bitmap to the client rectangle and runs the same path.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Vessels.DeepViews;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public static class ScrollableDeepViewViewportCopier
    {
		/// <summary>
		/// Win32 message and flag values: WM_PRINT asks a window to draw into a supplied device
		/// context, and the PRF flags choose which parts are drawn.
		/// </summary>
		public const Int32 WM_PRINT = 0x0317;
		public const Int32 PRF_CLIENT = 0x00000004;
		public const Int32 PRF_ERASEBKGND = 0x00000008;
		public const Int32 PRF_CHILDREN = 0x00000001;
		public const Int32 PRF_NONCLIENT = 0x00000002;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(HandleRef hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);

		[DllImport("gdi32.dll", CharSet = CharSet.Auto, ExactSpelling = true, SetLastError = true)]
		public static extern bool BitBlt(HandleRef hDC, Int32 x, Int32 y, Int32 nWidth, Int32 nHeight, HandleRef hSrcDC, Int32 xSrc, Int32 ySrc, Int32 dwRop);

		public static void CopyToClipboard(ScrollableDeepViewControl control)
		{
            var bitmap = new Bitmap(control.ClientRectangle.Width, control.ClientRectangle.Height);

            DrawToBitmap(bitmap, control.ClientRectangle, control);

			Clipboard.Clear();
			Clipboard.SetImage(bitmap);

		}

		/// <summary>
		/// This will draw the control exactly as it displays on the screen to a bitmap
		/// with the bounds specified.
		/// </summary>
		public static void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds, ScrollableDeepViewControl control)
		{
			if (bitmap == null)
			{
				throw new ArgumentNullException("bitmap");
			}

			if (targetBounds.Width <= 0 || targetBounds.Height <= 0 || targetBounds.X < 0 || targetBounds.Y < 0)
			{
				throw new ArgumentException("targetBounds");
			}
			// WM_PRINT is sent to the control's window handle, so the handle has to exist before
			// the message goes out.
			control.EnsureHandleCreatedForViewportCopy();

            // The copy is clipped to the smaller of control size and target size, so a 300x200
            // control drawn into 400x150 bounds copies a 300x150 block.
            var copyWidth = Math.Min(control.Width, targetBounds.Width);
			var copyHeight = Math.Min(control.Height, targetBounds.Height);


			using (var backBitmap = new Bitmap(copyWidth, copyHeight, bitmap.PixelFormat))
			{
				using (var backGraphics = Graphics.FromImage(backBitmap))
				{
					var backDc = backGraphics.GetHdc();

					// Children, the client area and the background are requested; the non-client
					// flag is not, so the window frame is left out of the image.
					SendMessage(new HandleRef(control, control.Handle), WM_PRINT, backDc, new IntPtr(PRF_CHILDREN | PRF_CLIENT | PRF_ERASEBKGND));

					using (var graphics = Graphics.FromImage(bitmap))
					{
						var hdc = graphics.GetHdc();

						Int32 bitBltRop = (Int32)CopyPixelOperation.SourceCopy;

						BitBlt(new HandleRef(graphics, hdc), targetBounds.X, targetBounds.Y, copyWidth, copyHeight,
								new HandleRef(backGraphics, backDc), 0, 0, bitBltRop);

						// Each HDC is released before its Graphics is disposed; backDc stays held
						// until after BitBlt has read from it.
						graphics.ReleaseHdcInternal(hdc);
					}

					backGraphics.ReleaseHdcInternal(backDc);
				}
			}
		}
	}
}
