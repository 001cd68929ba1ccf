using DevExpress.Utils;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Win.DragDrop;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System;

namespace Solletra.IncuCyte.Win.Models.Graphs
{
    public class GraphImageDragDrop : GraphDragDropBase
    {
        public override void Drag(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            Image image = null;

            using (MemoryStream stream = new MemoryStream())
            {
                // The chart is rendered as PNG so the dragged image stays lossless.
                chart.ExportToImage(stream, ImageFormat.Png);
                // GDI+ needs the stream to stay open for a stream-backed image's lifetime, so the
                // image is copied into a bitmap that does not depend on the stream.
                using (Image streamImage = Image.FromStream(stream))
                {
                    image = new Bitmap(streamImage);
                }
            }

            IcDragDrops.DoImageLossless(chart, image);
        }

        public override bool CanDrag()
        {
            return base.CanDrag();
        }

        public override void Drop(ChartControl chart, string text)
        {
        }

        public override bool CanDrop(string text)
        {
            // This chart only acts as a drag source; it never accepts dropped text.
            return false;
        }
    }
}
