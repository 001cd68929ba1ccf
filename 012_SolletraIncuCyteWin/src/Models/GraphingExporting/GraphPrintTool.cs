/*
 * Prints a snapshot of the chart. The chart is exported to PNG, the page orientation is picked
 * from the image's shape, and the image is scaled to fit the page margins. The print dialog is
 * shown modally over the owner window, and printing happens only if the user confirms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class GraphPrintTool
    {
        private readonly IWin32Window _owner;
        private readonly Icon _icon;
        private readonly ChartControl _chart;

        public GraphPrintTool(IWin32Window owner, Icon icon, ChartControl chart)
        {
            _owner = owner;
            _icon = icon;
            _chart = chart;
        }

        /// <summary>
        /// Prints the chart as it is drawn now, scaled to the page's margins, after the user
        /// chose a printer.
        /// </summary>
        public void Print()
        {
            using (var stream = new MemoryStream())
            {
                _chart.ExportToImage(stream, ImageFormat.Png);
                // ExportToImage leaves the position at the end of the written data, so the stream
                // is rewound before decoding.
                stream.Position = 0;
                using (var image = Image.FromStream(stream))
                using (var document = new PrintDocument { DocumentName = _chart.Titles.Count > 0 ? _chart.Titles[0].Text : "Graph" })
                using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
                {
                    // A square image prints in portrait; only a strictly wider image switches to
                    // landscape.
                    document.DefaultPageSettings.Landscape = image.Width > image.Height;
                    document.PrintPage += (sender, e) =>
                    {
                        var bounds = e.MarginBounds;
                        // The smaller ratio keeps the aspect ratio. Example: a 1000x500 image with
                        // 650x900 margins gives min(0.65, 1.8) = 0.65, so it prints at 650x325. A
                        // small image is scaled up the same way.
                        var scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                        e.Graphics.DrawImage(image, bounds.X, bounds.Y, image.Width * scale, image.Height * scale);
                    };
                    if (dialog.ShowDialog(_owner) == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
            }
        }
    }
}
