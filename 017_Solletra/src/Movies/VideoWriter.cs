/*
 * Base class for writing a sequence of Bitmap frames to a video file. It validates and stores the
 * output settings in Open, checks each frame's size in AddFrame and leaves the file work to
 * subclasses through OpenInner, AddFrameInner and Close. Open first calls Reset, then validates
 * and stores the settings, deletes an existing file when overwriting is allowed, and only then
 * calls OpenInner. A second AddFrame overload pads or crops frames of any size onto a canvas of
 * the video size, placed in a corner or centred. AdjustedWidth and AdjustedHeight give sizes that
 * suit Open: even, and for uncompressed AVI a multiple of eight.
 */
using Solletra.IO;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Solletra.Movies
{
    public abstract class VideoWriter : IDisposable
    {
        /// <summary>
        /// Alias members share values with the named members, so a switch on an alias reaches the
        /// named member's case, and Enum.ToString on such a value may return either name.
        /// </summary>
        public enum Encoding
        {
            AviUncompressed = 0,
            AviMpeg4 = 1,
            Mpeg4 = 10,
            Wmv1 = 20,
            Wmv2 = 21,
            // The names the movie exports use: raw BGR frames in AVI, MPEG-4 in AVI, H.264 in MP4.
            Uncompressed = AviUncompressed,
            BGR24 = AviUncompressed,
            Avi = AviMpeg4,
            MPEG4 = AviMpeg4,
            H264 = Mpeg4
        }
        public enum SizeAdjustment
        {
            Smaller,
            Bigger,
            /// <summary>To the nearest allowed size, up on a tie.</summary>
            Round
        }
        public enum Alignment
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            Center
        }

        /// <summary>
        /// After Reset the numeric settings are -1 and Filename is null; AddFrame relies on a
        /// negative Width or Height to detect that Open has not run.
        /// </summary>
        public string? Filename { get; protected set; }
        public bool Overwrite { get; protected set; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        public Encoding Format { get; protected set; }
        /// <summary>
        /// A value from 0 to 100, or 12.9 when Open was given a negative (default) quality.
        /// </summary>
        public double Quality { get; protected set; }
        public int FrameRate { get; protected set; }

        /// <summary>
        /// Initialize is virtual and runs from this constructor, so a subclass override runs before
        /// the subclass constructor body does.
        /// </summary>
        public VideoWriter()
        {
            Initialize();
        }

        /// <summary>
        /// Opens at once, so validation and open errors from Open escape this constructor.
        /// </summary>
        public VideoWriter(string filename, int width, int height, Encoding format = Encoding.AviUncompressed, int frameRate = 25, double quality = -1, bool overwrite = false) : this()
        {
            Open(filename, width, height, format, frameRate, quality, overwrite);
        }

        /// <summary>
        /// Close runs here and again inside subclass Reset overrides, so Close must do nothing when
        /// no file is open.
        /// </summary>
        public virtual void Dispose()
        {
            Close();
            Reset();
        }
        
        protected virtual void Initialize()
        {
            Reset();
        }

        protected virtual void Reset()
        {
            Filename = null;
            Overwrite = false;
            Width = -1;
            Height = -1;
            Format = Encoding.AviUncompressed;
            Quality = -1;
            FrameRate = -1;
        }
        
        /// <summary>
        /// Odd widths are first made even, then uncompressed AVI widths are moved to a multiple of
        /// eight. For example, with AviUncompressed, 13 with Bigger becomes 14 and then 16; with
        /// Smaller it becomes 12 and then 8; with Round it becomes 14 and then 16. Other formats
        /// only get the evenness step, so 13 with Bigger gives 14.
        /// </summary>
        public virtual int AdjustedWidth(int width, Encoding format = Encoding.AviUncompressed, SizeAdjustment sizeAdjustment = SizeAdjustment.Bigger)
        {
            int adjustWidth = width;
            if (adjustWidth % 2 != 0)
            {
                if (sizeAdjustment == SizeAdjustment.Bigger || sizeAdjustment == SizeAdjustment.Round)
                    adjustWidth++;
                else if (sizeAdjustment == SizeAdjustment.Smaller)
                    adjustWidth--;
                // Keeps Smaller on a width of 1 from giving 0.
                if (adjustWidth < 2)
                    adjustWidth = 2;
            }
            if (format == Encoding.AviUncompressed)
                if (adjustWidth % 8 != 0)
                {
                    // After the evenness step, the remainder by 8 is 2, 4 or 6; Round goes up on 4
                    // or 6, so 12 becomes 16 (a tie goes up), and down on 2, so 10 becomes 8.
                    if (sizeAdjustment == SizeAdjustment.Bigger || (sizeAdjustment == SizeAdjustment.Round && adjustWidth % 8 >= 4))
                        adjustWidth += 8 - (adjustWidth % 8);
                    else if (sizeAdjustment == SizeAdjustment.Smaller || sizeAdjustment == SizeAdjustment.Round)
                        adjustWidth -= (adjustWidth % 8);
                    // Smaller on a width of 6 would give 0, so the result is raised to the minimum
                    // of 8.
                    if (adjustWidth < 8)
                        adjustWidth = 8;
                }
            return adjustWidth;
        }

        /// <summary>
        /// Uses the same rules as AdjustedWidth. For example, with AviUncompressed, 479 with
        /// Smaller becomes 478 and then 472, while 479 with Round becomes 480, which is already a
        /// multiple of eight.
        /// </summary>
        public virtual int AdjustedHeight(int height, Encoding format = Encoding.AviUncompressed, SizeAdjustment sizeAdjustment = SizeAdjustment.Bigger)
        {
            int adjustHeight = height;
            if (adjustHeight % 2 != 0)
            {
                if (sizeAdjustment == SizeAdjustment.Bigger || sizeAdjustment == SizeAdjustment.Round)
                    adjustHeight++;
                else if (sizeAdjustment == SizeAdjustment.Smaller)
                    adjustHeight--;
                if (adjustHeight < 2)
                    adjustHeight = 2;
            }
            if (format == Encoding.AviUncompressed)
                if (adjustHeight % 8 != 0)
                {
                    if (sizeAdjustment == SizeAdjustment.Bigger || (sizeAdjustment == SizeAdjustment.Round && adjustHeight % 8 >= 4))
                        adjustHeight += 8 - (adjustHeight % 8);
                    else if (sizeAdjustment == SizeAdjustment.Smaller || sizeAdjustment == SizeAdjustment.Round)
                        adjustHeight -= (adjustHeight % 8);
                    if (adjustHeight < 8)
                        adjustHeight = 8;
                }
            return adjustHeight;
        }

        public virtual void Open(string filename, int width, int height, Encoding format = Encoding.AviUncompressed, int frameRate = 25, double quality = -1, bool overwrite = false)
        {
            // Discards any earlier output first, so a subclass's open file is closed before the
            // new settings are checked; a validation failure leaves the writer reset.
            Reset();
            SnIO.Asserts.FileCreatable(filename, overwrite);
            // Only negative sizes are rejected here; size rules for a given format are checked in
            // OpenInner.
            if (width < 0 || height < 0)
                throw new ApplicationException("Video width or height is invalid. [> 0])");
            // && binds tighter than ||, so this reads (quality != -1 && quality < 0) || quality >
            // 100: -1, 0 and 100 pass, while -0.5 and 100.5 throw.
            if (quality != -1 &&  quality < 0 || quality > 100)
                throw new ApplicationException("Quality value is invalid. [-1.0 default; 0.0 - 100.0]");
            if (frameRate < 1)
                throw new ApplicationException("Frame rate is invalid. [> 0]");
            Filename = filename;
            Overwrite = overwrite;
            Width = width;
            Height = height;
            Format = format;
            // Only -1 can still be negative at this point, and it selects the default quality of
            // 12.9.
            if (quality < 0)
                Quality = 12.9;
            else
                Quality = quality;
            FrameRate = frameRate;
            // An existing file is deleted before OpenInner runs, so if OpenInner then fails, the
            // earlier file is already gone.
            if (File.Exists(Filename))
            {
                if (Overwrite)
                    File.Delete(Filename);
                else
                    throw new ApplicationException("File does exist. Overwrite is not requested.");
            }
            OpenInner();
        }

        protected abstract void OpenInner();

        /// <summary>
        /// Frames must match the video size exactly; this overload never scales, and the other
        /// overload handles other sizes.
        /// </summary>
        public virtual void AddFrame(Bitmap frame)
        {
            // Before Open, Width and Height are -1, so adding a frame throws here.
            if (Width < 0 || Height < 0)
                throw new ApplicationException("Video width or height is not set.");
            if (frame.Width != Width || frame.Height != Height)
                throw new ApplicationException("Frame width or height is different from video.");
            AddFrameInner(frame);
        }

        /// <summary>
        /// Frames of exactly the video size go straight through. A null frame gives a blank frame
        /// of backColor, and any other size is drawn onto a new canvas of the video size filled
        /// with backColor, at the chosen alignment and cropped where it is larger.
        /// </summary>
        public virtual void AddFrame(Bitmap? frame, Color backColor, Alignment alignment = Alignment.Center)
        {
            if (frame != null && frame.Width == Width && frame.Height == Height)
            {
                AddFrame(frame);
            }
            else
            {
                Bitmap? adjustedFrame = null;
                // Graphics.FromImage cannot draw on indexed pixel formats, so such frames get a
                // 32bpp ARGB canvas; other frames keep their own pixel format.
                if (frame != null)
                    adjustedFrame = new Bitmap(Width, Height, (frame.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : frame.PixelFormat);
                else
                    adjustedFrame = new Bitmap(Width, Height);
                Graphics g = System.Drawing.Graphics.FromImage(adjustedFrame);
                g.Clear(backColor);
                if (frame != null)
                {
                    switch (alignment)
                    {
                        case Alignment.Center:
                            {
                                // Example: a 320x240 frame in 640x480 video lands at (160, 120).
                                // An 800-pixel-wide frame is instead cropped evenly on both sides:
                                // the source X becomes 80, the width 640 and the location X 0.
                                int locationX = (Width - frame.Width) / 2;//到adjustedFrame的水平位置
                                int locationY = (Height - frame.Height) / 2;//到adjustedFrame的垂直位置
                                Rectangle frameSource = new Rectangle(0, 0, frame.Width, frame.Height);//绘制在adjustedFrame上的区域范围
                                {
                                    if (frame.Width > Width)
                                    {
                                        locationX = 0;
                                        frameSource.X = (frame.Width - Width) / 2;
                                        frameSource.Width = Width;
                                    }
                                    if (frame.Height > Height)
                                    {
                                        locationY = 0;
                                        frameSource.Y = (frame.Height - Height) / 2;
                                        frameSource.Height = Height;
                                    }
                                }
                                g.DrawImage(frame, locationX, locationY, frameSource, GraphicsUnit.Pixel);
                                break;
                            }
                        // Anchored at the origin: a frame larger than the video loses its right
                        // and bottom parts.
                        case Alignment.TopLeft:
                            {
                                int locationX = 0;
                                int locationY = 0;
                                Rectangle frameSource = new Rectangle(0, 0, frame.Width, frame.Height);
                                {
                                    if (frame.Width > Width) frameSource.Width = Width;
                                    if (frame.Height > Height) frameSource.Height = Height;
                                }
                                g.DrawImage(frame, locationX, locationY, frameSource, GraphicsUnit.Pixel);
                                break;
                            }
                        // A narrower frame is pushed to the right edge; a wider one keeps its
                        // rightmost columns, so 800 wide in 640 gives a source X of 160. Extra
                        // height is cut from the bottom.
                        case Alignment.TopRight:
                            {
                                int locationX = 0;
                                int locationY = 0;
                                Rectangle frameSource = new Rectangle(0, 0, frame.Width, frame.Height);
                                {
                                    if (frame.Width <= Width)
                                        locationX = Width - frame.Width;
                                    else
                                    {
                                        frameSource.X = (frame.Width - Width);
                                        frameSource.Width = Width;
                                    }
                                    if (frame.Height > Height)
                                        frameSource.Height = Height;
                                }
                                g.DrawImage(frame, locationX, locationY, frameSource, GraphicsUnit.Pixel);
                                break;
                            }
                        // Mirrors TopRight vertically: a shorter frame sits on the bottom edge, a
                        // taller one keeps its bottom rows, and extra width is cut from the right.
                        case Alignment.BottomLeft:
                            {
                                int locationX = 0;
                                int locationY = 0;
                                Rectangle frameSource = new Rectangle(0, 0, frame.Width, frame.Height);
                                {
                                    if (frame.Width > Width)
                                        frameSource.Width = Width;
                                    if (frame.Height <= Height)
                                        locationY = Height - frame.Height;
                                    else
                                    {
                                        frameSource.Y = (frame.Height - Height);
                                        frameSource.Height = Height;
                                    }
                                }
                                g.DrawImage(frame, locationX, locationY, frameSource, GraphicsUnit.Pixel);
                                break;
                            }
                        // A smaller frame sits in the bottom-right corner, and a larger one keeps
                        // its bottom-right region, for example a source origin of (160, 120) for
                        // 800x600 in 640x480.
                        case Alignment.BottomRight:
                            {
                                int locationX = 0;
                                int locationY = 0;
                                Rectangle frameSource = new Rectangle(0, 0, frame.Width, frame.Height);
                                {
                                    if (frame.Width <= Width)
                                        locationX = Width - frame.Width;
                                    else
                                    {
                                        frameSource.X = frame.Width - Width;
                                        frameSource.Width = Width;
                                    }
                                    if (frame.Height <= Height)
                                        locationY = Height - frame.Height;
                                    else
                                    {
                                        frameSource.Y = frame.Height - Height;
                                        frameSource.Height = Height;
                                    }
                                }
                                g.DrawImage(frame, locationX, locationY, frameSource, GraphicsUnit.Pixel);
                                break;
                            }
                    }
                }
                // The canvas now matches the video size, so the exact-size check in AddFrame
                // passes.
                AddFrame(adjustedFrame);
                g.Dispose();
                adjustedFrame.Dispose();
                // Collects only up to the older generation of the two disposed objects; Optimized
                // mode lets the runtime decide whether a collection is worth running.
                GC.Collect(Math.Max(GC.GetGeneration(g), GC.GetGeneration(adjustedFrame)), GCCollectionMode.Optimized);
                g = null;
                adjustedFrame = null;
            }
        }

        /// <summary>
        /// Receives only frames whose size has already been checked against Width and Height.
        /// </summary>
        protected abstract void AddFrameInner(Bitmap frame);

        /// <summary>
        /// Called by Reset and Dispose as well as by users, so implementations must return quietly
        /// when nothing is open.
        /// </summary>
        public abstract void Close();
    }
}
