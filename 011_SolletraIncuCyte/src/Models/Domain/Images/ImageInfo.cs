/*
 * Describes images without their pixel data. The base holds a size plus an optional scale, bias
 * and noise estimate, and blender images add a file type. Scan vessel images further add IDs, a
 * position (scan time, swell, swell site), acquisition time, image type, median and chip source
 * size. Each class has a matching State class of public fields and a constructor that rebuilds the
 * object from it, converting each state member into its domain type. Objects don't change after
 * construction because all setters are private. Debug text is built by a virtual append chain.
 */
using System;
using System.Text;

using EnumExtensions = System.Enum;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Images
{
    public abstract class ImageInfo
    {
        /// <summary>
        /// Scale, bias and noise estimate are optional and stay null when omitted; nothing here
        /// checks that a size is supplied.
        /// </summary>
        protected ImageInfo(ImageSize aImageSize, float? aScale = null, float? aBias = null, float? aNoiseStd = null)
        {
            Size = aImageSize;
            Scale = aScale;
            Bias = aBias;
            NoiseStd = aNoiseStd;
        }

        /// <summary>
        /// Converts the state's size into an ImageSize and copies the nullable values as they are,
        /// including nulls.
        /// </summary>
        protected ImageInfo(ImageInfoState aState)
            : this(new ImageSize(aState.Size), aState.Scale, aState.Bias, aState.NoiseStd)
        {
        }

        public ImageSize Size { get; private set; }

        public float? Scale { get; private set; }

        public float? Bias { get; private set; }


        /// <summary>
        /// Noise estimation of the image. At most places this is used, causes a failure when null
        /// </summary>
        public float? NoiseStd { get; private set; }

        /// <summary>
        /// Excluded from JSON so the computed text is not serialized along with the data.
        /// </summary>
        [JsonIgnore]
        public string DebugDescription
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                AppendDebugDescription(sb);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Writes only the size; derived classes extend the text by overriding this method.
        /// </summary>
        protected virtual void AppendDebugDescription(StringBuilder sb)
        {
            sb.AppendFormat("{0}", Size);
        }
    }

    /// <summary>
    /// State object for image info
    /// </summary>
    public class ImageInfoState
    {
        /// <summary>
        /// Public fields rather than properties, so a state can be filled field by field with an
        /// object initializer, as the ScanVesselImageInfo state constructor does.
        /// </summary>
        public ImageSizeState Size;
        public float? Scale;
        public float? Bias;
        public float? NoiseStd;
    }

    // Info for an image that will be processed by blender, so we can track
    // the type of the image too
    public abstract class BlenderImageInfo : ImageInfo
    {
        public BlenderImageInfo(ImageSize aImageSize, ImageFileTypeCode aImageFileType, float? scale, float? bias, float? noiseStd)
            : base (aImageSize, scale, bias, noiseStd)
        {
            FileType = aImageFileType;
        }

        /// <summary>
        /// Creates blender image info from its state object
        /// </summary>
        public BlenderImageInfo(BlenderImageInfoState aState)
            : base(aState)
        {
            FileType = aState.FileType;
        }

        public ImageFileTypeCode FileType { get; private set; }

    }

    /// <summary>
    /// State object for blender image info
    /// </summary>
    public class BlenderImageInfoState : ImageInfoState
    {
        public ImageFileTypeCode FileType;
    }

    /// <summary>
    /// Informational data for an image that is a scan vessel image
    /// </summary>
    public class ScanVesselImageInfo : BlenderImageInfo, IScanVesselImageStackIdentifier
    {
        private ScanVesselImageStackIdentifier _Identifier;

        /// <summary>
        /// Newtonsoft.Json calls this constructor when deserializing and matches JSON properties to
        /// parameter names, so renaming a parameter changes which property fills it.
        /// chipSourceImageSize may be absent and then defaults to null.
        /// </summary>
        [JsonConstructor]
        public ScanVesselImageInfo(ImageSize size, ImageFileTypeCode fileType, int id, int vesselId, Vessels.ScanDateTime scanDateTime, Vessels.Swell swell, Vessels.SwellSite swellSite, SnDateTime acquiredAt, ScanVesselImageTypeCode imageType, float? scale, float? bias, float? noiseStd, float? imageMedian, ImageSizePixels chipSourceImageSize = null)
            : base(size, fileType, scale, bias, noiseStd)
        {
            ID = id;
            VesselID = vesselId;
            ScanDateTime = scanDateTime;
            Swell = swell;
            SwellSite = swellSite;
            AcquiredAt = acquiredAt;
            ImageType = imageType;
            ChipSourceImageSize = chipSourceImageSize;
            ImageMedian = imageMedian;
        }

        /// <summary>
        /// Copies the five base fields into a new BlenderImageInfoState for the base constructor,
        /// then converts the rest. DateTimes become ScanDateTime and SnDateTime, and Swell and
        /// SwellSite are rebuilt from their states, so aState.SwellSite must not be null.
        /// </summary>
        public ScanVesselImageInfo(ScanVesselImageInfoState aState)
            : base(new BlenderImageInfoState()
                     {
                         Bias = aState.Bias,
                         FileType = aState.FileType,
                         NoiseStd = aState.NoiseStd,
                         Scale = aState.Scale,
                         Size = aState.Size,
                     })
        {
            ID = aState.ID;
            VesselID = aState.VesselID;
            ScanDateTime = new Vessels.ScanDateTime(aState.ScanDateTime);
            Swell = new Vessels.Swell(aState.Swell);
            SwellSite = new Vessels.SwellSite(aState.SwellSite.ValueZeroBased);
            AcquiredAt = new SnDateTime(aState.AcquiredAt);
            ImageType = aState.ImageType;
            // A missing chip source size stays null rather than producing an empty size.
            if (aState.ChipSourceImageSize != null)
                ChipSourceImageSize = new ImageSizePixels(aState.ChipSourceImageSize);
            ImageMedian = aState.ImageMedian;
        }

        public int ID { get; private set; }

        public int VesselID { get; private set; }

        public Vessels.ScanDateTime ScanDateTime { get; private set; }

        public Vessels.Swell Swell { get; private set; }

        public Vessels.SwellSite SwellSite { get; private set; }

        /// <summary>
        /// Built on first access from VesselID, ScanDateTime, Swell and SwellSite and then cached.
        /// The cache stays valid because those properties are set only in the constructors.
        /// </summary>
        [JsonIgnore]
        public ScanVesselImageStackIdentifier Identifier
        {
            get
            {
                if (_Identifier == null)
                {
                    _Identifier = new ScanVesselImageStackIdentifier(VesselID, ScanDateTime, Swell, SwellSite);
                }

                return _Identifier;
            }
        }

        public SnDateTime AcquiredAt { get; private set; }

        /// <summary>
        /// What is the usage of this image? We commonly use images for different usages, and while
        /// many of these purposes use the same image type, some of them use different ones
        /// </summary>
        public ScanVesselImageTypeCode ImageType { get; private set; }

        public float? ImageMedian { get; private set; }

        public ImageSizePixels ChipSourceImageSize { get; private set; }

        /// <summary>
        /// Writes this class's fields first and calls the base last, so the size follows directly
        /// after the bias. A null Scale or Bias prints as empty, giving "s-b".
        /// </summary>
        protected override void AppendDebugDescription(StringBuilder sb)
        {
            sb.AppendFormat("ID={0} {1}-{2}-{3}-{4} {5} AcqAt={6} s{7}-b{8}", ID, VesselID, ScanDateTime, Swell, SwellSite, ImageType, AcquiredAt, Scale, Bias);
            base.AppendDebugDescription(sb);
        }

        /// <summary>
        /// Formats four values with FormatSafe for display and, like DebugDescription, is excluded
        /// from JSON.
        /// </summary>
        [JsonIgnore]
        public string Description
        {
            get { return "ID={0} {1} {2}:{3}".FormatSafe(VesselID, ScanDateTime, Swell, SwellSite); }
        }
    }


    /// <summary>
    /// State object for scan vessel image info
    /// </summary>
    public class ScanVesselImageInfoState : BlenderImageInfoState
    {
        /// <summary>
        /// Times are stored as plain DateTime values, which the state constructor wraps in
        /// ScanDateTime and SnDateTime.
        /// </summary>
        public int ID;
        public int VesselID;
        public DateTime ScanDateTime;
        public Vessels.SwellState Swell;
        public Vessels.SwellSiteState SwellSite;
        public DateTime AcquiredAt;
        public ScanVesselImageTypeCode ImageType;
        public ImageSizePixelsState ChipSourceImageSize;
        public float? ImageMedian;
    }
}
