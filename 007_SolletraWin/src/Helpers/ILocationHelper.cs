/*
 * Computes where to place a child control centred on a parent, with padding and optional clamping
 * inside the parent's visible area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win.Helpers
{
	public interface ILocationHelper
	{
		Point GetCenteringLocation(Control parent, Control child, int xPadding, int yPadding, bool doNotPlaceOutsideParentVisibleBorders);
	}
}
