/*
 * Saves a graph image at one of four fixed pixel widths, in the format the user picks. SaveImage
 * checks that an image, a format and a size are chosen, builds the path from folder, name and
 * extension, and asks before overwriting an existing file. It then scales the image to the chosen
 * width with its aspect ratio kept, writes it, and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>Saves a graph's image at a chosen width in a chosen format.</summary>
    public class GraphImageExporterViewModel : IcViewModelBase
    {
        /// <summary>
        /// Each member's value is the width in pixels, and SaveImage casts it to int directly.
        /// </summary>
        public enum ExportFileSize
        {
            Size400 = 400,
            Size800 = 800,
            Size1200 = 1200,
            Size1600 = 1600
        }

        /// <summary>
        /// Its keys match those of AvailableImageExportFormats, so the selected key doubles as both
        /// the file extension and the encoder lookup.
        /// </summary>
        private static readonly Dictionary<string, ImageFormat> Formats = new Dictionary<string, ImageFormat>
        {
            { "png", ImageFormat.Png }, { "jpg", ImageFormat.Jpeg }, { "tif", ImageFormat.Tiff }, { "bmp", ImageFormat.Bmp }
        };

        public virtual Dictionary<ExportFileSize, string> AvailableExportSizes { get; } = new Dictionary<ExportFileSize, string>
        {
            { ExportFileSize.Size400, "pixels wide" }, { ExportFileSize.Size800, "pixels wide" },
            { ExportFileSize.Size1200, "pixels wide" }, { ExportFileSize.Size1600, "pixels wide" }
        };

        public virtual Dictionary<string, string> AvailableImageExportFormats { get; set; } = new Dictionary<string, string>
        {
            { "png", "Portable Network Graphics" }, { "jpg", "JPEG" }, { "tif", "Tagged Image File" }, { "bmp", "Bitmap" }
        };

        public virtual ExportFileSize? SelectedExportFileSize { get; set; } = ExportFileSize.Size800;
        public virtual string SelectedImageFormatType { get; set; } = "png";
        public virtual string OutputFolder { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public virtual string OutputFileName { get; set; } = "Graph";

        /// <summary>The graph's image, as the graph window rendered it.</summary>
        public Image GraphImage { get; set; }

        public void SaveImage()
        {
            var messages = this.GetService<IGraphExportMessageService>();
            // A missing image, format or size stops the save and reports a data-gathering error.
            if (GraphImage == null || SelectedImageFormatType == null || !SelectedExportFileSize.HasValue)
            {
                messages?.GraphGatheringDataError(null);
                return;
            }
            var path = Path.Combine(OutputFolder ?? "", OutputFileName + "." + SelectedImageFormatType);
            // Without a message service there is nobody to ask, so an existing file is
            // overwritten.
            if (File.Exists(path) && messages != null && !messages.ConfirmOverwriteOfGraphImage(null))
            {
                return;
            }
            var width = (int)SelectedExportFileSize.Value;
            // Height keeps the aspect ratio using integer math: a 1000×600 image at width 800
            // gives 600×800/1000 = 480. Both Max(1, …) calls keep the size non-zero when the
            // source is degenerate.
            var height = Math.Max(1, GraphImage.Height * width / Math.Max(1, GraphImage.Width));
            using (var scaled = new Bitmap(GraphImage, new Size(width, height)))
            {
                scaled.Save(path, Formats[SelectedImageFormatType]);
            }
            // The window closes only after a successful write.
            WindowingService.Close(UniqueId);
        }
    }
}
