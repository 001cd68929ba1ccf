using System.Drawing;
using DevExpress.XtraEditors;


namespace Solletra.IncuCyte.Win
{

    // \summary
    // Pairs an image with its placement relative to a control's text.
    public class ImageAlignmentRelationHolder
    {
        public Image Image { get; set; }

        /// <summary>
        /// Which side of the text the image is drawn on.
        /// </summary>
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }
}
