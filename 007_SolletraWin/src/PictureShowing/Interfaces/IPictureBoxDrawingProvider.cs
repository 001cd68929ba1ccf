/*
 * Contract for anything that draws onto a picture box. Priority and DrawPriority rank it, and Draw
 * receives the graphics, font, viewport mapping, overall scale, flip state and units per pixel.
 */
using System.Drawing;
using System.Windows.Forms;

using Solletra.Drawing;

namespace Solletra.Win.PictureShowing.Interfaces
{
	public interface IPictureBoxDrawingProvider
	{
		PictureBoxDrawingProviderPriority Priority { get; }

		short DrawPriority { get; }

		void Draw(Graphics graphics, bool finalDraw, Font font, RectanglePair imageViewportToScreenViewport, double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel);
	}
}
