/*
 * Maps a Point to its PixelValues through a single method.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.PictureShowing
{
    public interface IPointValueProvider
    {
        Solletra.Drawing.PixelValues GetValue( System.Drawing.Point point );
    }
}
