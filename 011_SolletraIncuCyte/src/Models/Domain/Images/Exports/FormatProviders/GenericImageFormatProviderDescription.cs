/*
 * Holds a fixed description of one export format choice and turns it into display text. The
 * constructor copies each argument into a property with a private setter. After construction only
 * the three Show flags and Factory can still change. ToString joins ImageTypeDescription with the
 * short or long output format text, depending on the Show flags, so changing those flags later
 * changes the text without a new description. ImageFileTypeName returns DotlessExtension under a
 * second name.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
    public class GenericImageFormatProviderDescription : IExportFormatProviderDescription
    {
        #region properties

        public int Index { get; private set; }
        public IImageType ImageType { get; private set; }
        public bool HasBytes { get; private set; }
        public bool HasImage { get; private set; }
        public bool HasLdrImage { get; private set; }
        public bool HasHdrImage { get; private set; }
        /// <summary>
        /// Backing flag for HasMultipleImages. It is kept separate because the getter also requires
        /// a positive image count.
        /// </summary>
        private bool _HasMultipleImages;
        public bool HasMultipleImages 
        {
            // Reports multiple images only when the flag was set and NumberOfImages is above zero.
            // For example, a flag of true with a count of 0 reads as false.
            get { return _HasMultipleImages && NumberOfImages > 0; }
            private set { _HasMultipleImages = value; }
        }
        public int NumberOfImages { get; private set; }
        public string TypeGroup { get; private set; }
        public string TypeCode { get; private set; }
        public ImageExportFormatGroup ExportFormatGroup { get; private set; }
        public string ImageSourceDescription { get; private set; }
        public string ImageTypeDescription { get; private set; }
        public string OutputFormatDescriptionShort { get; private set; }
        public string OutputFormatDescriptionLong { get; private set; }
        public string DotlessExtension { get; private set; }
        public bool BlendedImageNeeded { get; private set; }
        /// <summary>
        /// These three flags have public setters and are read on every ToString call, so setting
        /// them changes the display text immediately.
        /// </summary>
        public bool ShowOutputFormatDescriptionShort { get; set; }
        public bool ShowOutputFormatDescriptionLong { get; set; }
        public bool ShowOutputFormatDescriptionOnly { get; set; }
        #endregion properties

        #region constructor
        /// <summary>
        /// ToolTipText is declared further down with the interface members but is set here with
        /// everything else. The last four parameters default to false, and with those defaults
        /// ToString returns only ImageTypeDescription.
        /// </summary>
        public GenericImageFormatProviderDescription(
            int index,
            IImageType imageType,
            bool hasBytes,
            bool hasImage,
            bool hasLdrImage,
            bool hasHdrImage,
            bool hasMultipleImages,
            int numberOfImages,
            string typeGroup,
            string typeCode,
            ImageExportFormatGroup exportFormatGroup,
            string toolTipText,
            string imageSourceDescription,
            string imageTypeDescription,
            string outputFormatDescriptionShort,
            string outputFormatDescriptionLong,
            string dotlessExtension,
            bool blendedImageNeeded = false,
            bool showOutputFormatDescriptionShort = false,
            bool showOutputFormatDescriptionLong = false,
            bool showOutputFormatDescriptionOnly = false
            )
        {
            Index = index;
            this.ImageType = imageType;
            HasBytes = hasBytes;
            HasImage = hasImage;
            HasLdrImage = hasLdrImage;
            HasHdrImage = hasHdrImage;
            HasMultipleImages = hasMultipleImages;
            NumberOfImages = numberOfImages;
            TypeGroup = typeGroup;
            TypeCode = typeCode;
            ExportFormatGroup = exportFormatGroup;
            ToolTipText = toolTipText;
            ImageSourceDescription = imageSourceDescription;
            ImageTypeDescription = imageTypeDescription;
            OutputFormatDescriptionShort = outputFormatDescriptionShort;
            OutputFormatDescriptionLong = outputFormatDescriptionLong;
            DotlessExtension = dotlessExtension;
            BlendedImageNeeded = blendedImageNeeded;
            ShowOutputFormatDescriptionShort = showOutputFormatDescriptionShort;
            ShowOutputFormatDescriptionLong = showOutputFormatDescriptionLong;
            ShowOutputFormatDescriptionOnly = showOutputFormatDescriptionOnly;
        }
        
        #endregion constructor

        #region overrides

        /// <summary>
        /// The long flag takes priority over the short one. With ShowOutputFormatDescriptionOnly
        /// off and only the short flag on, an image type "Phase" and short text "PNG" give "Phase
        /// (PNG)". A null or empty format text drops the bracketed part and leaves the image type
        /// alone.
        /// </summary>
        public override string ToString()
        {
            if (!ShowOutputFormatDescriptionOnly)
            {
                if (ShowOutputFormatDescriptionLong)
                {
                    return ImageTypeDescription + (!string.IsNullOrEmpty(OutputFormatDescriptionLong) ? " (" + OutputFormatDescriptionLong + ")" : string.Empty);
                }
                else if (ShowOutputFormatDescriptionShort)
                {
                    return ImageTypeDescription + (!string.IsNullOrEmpty(OutputFormatDescriptionShort) ? " (" + OutputFormatDescriptionShort + ")" : string.Empty);
                }
                else
                {
                    return ImageTypeDescription;
                }
            }
            else
            {
                // In description-only mode the format text is returned on its own, with no image
                // type and no null or empty check.
                if (ShowOutputFormatDescriptionLong)
                {
                    return OutputFormatDescriptionLong;
                }
                else if (ShowOutputFormatDescriptionShort)
                {
                    return OutputFormatDescriptionShort;
                }
                else
                {
                    // Description-only mode with neither the long nor the short flag set has
                    // nothing to show, so it throws instead of returning an empty string.
                    throw new UnexpectedCaseException();
                }
            }
        }
        #endregion overrides

        #region IExportFormatProviderDescription

        public string ToolTipText { get; private set; }       

        #endregion IExportFormatProviderDescription

        /// <summary>
        /// Unlike the descriptive properties, this can be set after construction; nothing in this
        /// class reads it.
        /// </summary>
        public ISequenceProcessorFactory Factory { get; set; }

        /// <summary>
        /// Returns the extension as given to the constructor, without a leading dot, for example
        /// "png".
        /// </summary>
        public string ImageFileTypeName
        {
            get { return this.DotlessExtension; }
        }
    }
}
