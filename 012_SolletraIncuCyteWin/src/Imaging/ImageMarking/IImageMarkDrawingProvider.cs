/*
 * Supplies what image-mark drawing needs: the marks for the current image, a message for the
 * marking state and the current image size in pixels.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.Windows.Forms;
using Solletra.Drawing;

using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public interface IImageMarkDrawingProvider
    {
        IEnumerable<BaseImageMark> ImageMarksForCurrent { get; }
        string GetMessageForMarkingState();
        System.Drawing.Size CurrentImageSizePixels { get; }
    }
}
