/*
 * Renders a time series of microscope images into movie frames and streams them to a video writer.
 * MovieProcessorBase.Start walks Spec.Times in step with Spec.SequenceProvider. It turns each
 * current image into a cropped, resized bitmap through GenerateFrame and ProcessImage, optionally
 * draws timestamp, scale legend, color map scale and image mark overlays on it, and hands it to
 * Writer. Abort and ErrorCancel set a shared cancel flag that Start checks between steps, so a
 * cancelled run does not reach Writer.Finish. The four subclasses only choose the ffmpeg-backed
 * writer's encoding, quality and the file extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.Log;
using Solletra.Movies;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Exports.Sequences.ImageSets;
using Solletra.IncuCyte.Exports.Sequences.Movies;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win.PictureShowing;
using Solletra.IncuCyte.Win.PictureShowing;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Win.Imaging.ImageMarking;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    /// <summary>
    /// A basic class for processing a single movie sequence including time stamp, time marker and poi processing. Subclasses implement output
    /// format, e.g. a tiff or avi.
    /// </summary>
    public abstract class MovieProcessorBase : SequenceProcessorBase, ISequenceProcessor, ISequenceEventer
    {
        #region Construction

        /// <summary>
        /// Stores the export settings that Start reads for every frame. referenceFormatTypeCode,
        /// movieWriter and filename are asserted non-null, while poiServices and the color map
        /// strings are not checked. Writer is assigned here, so subclasses build their writer
        /// inside the base constructor call.
        /// </summary>
        public MovieProcessorBase(
            SequenceSpec spec,
            string referenceFormatTypeCode,
            ISequenceWriter movieWriter,
            string filename,
            bool showTimestamp,
            bool showLegend,
            bool showPois,
            RectangleF cropPercent, Size destinationSize, PoiExportServices poiServices
            ,ColorMapCode colorMap
            ,Boolean showColorMap
            , Boolean? colorMapAutoScale
            , String colorMapMax
            , String colorMapMin

            )
            : base(spec)
        {
            SnAssert.NotNull(new object[] { referenceFormatTypeCode, movieWriter, filename });

            _referenceFormatTypeCode = referenceFormatTypeCode;
            Writer = movieWriter;
            _filename = filename;

            _showColorMap = showColorMap;
            _showTimestamp = showTimestamp;
            _showLegend = showLegend;
            _showPois = showPois;
            _colorMap = colorMap;

            _cropPercent = cropPercent;
            _destinationSize = destinationSize;

            _poiServices = poiServices;
            _colorMapIsAutoScaleBySwell = colorMapAutoScale;
            _colorMapMin = colorMapMin;
            _colorMapMax = colorMapMax;

            _cancel = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Passes false as the second flag to the context, where ImageSetProcessorBase.GetFilename
        /// passes true.
        /// </summary>
        public static string GetFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            return exportFilenameContext.GetFilename(withoutDirectory, false);
        }
        /// <summary>
        /// One movie is written per swell site, so 3 sites with 20 scan times give 3 files. If
        /// either count is zero or less, the result is 0.
        /// </summary>
        public static int GetFileCount(ExportFilenameContext exportFilenameContext)
        {
            int count = 0;

            if (exportFilenameContext.NumberOfSwellSites > 0 &&
                exportFilenameContext.NumberOfScanDateTimes > 0)
            {
                count = exportFilenameContext.NumberOfSwellSites;
            }

            return count;
        }
        /// <summary>
        /// The count from GetFileCount is reported as exact, not as an estimate.
        /// </summary>
        public static bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext)
        {
            return false;
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised after each attempted scan time, unless the loop broke on cancel. It carries the
        /// time, a running index, the total number of times, 1 image per step and whether that
        /// frame threw.
        /// </summary>
        public event SequenceItemAddedHandler FrameAdded;

        #endregion

        #region ISequenceGenerator Members

        /// <summary>
        /// Reports the writer's actual output names once it has any. Before that, it falls back to
        /// the single filename given at construction.
        /// </summary>
        public IEnumerable<string> Filenames
        {
            get
            {
                if (Writer != null
                    && Writer.WrittenFilenames != null)
                {
                    return Writer.WrittenFilenames;
                }
                return new List<string> { _filename };
            }
        }

        /// <summary>
        /// Produces the whole movie synchronously: one frame per entry in Spec.Times, then
        /// Writer.Finish. A failure on one frame is traced, reported through FrameAdded with the
        /// exception flag and skipped, so the movie simply lacks that frame. A failure outside the
        /// per-frame block, including in Finish, is logged and raised through writerError instead.
        /// </summary>
        public void Start()
        {
            try
            {
                int frame = 0;

                foreach (DateTime dt in Spec.Times)
                {
                    // break out of loop when canceled
                    if (_cancel) break;

                    bool exception = false;

                    // get the image
                    try
                    {
                        // The provider and Spec.Times must advance together; if the provider runs
                        // out first, this time is reported as a failed frame.
                        if (!Spec.SequenceProvider.MoveNext()) throw new InvalidOperationException("SequenceProvider out of step with SequenceSpec date/time list.");

                        // The current state is disposed when this frame ends. GenerateFrame also
                        // reads its ImageSize, so the frame has to be built inside this block.
                        using (Spec.SequenceProvider.CurrentImageExportProviderState)
                        {
                            IExportFormatProvider imageFormatProvider =
                                Spec.SequenceProvider.CurrentImageExportProviderState.
                                    ExportFormatProvider(_referenceFormatTypeCode);


                            // Image marks for this frame are looked up by area, site, this scan
                            // time and vessel.
                            var poiContext = new ImageMarkExportContext(
                               _poiServices, Spec.Area, Spec.Site, new ScanDateTime(dt), Spec.VesselID);


                            // Breaking here skips FrameAdded for this time, and because _cancel is
                            // set it also skips Writer.Finish.
                            if (_cancel) break;

                            // imageFormatProvider is passed as the ISequenceItem. The returned
                            // bitmap is disposed right after Writer.Add returns.
                            using (Image image = GenerateFrame(imageFormatProvider,
                                                               Spec, 
                                                               _showTimestamp, _showLegend, _showPois, _cropPercent, _destinationSize,
                                                                poiContext
                                                                , _colorMap
                                                                , _showColorMap
                                                                , _colorMapIsAutoScaleBySwell
                                                                , _colorMapMax
                                                                , _colorMapMin)

                                )
                            {
                                var item = new SimpleSequenceItem(image);

                                if (_cancel) break;

                                // add it to the movie/sequence
                                Writer.Add(item, null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        exception = true;
                    }

                    // notify parent of a completed frame
                    if (FrameAdded != null)
                        FrameAdded(this, dt, frame++, Spec.Times.Count, 1, exception);
                }

                // commit to disk if everything appears to have gone OK
                if (!_cancel)
                {
                    // Finish runs whenever the loop was not cancelled, even if some frames failed.
                    Writer.Finish();
                }
            }
            catch (Exception ex)
            {
                GUILogger.Instance.WriteLog(ex.GetFullReport());
                SnTrace.WriteLine(ex);
                writerError(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sets the flag that Start checks before each step and tells the writer to abort, so Start
        /// will not call Finish afterwards.
        /// </summary>
        public void Abort()
        {
            _cancel = true;
            Writer.Abort();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Turns the provider's current image into a finished frame. The elapsed time is the item's
        /// time minus spec.ReferenceTime, or zero when the item has no time. The item image may be
        /// smaller than the acquired image, so microns per pixel are rescaled by the width ratio:
        /// 1.24 µm/px at 1408 px acquired with a 704 px item image gives 2.48 µm/px. ProcessImage
        /// then draws the legend in µm with 3 px lines.
        /// </summary>
        public static Image GenerateFrame(
            ISequenceItem item,
            SequenceSpec spec,
            bool showTimestamp,
            bool showLegend,
            bool showPois,
            RectangleF cropPercent,
            Size destinationSize,
            ImageMarkExportContext poiContext
            , ColorMapCode colorMap
            , Boolean showColormap
            , Boolean? colorMapAutoScale
            , String colorMapMax
            , String colorMapMin)
        {
            if (!item.HasImage) throw new InvalidOperationException("Sequence Provider image expected.");

            var span = TimeSpan.Zero;
            if (item.HasDateTime)
            {
                span = item.DateTime.Subtract(spec.ReferenceTime.ToDateTime());
            }

            // calculate number of microns per pixel with provided cropping
            float micronsPerPixel = spec.SequenceProvider.CurrentImageExportProviderState.ImageSize.MicronsPerPixel
                                    * ((float)spec.SequenceProvider.CurrentImageExportProviderState.ImageSize.Size_pixels.Width
                                      /item.Image.Size.Width);

            // calculate crop
            // Place crop percentage coordinates in terms of pixels of original image size.
            var originalImage = item.Image;

            var crop = GraphicsHelper.ExpandToRectangle(cropPercent, originalImage.Size);

            return ProcessImage(originalImage, showTimestamp, span, new ScanDateTime(item.DateTime), showLegend, showPois, poiContext, micronsPerPixel, "µm", 3f, crop, destinationSize, colorMap, showColormap, colorMapAutoScale, colorMapMax, colorMapMin);
        }

        /// <summary>
        /// Builds a bitmap of exactly the destination size, scales the crop region of image into it
        /// with bicubic interpolation and copies the source TIFF tags into its Tag. Overlays are
        /// drawn in a fixed order: timestamp, legend, color map scale, then image marks, so later
        /// ones cover earlier ones where they overlap. The caller owns the returned bitmap.
        /// </summary>
        public static Image ProcessImage(
            Image image,
            bool timestamp,
            TimeSpan span,
            ScanDateTime currentTime,
            bool legend,
            bool showPois,
            ImageMarkExportContext poiContext,
            float unitsPerPixel,
            string unitName,
            float lineThickness,
            Rectangle crop,
            Size destination
            , ColorMapCode colorMap
            , Boolean showColorMap
            , Boolean? colorMapAutoScale
            , String colorMapMax
            , String colorMapMin
            
            )
        {
            var toResult = new Bitmap(destination.Width, destination.Height);
            toResult.Tag = new SnTiffTags(image.GetSnTiffTags());

            using (var g = Graphics.FromImage(toResult))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // The crop is stretched over the full output, so proportions are kept only when
                // crop and destination share the same aspect ratio.
                g.DrawImage(image, new Rectangle(Point.Empty, toResult.Size), crop, GraphicsUnit.Pixel);

                // Source pixels per output pixel, taken from widths only. An 800 px wide crop
                // drawn 400 px wide gives 2, so a 2.48 µm/px image shows 4.96 µm per output pixel
                // in the legend and marks.
                var referenceUnitsPerPixel = ((Single)crop.Width) / ((Single)destination.Width);

                if (timestamp)
                    AddTimeStampOverlay(g, toResult.Size, currentTime, span, legend);

                if (legend)
                    AddLegendOverlay(g, toResult.Size, unitsPerPixel * referenceUnitsPerPixel, unitName, lineThickness, timestamp);

                // The scale bar is drawn only when a color map is chosen and showing it was
                // requested.
                if (colorMap != ColorMapCode.None && showColorMap)
                {
                    AddColorMapScaleOverlay(g, toResult.Size, colorMap, colorMapAutoScale, colorMapMax, colorMapMin);
                }
                // DT 6623
                if (showPois && poiContext != null && poiContext.PoiServices != null)
                {
                    // Marks are mapped from crop coordinates in the source image onto the whole
                    // output bitmap.
                    var rects = new RectanglePair();
                    rects.SourceRect = crop;
                    rects.DestinationRect = new RectangleF(Point.Empty, toResult.Size);


                    AddImageMarkOverlay(g, rects, unitsPerPixel * referenceUnitsPerPixel, unitName, poiContext, rects.DestinationRect);

                }
            }
            return toResult;
        }


        /// <summary>
        /// Draws the image marks for the context's swell, site, scan time and vessel. Source
        /// coordinates are sized to the crop and mapped into rects.DestinationRect. The
        /// interpolation and smoothing modes it sets stay on graphics afterwards.
        /// </summary>
        public static void AddImageMarkOverlay(Graphics graphics, RectanglePair rects, float _referenceUnitsPerPixel,
            string p, ImageMarkExportContext _imageMarkExportContext, RectangleF crop)
        {
            // Let all methods default through as this is already included in the crop
            var markOverlay = ImageMarkOverlay.CreateStaticVersion(new ImageMarkExportProvider(
                    _imageMarkExportContext.PoiServices, _imageMarkExportContext.Swell, _imageMarkExportContext.Site,
                    _imageMarkExportContext.ScanDateTime, _imageMarkExportContext.VesselID,
                    rects.SourceRect.Size.ToSize()));

            markOverlay.OverlayEnabled = true;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var font = new Font("Arial", 14f, FontStyle.Bold))
            {

                markOverlay.Draw(graphics, true, font, rects, 1, false,
                    _referenceUnitsPerPixel, crop);
            }
        }




        /// <summary>
        /// Draws the scale legend over the whole frame at unitsPerPixel per output pixel; frames
        /// under 50 px in either dimension get none. The legend font is not scaled. Instead,
        /// YLocAdjustment is set to the height the timestamp text loses when shrunk: text measuring
        /// 28 px high at scale 0.5 gives 14.
        /// </summary>
        public static void AddLegendOverlay(Graphics graphics, Size dimensions, float unitsPerPixel, string unitName, float lineThickness, bool showTimestamp)
        {
            // if the size is too small, skip it
            if (dimensions.Width < 50 || dimensions.Height < 50)
            {
                return;
            }
            LegendOverlay legend = new LegendOverlay(unitName, lineThickness);

            SizeF relative = graphics.MeasureString(maxSizeString, TimeStampFont);

            Size d = dimensions;
            // determine the amount of scaling necessary, and reduce the scaling to not (necessarily)
            // scale the font larger than normal
            var x = (d.Width / relative.Width);
            var y = (d.Height / relative.Height);
            float scale = Math.Min(Math.Min(x, 1), Math.Min(y, 1));

            legend.YLocAdjustment = relative.Height - (relative.Height * scale);


            using (var font = new Font("Arial", 14f, FontStyle.Bold))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                RectangleF rect = new RectangleF(Point.Empty, dimensions);
                legend.Draw(graphics, true, font, new RectanglePair() { SourceRect = rect, DestinationRect = rect }, 1, false, unitsPerPixel);
            }
        }



        /// <summary>
        /// Sample of the widest expected timestamp text; it sizes the timestamp box and the scaling
        /// in the timestamp and legend overlays.
        /// </summary>
        private const string maxSizeString = "day 99, 12:59";
        /// <summary>
        /// Shared static font used for the color map labels.
        /// </summary>
        static Font _font = new Font("Arial", 10f);

        /// <summary>
        /// Draws a vertical color bar 25 by 200 px. Its right edge is 25 px from the frame's right
        /// and its bottom is 70 px above the frame's bottom, with 20 px label boxes above and below
        /// it. A frame narrower than 60 px or shorter than 290 px pushes parts of it past the left
        /// or top edge.
        /// </summary>
        public static void AddColorMapScaleOverlay(Graphics g, Size dimensions, ColorMapCode colorMap, Boolean? colorMapAutoScale, String colorMapMax, String colorMapMin)
        {

            // The 199 colors fill the bar inside a 1 px border. Color i is drawn as a line at
            // Y+1+i, so the lines run from Y+1 to Y+199 of the 200 px bar, with the first color at
            // the top.
            List<Color> colors = ColorMapScaleProvider.GetColormapScale(colorMap, 199);

            Matrix original = g.Transform;
            try
            {
                // Cleared so the bar is placed in output pixels whatever scaling an earlier
                // overlay left; the finally block restores the transform.
                g.ResetTransform();

                Rectangle scaleRect = new Rectangle(dimensions.Width - 50, dimensions.Height - 270, 25, 200);
                Rectangle autoScaleMaxRect = new Rectangle(scaleRect.Left - 10, scaleRect.Top - 20, scaleRect.Width + 21, 20);
                Rectangle autoScaleMinRect = new Rectangle(scaleRect.Left - 10, scaleRect.Bottom , scaleRect.Width + 21, 20);


                g.FillRectangle(Brushes.Black, scaleRect);

                int i = 0;
                foreach (Color color in colors)
                {
                    using (Pen colorPen = new Pen(color))
                    {
                        g.DrawLine(colorPen, scaleRect.X + 1, scaleRect.Y + 1 + i, scaleRect.Right - 1, scaleRect.Y + 1 + i);
                    }
                    i++;
                } 
               
                // A null value draws no labels. True labels the ends Max and Min. False writes
                // colorMapMax and colorMapMin as given.
                if (colorMapAutoScale != null) // then we are autoscale max/min
                {
               

                    // Label backing with alpha 175, so the picture shows faintly through it.
                    SolidBrush grayBrush = new SolidBrush(Color.FromArgb(175, 0x07, 0x28, 0x40));

                    g.FillRectangle(grayBrush, autoScaleMaxRect);
                    g.FillRectangle(grayBrush, autoScaleMinRect);

                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        
                        if (colorMapAutoScale == true)
                        {
                            g.DrawString("Max", _font, Brushes.White, autoScaleMaxRect, sf);
                            g.DrawString("Min", _font, Brushes.White, autoScaleMinRect, sf);
                        }
                        else
                        {
                            g.DrawString(colorMapMax, _font, Brushes.White, autoScaleMaxRect, sf);
                            g.DrawString(colorMapMin, _font, Brushes.White, autoScaleMinRect, sf);
                        }
                    }
                }
            }
            finally
            {
                g.Transform = original;
            }
        }

        #region Timestamp Processing
        static Font TimeStampFont = new Font("Arial", 18f, FontStyle.Regular);

        /// <summary>
        /// Half the width when both are shown, else the full width; integer division, so 401 gives
        /// 200.
        /// </summary>
        private static float MaxWidth(Size dimensions, bool isShowingBoth)
        {
            return isShowingBoth ? (dimensions.Width / 2) : dimensions.Width;
        }

        /// <summary>
        /// Places a box of the required size near the bottom right. It sits 10 px in from the right
        /// edge, clamped at the left edge, and 2 px above bounds.Bottom. For a width of 400 and a
        /// box 150 wide, x is 240.
        /// </summary>
        private static RectangleF TimeStampBounds(
            SizeF dimensions,
            SizeF required,
            bool isShowingBoth)
        {
            var x = 0;

            var w = dimensions.Width;

            var bounds = new RectangleF(x, 0, w, dimensions.Height);

            bounds.Center();

            var x2 = Math.Max(bounds.Width - required.Width - 10, x);
            var y2 = bounds.Bottom - required.Height - 2;
            return new RectangleF(new PointF(x2, y2), required);
        }

        /// <summary>
        /// Draws the elapsed time in a black box with a 2 px dim gray border at the bottom right,
        /// with text from RelativeDateTimeWrapper built from the scan time, 0 and span. A frame
        /// smaller than the sample text scales the whole drawing down by the smaller ratio. The box
        /// is placed in the enlarged logical size, dimensions divided by scale, so it still lands
        /// at the frame's corner: a 200 px wide frame and 250 px sample text give scale 0.8 and a
        /// logical width of 250.
        /// </summary>
        public static void AddTimeStampOverlay(Graphics graphics, Size dimensions, ScanDateTime time, TimeSpan span, bool showLegend)
        {
            SizeF exampleSize = graphics.MeasureString(maxSizeString, TimeStampFont);

            Size d = dimensions;
            Matrix orig = graphics.Transform;
            graphics.Transform.Reset();
            try
            {
                // determine the amount of scaling necessary, and reduce the scaling to not (necessarily)
                // scale the font larger than normal
                var x = (d.Width / exampleSize.Width);
                var y = (d.Height / exampleSize.Height);
                float scale = Math.Min(Math.Min(x, 1), Math.Min(y, 1));

                graphics.ScaleTransform(scale, scale);

                RectangleF rect =
                    TimeStampBounds(new SizeF(dimensions.Width/scale, dimensions.Height/scale), exampleSize, showLegend);

                // fill it with black, and draw border
                var borderRect = rect;
                borderRect.Inflate(2,2);
                graphics.FillRectangle(Brushes.DimGray, borderRect);
                graphics.FillRectangle(Brushes.Black, rect);

                var timeString = new RelativeDateTimeWrapper(time, 0, span).RelativeTime;
                graphics.DrawString(timeString, TimeStampFont, Brushes.White, rect,
                                    new StringFormat
                                    {
                                        FormatFlags = StringFormatFlags.FitBlackBox,
                                        Alignment = StringAlignment.Center,
                                        LineAlignment = StringAlignment.Center
                                    });
            }
            finally
            {
                // Restoring the transform keeps the legend and later overlays from being drawn at
                // this scale.
                graphics.Transform = orig;
            }
        }

        /// <summary>
        /// Scales g by the smaller of the width and height ratios against the sample string as
        /// measured by TextRenderer, capped at 1. It does not restore the transform, so the scale
        /// stays on g.
        /// </summary>
        private static void
            SetupTimeStampGraphics(Graphics g, Size dimensions, Font font)
        {
            Size max = TextRenderer.MeasureText(maxSizeString, font);
            float x = ((float)dimensions.Width) / ((float)max.Width);
            float y = ((float)dimensions.Height) / ((float)max.Height);
            float scale = Math.Min(Math.Min(x, y), 1f);
            g.ScaleTransform(scale, scale);
        }
        #endregion 
        #endregion

        #region Variables
        readonly string _referenceFormatTypeCode;
        readonly string _filename;
        readonly bool _showTimestamp;
        readonly bool _showLegend;
        readonly bool _showPois;
        private readonly RectangleF _cropPercent;
        private readonly Size _destinationSize;
        /// <summary>
        /// Set by Abort and ErrorCancel and read by Start; nothing shown here clears it after
        /// construction.
        /// </summary>
        private bool _cancel;

        private ColorMapCode _colorMap;

        private Boolean _showColorMap;
        /// <summary>
        /// Three-state label mode for the color map scale, as read in AddColorMapScaleOverlay.
        /// </summary>
        private Boolean? _colorMapIsAutoScaleBySwell;
        private String _colorMapMax;
        private String _colorMapMin;

        readonly private PoiExportServices _poiServices;
        #endregion

        public delegate Image FrameGenerator(ISequenceItem item, SequenceSpec spec, bool showTimestamp, bool showLegend, RectangleF cropPercent, Size destination);

        /// <summary>
        /// Stops Start at its next check without telling the writer to abort, unlike Abort.
        /// </summary>
        public void ErrorCancel()
        {
            _cancel = true;
        }
    }

    /// <summary>
    /// Processes a movie sequence to avi format (uncompressed).
    /// </summary>
    public class AviUncompressedMovieProcessor : MovieProcessorBase
    {
        #region Construction
        /// <summary>
        /// Extension written without a leading dot.
        /// </summary>
        public static String DotlessExtension
        {
            get { return "avi"; }
        }
        /// <summary>
        /// Writes uncompressed BGR24 frames at the destination size, with -1 passed as the quality.
        /// fps is converted with Convert.ToInt32, which rounds halves to even, so 29.97 gives 30
        /// and 12.5 gives 12.
        /// </summary>
        public AviUncompressedMovieProcessor(SequenceSpec spec, String referenceFormatTypeCode,
            double fps, ExportFilenameContext exportFilenameContext, bool showTimestamp, bool showLegend, bool showPois, 
            RectangleF cropPercent, Size destinationSize, PoiExportServices poiServices
            , ColorMapCode colorMap, Boolean showColorMap, Boolean? colorMapAutoScale, String colorMapMax, String colorMapMin

            )
            : base(spec, referenceFormatTypeCode,
                new VideoWriterFfMpegSequenceWriter( GetFilename(exportFilenameContext, false), destinationSize,  VideoWriter.Encoding.BGR24, Convert.ToInt32(fps),
                        -1d, true), GetFilename(exportFilenameContext, false), showTimestamp, showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap, colorMapAutoScale, colorMapMax, colorMapMin)
        {
        }
        #endregion
    }

    /// <summary>
    /// Processes a movie to avi format (compressed).
    /// </summary>
    public class AviMpeg4MovieProcessor : MovieProcessorBase
    {
        #region Construction
        public static String DotlessExtension
        {
            get { return "avi"; }
        }
        /// <summary>
        /// Writes MPEG-4 into an avi file. The writer gets 10 times quality, so quality 7 gives 70,
        /// and uses the same rounded fps.
        /// </summary>
        public AviMpeg4MovieProcessor(SequenceSpec spec, String referenceFormatTypeCode,
            double fps, int quality, ExportFilenameContext exportFilenameContext, bool showTimestamp, bool showLegend, bool showPois,
            RectangleF cropPercent, Size destinationSize, PoiExportServices poiServices
            , ColorMapCode colorMap, Boolean showColorMap, Boolean? colorMapAutoScale, String colorMapMax, String colorMapMin

            )
            : base(spec, referenceFormatTypeCode,
            new VideoWriterFfMpegSequenceWriter( GetFilename(exportFilenameContext, false), destinationSize,  VideoWriter.Encoding.MPEG4, Convert.ToInt32(fps), 10 * quality,true), GetFilename(exportFilenameContext, false), showTimestamp, showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap, colorMapAutoScale, colorMapMax, colorMapMin)
        {
        }
        #endregion
    }

    /// <summary>
    /// Writes H.264 with the mp4 extension, using the same fps and quality mapping as
    /// AviMpeg4MovieProcessor.
    /// </summary>
    public class Mpeg4MovieProcessor : MovieProcessorBase
    {
        #region Construction

        public static String DotlessExtension
        {
            get { return "mp4"; }
        }

        public Mpeg4MovieProcessor(SequenceSpec spec, String referenceFormatTypeCode,
            double fps, int quality, ExportFilenameContext exportFilenameContext, bool showTimestamp, bool showLegend, bool showPois,
            RectangleF cropPercent, Size destinationSize, PoiExportServices poiServices
            , ColorMapCode colorMap, Boolean showColorMap, Boolean? colorMapAutoScale, String colorMapMax, String colorMapMin

            )
            : base(spec, referenceFormatTypeCode,
            new VideoWriterFfMpegSequenceWriter( GetFilename(exportFilenameContext, false), destinationSize, VideoWriter.Encoding.H264, Convert.ToInt32(fps),10 * quality,true), GetFilename(exportFilenameContext, false), showTimestamp, showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap, colorMapAutoScale, colorMapMax, colorMapMin)
        {
        }

        #endregion
    }


    /// <summary>
    /// Processes a movie to wmv format (compressed).
    /// </summary>
    public class Wmv1MovieProcessor : MovieProcessorBase
    {
        #region Construction

        public static String DotlessExtension
        {
            get { return "wmv"; }
        }

        /// <summary>
        /// Writes WMV1 with the wmv extension, using the same fps rounding and 10 times quality
        /// mapping.
        /// </summary>
        public Wmv1MovieProcessor(SequenceSpec spec, String referenceFormatTypeCode,
            double fps, int quality, ExportFilenameContext exportFilenameContext, bool showTimestamp, bool showLegend, bool showPois,
            RectangleF cropPercent, Size destinationSize, PoiExportServices poiServices
            , ColorMapCode colorMap, Boolean showColorMap, Boolean? colorMapAutoScale, String colorMapMax, String colorMapMin

            )
            : base(spec, referenceFormatTypeCode,
            new VideoWriterFfMpegSequenceWriter( GetFilename(exportFilenameContext, false), destinationSize, VideoWriter.Encoding.Wmv1, Convert.ToInt32(fps),10 * quality, true), GetFilename(exportFilenameContext, false), showTimestamp, showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap, colorMapAutoScale, colorMapMax, colorMapMin)
        {
        }
        #endregion
    }
}
