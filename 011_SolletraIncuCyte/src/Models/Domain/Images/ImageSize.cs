/*
 * Describes an image by its pixel dimensions and its microns-per-pixel scale, and derives its
 * physical size and areas from those two values. The derived values live in a private Derivatives
 * object. It is built on the first read of Size_mm, Area_mmSq or Area_micronsSq, and the setter of
 * either input discards it, so the next read always reflects current values. Only the pixel size
 * and scale are serialized, compared in Equals and hashed. The derived and descriptive properties
 * are marked for the serializer to skip.
 */
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageSize
    {
        /// <summary>
        /// Fixes the millimetre size at construction and caches both area objects, each computed
        /// from Size_mm on its first read.
        /// </summary>
        private class Derivatives
        {
            public Derivatives(System.Drawing.SizeF aSize_mm)
            {
                Size_mm = aSize_mm;
            }

            public Derivatives(float width_mm, float height_mm)
                : this(new System.Drawing.SizeF(width_mm, height_mm))
            {
            }

            /// <summary>
            /// Copies the size and re-wraps each cached area. A null cache in the source becomes a
            /// zero area here rather than null, so the lazy getters will not recompute it. A null
            /// argument leaves everything at defaults.
            /// </summary>
            public Derivatives(Derivatives d)
            {
                if (d != null)
                {
                    Size_mm = d.Size_mm;
                    _Area_mmSq = new ImageAreaMillimetersSq(d._Area_mmSq);
                    _Area_umSq = new ImageAreaMicronsSq(d._Area_umSq);
                }
            }

            public System.Drawing.SizeF Size_mm { get; private set; }

            public ImageAreaMillimetersSq Area_mmSq
            {
                get
                {
                    if (_Area_mmSq == null)
                    {
                        _Area_mmSq = ImageAreaMillimetersSq.FromSize_mm(Size_mm);
                    }
                    return _Area_mmSq;
                }
            }

            public ImageAreaMicronsSq Area_umSq
            {
                get
                {
                    if (_Area_umSq == null)
                    {
                        _Area_umSq = ImageAreaMicronsSq.FromSize_mm(Size_mm);
                    }
                    return _Area_umSq;
                }
            }

            /// <summary>
            /// A cache
            /// </summary>
            private ImageAreaMillimetersSq _Area_mmSq;

            /// <summary>
            /// A cache
            /// </summary>
            private ImageAreaMicronsSq _Area_umSq;
        }

        /// <summary>
        /// A cache
        /// </summary>
        private Derivatives _Deriv;

        /// <summary>
        /// A null state yields a 0 by 0 size with zero scale; passing null to the state constructor
        /// would dereference it.
        /// </summary>
        public static ImageSize CreateCoercingNull(ImageSizeState aState)
        {
            return
                aState == null ?
                    new ImageSize() :
                    new ImageSize(aState);
        }

        public ImageSize(int width_pixels, int height_pixels, float aMicronsPerPixel)
        {
            Size_pixels = new System.Drawing.Size(width_pixels, height_pixels);
            MicronsPerPixel = aMicronsPerPixel;
        }

        [JsonConstructor]
        public ImageSize(System.Drawing.Size size_pixels, float micronsPerPixel)
            : this(size_pixels.Width, size_pixels.Height, micronsPerPixel)
        {
        }

        /// <summary>
        /// Assigns through the setters, so the copy starts with no derived cache and builds its own
        /// on demand.
        /// </summary>
        public ImageSize(ImageSize size)
        {
            Size_pixels = size.Size_pixels;
            MicronsPerPixel = size.MicronsPerPixel;
        }

        public ImageSize(ImageSizeState aState)
            : this(aState.Width_pixels, aState.Height_pixels, aState.MicronsPerPixel)
        {
        }

        public ImageSize()
            : this(0, 0, 0.0f)
        {
        }

        /// <summary>
        /// Each read returns a new instance, so a caller that changes it affects no one else.
        /// </summary>
        public static ImageSize Tiny
        {
            get
            {
                return new ImageSize(1, 1, 0);
            }
        }

        public static ImageSize UnitTestSample
        {
            get
            {
                return new ImageSize(2, 2, .065700f);
            }
        }

        public System.Drawing.Size Size_pixels
        {
            get { return _Size_pixels; }
            // Clearing _Deriv makes the next derived read rebuild from the new dimensions.
            set { _Size_pixels = value; _Deriv = null; }
        }

        private System.Drawing.Size _Size_pixels;

        [JsonIgnore()]
        public int PixelCount
        {
            get { return Size_pixels.Width * Size_pixels.Height; }
        }

        public float MicronsPerPixel { get { return _MicronsPerPixel; } set { _MicronsPerPixel = value; _Deriv = null; } }

        private float _MicronsPerPixel;

        [JsonIgnore()]
        public string FullDescription { get { return "{0} (pix) @{1} mpp {2} (mm) {3} mmSq".FormatSafe(Size_pixels, MicronsPerPixel, Size_mm, Area_mmSq); } }

        [JsonIgnore()]
        public string Description { get { return "{0} (pix) @{1} mpp".FormatSafe(Size_pixels, MicronsPerPixel); } }

        [JsonIgnore()] // This is dependent on values already there
        public bool IsBigImageSize
        {
            get
            {
                // The comparison uses >=, so an image with exactly this pixel count counts as big.
                return Size_pixels.Width * Size_pixels.Height >= 6291456;
            }
        }

        /// <summary>
        /// Dependent property that is nulled when MicronsPerPixel or Size_pixels changes
        /// </summary>
        private Derivatives Deriv
        {
            get
            {
                if (_Deriv == null)
                {
                    // Dividing microns per pixel by 1000 gives millimetres per pixel. For
                    // UnitTestSample, 0.0657 / 1000 = 0.0000657, and two pixels give 0.0001314 mm
                    // per side.
                    float microMetersPerPixel = MicronsPerPixel / 1000f;
                    _Deriv = new Derivatives(
                        Size_pixels.Width * microMetersPerPixel,
                        Size_pixels.Height * microMetersPerPixel);
                }
                return _Deriv;
            }
        }

        [JsonIgnore()]
        public ImageAreaMicronsSq Area_micronsSq { get { return Deriv.Area_umSq; } }

        [JsonIgnore()]
        public ImageAreaMillimetersSq Area_mmSq { get { return Deriv.Area_mmSq; } }

        [JsonIgnore()]
        public System.Drawing.SizeF Size_mm { get { return Deriv.Size_mm; } }

        public override string ToString()
        {
            return Description;
        }

        public override bool Equals(object obj)
        {
            ImageSize s = obj as ImageSize;
            // Pixel sizes must match exactly, while the scales are compared through
            // IcMath.FloatEquals rather than ==.
            return
                (s == null) ?
                false :
                Size_pixels == s.Size_pixels &&
                    IcMath.FloatEquals(MicronsPerPixel, s.MicronsPerPixel);
        }

        public override int GetHashCode()
        {
            // Uses the same two fields that Equals compares.
            return
                Size_pixels.GetHashCode() ^
                    MicronsPerPixel.GetHashCode();
        }
    }
}
