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
                // The image is created while the stream is open; GDI+ may need the stream to stay
                // open for the image's lifetime, and it is disposed right after this block.
                image = Image.FromStream(stream);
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
