/*
 * Converts a viewport size and zoom level into a scale factor for drawing an image.
 */
using System.Drawing;

namespace Solletra.Win.PictureShowing.Interfaces
{
	public interface IImageZoomEngine
	{
		double GetScaleFactor(Size viewportSize, int zoomLevel0);
	}
}
